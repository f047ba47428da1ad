/*
 * Maps a user's permission flags onto the UserRights table, one column per flag under the flag's
 * own name, plus the related user state. TeammemberId is named as the domain id column.
 */
using EvmeVio.Entities.Common;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Common
{
    public class MCUserRightsMapping : MCEntityMapping<MCUserRights>
    {
        public MCUserRightsMapping()
        {
            Table("UserRights");

            Map(m => m.CanEditCheckUps);
            Map(m => m.CanEditSettings);
            Map(m => m.CanEditTeam);
            Map(m => m.CanEditWorkouts);
            Map(m => m.CanOrganizeTeam);
            Map(m => m.CanCreateCustomers);
            Map(m => m.CanEditCustomers);
            Map(m => m.CanEditInvoices);
            Map(m => m.CanDeleteCustomers);
            Map(m => m.CanEditProfiles);
            Map(m => m.CanEditLocations);
            Map(m => m.CanChangeLocation);
            Map(m => m.CanSeeStatistics);
            Map(m => m.CanSeeCustomerDocs);
            
            // RelatedUserState is stored in a UserState column limited to 2 characters, whereas
            // the user mapping gives its own UserState column 10.
            Map(m => m.RelatedUserState).Column("UserState").Length(2);
        }

        protected override string DomainIdColumnName
        {
            get { return "TeammemberId"; }
        }
    }
}
