/*
 * Holds one set of permission flags. Each flag is a separate bool that defaults to false, so a new
 * instance grants nothing until flags are set. No flag implies another here. RelatedUserState ties
 * the set to a user state through a string.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Common
{
    public class MCUserRights : MCEntity
    {
        public virtual bool CanEditCheckUps { get; set; }
        public virtual bool CanEditSettings { get; set; }
        public virtual bool CanEditTeam { get; set; }
        public virtual bool CanEditWorkouts { get; set; }
        public virtual bool CanOrganizeTeam { get; set; }
        public virtual bool CanCreateCustomers { get; set; }
        public virtual bool CanEditCustomers { get; set; }
        public virtual bool CanEditInvoices { get; set; }
        public virtual bool CanDeleteCustomers { get; set; }
        public virtual bool CanEditProfiles { get; set; }
        public virtual bool CanEditLocations { get; set; }
        public virtual bool CanChangeLocation { get; set; }
        public virtual bool CanSeeStatistics { get; set; }
        public virtual bool CanSeeCustomerDocs { get; set; }

        public virtual string RelatedUserState { get; set; }
    }
}
