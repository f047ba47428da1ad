/*
 * Customer contact record as exchanged with the sync API, with address, contact channels, tags,
 * assignments and audit fields; dates and timestamps are kept as strings and are not parsed here.
 */
#region

using System;

#endregion

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class CustomerDTO
    {
        public Guid Id { get; set; }
        public Guid? RelatedAccountId { get; set; }
        public Guid? RelatedUserId { get; set; }
        public string[] Scopes { get; set; }

        public ContactStatus ContactStatus { get; set; }
        public string CustomerCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// Gender stays NotSpecified when the JSON omits it.
        /// </summary>
        public Gender Gender { get; set; } = Gender.NotSpecified;
        public string DateOfBirth { get; set; }
        /// <summary>
        /// DateOfBirth is expected as a four-digit year, month and day joined by hyphens; this
        /// field is static, so Newtonsoft does not serialize it.
        /// </summary>
        public static readonly string BirthdayFormatString = "yyyy-MM-dd";

        public string Street { get; set; }
        public string StreetAdditional { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string CountryCode { get; set; }

        public bool OptIn { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PhoneBusiness { get; set; }
        public string Mobile { get; set; }
        public string MobileBusiness { get; set; }
        public string Reachability { get; set; }
        public string Fax { get; set; }
        public string[] Tags { get; set; }
        public string FamilyDoctor { get; set; }
        public string Other { get; set; }

        public Guid? AssignedEmployee { get; set; }
        public Guid? AssignedCompetence { get; set; }

        /// <summary>
        /// Audit timestamps are strings, so no date parsing or time-zone handling happens in this
        /// class.
        /// </summary>
        public string CreatedAt { get; set; }
        public string ChangedAt { get; set; }
        public string ChangedBy { get; set; }
        public string LastActivityAt { get; set; }
    }
}
