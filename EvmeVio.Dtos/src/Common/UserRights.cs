/*
 * MCDto of permission flags: editing check-ups, settings, team, workouts, customers, invoices,
 * profiles and locations; creating and deleting customers; organizing the team; changing location;
 * and seeing statistics and customer documents.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Common
{
    public class UserRights : MCDto
    {
        public bool CanEditCheckUps { get; set; }

        public bool CanEditSettings { get; set; }

        public bool CanEditTeam { get; set; }

        public bool CanEditWorkouts { get; set; }

        public bool CanOrganizeTeam { get; set; }

        public bool CanCreateCustomers { get; set; }

        public bool CanEditCustomers { get; set; }

        public bool CanEditInvoices { get; set; }

        public bool CanDeleteCustomers { get; set; }

        public bool CanEditProfiles { get; set; }

        public bool CanEditLocations { get; set; }

        public bool CanChangeLocation { get; set; }

        public bool CanSeeStatistics { get; set; }

        public bool CanSeeCustomerDocs { get; set; }

        /// <summary>
        /// The only non-boolean member. Every flag defaults to false, so a new instance grants
        /// nothing.
        /// </summary>
        public string RelatedUserState { get; set; }
    }
}
