/*
 * Maps users onto the TeamMember table, with MemberId as the domain id column. Contact and account
 * fields come first, followed by calendar, working-time and location fields.
 */
using System.Linq;
using EvmeVio.Entities.Common;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Common
{
    public class MCUserMapping : MCEntityMapping<MCUser>
    {
        public MCUserMapping()
        {
            Table("TeamMember");

            Map(m => m.Adress);
            Map(m => m.City).Length(255);
            Map(m => m.Email).Length(50);
            // GivenName, Name and Title are stored under Member-prefixed column names, so queries
            // written against the table have to use those names.
            Map(m => m.GivenName).Column("MemberGivenName").Length(255);
            Map(m => m.IsActive);
            Map(m => m.MobilePhone).Length(50);
            Map(m => m.Name).Column("MemberName").Length(255);
            Map(m => m.Other).Length(4096);
            Map(m => m.Password).Length(255);
            Map(m => m.Phone).Length(50);
            Map(m => m.Street).Length(255);
            Map(m => m.Title).Column("MemberTitle").Length(255);
            Map(m => m.UserState).Length(10);
            Map(m => m.Zip).Length(10);
            
            Map(m => m.ShowInCalendar);
            Map(m => m.CalendarColor).Length(10);
            Map(m => m.HoursPerWeek);
            Map(m => m.Payment);
            Map(m => m.Holidays);
            Map(m => m.ValidFrom);
            Map(m => m.ValidTo);
            Map(m => m.RelationShip);
            // CRMLocationId is the only indexed column in this mapping, so filtering users by
            // location can use an index.
            Map(m => m.CRMLocationId).Length(36).Index("MCUser_CRMLocationId");
        }
        
        protected override string DomainIdColumnName
        {
            get { return "MemberId"; }
        }
    }
}
