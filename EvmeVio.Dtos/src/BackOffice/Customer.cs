/*
 * Carries the full record of one customer: contact and address data, bank details, mail consent,
 * check-in state and limits, contract suspension and cancellation, import data, and further Firma
 * and Aktivierung fields. Most properties start at their type default, but a group from ApiId to
 * Template is preset when the object is built.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.BackOffice
{
    public class Customer : MCDto
    {
        public string AccountNumber { get; set; }

        public bool AllowMails { get; set; }

        public bool AllowMarketingMails { get; set; }

        public string AlternativeAccountHolder { get; set; }

        /// <summary>
        ///  BLZ
        /// </summary>
        public string BankIdendificationCode { get; set; }

        public string BankName { get; set; }

        public string BIC { get; set; }
        /// <summary>
        /// CancellationDate, SuspendedFrom and SuspendedUntil are non-nullable, so an unset date
        /// reads as DateTime.MinValue, never null.
        /// </summary>
        public DateTime CancellationDate { get; set; }
        public string Cellular { get; set; }
        public string CellularBusiness { get; set; }
        public int CheckCount { get; set; }
        public bool CheckInDenied { get; set; }
        public string CheckInDenyReason { get; set; }

        /// <summary>
        /// 0-none 1-'exercises by'
        /// </summary>
        public int CheckInRestrictionType { get; set; }

        public string City { get; set; }
        public int CompleteCheckCount { get; set; }
        public bool ContractCancelled { get; set; }
        public bool ContractSuspended { get; set; }
        public string Country { get; set; }
        public int CustomerState { get; set; }
        public string Email { get; set; }
        public string ExternalContractDescription { get; set; }
        public string FamilyDoctor { get; set; }
        public string Fax { get; set; }

        public Gender Gender { get; set; }

        public string FirstName { get; set; }
        public int GroupFitnessOnly { get; set; }
        public string IBAN { get; set; }
        public bool IsCheckedIn { get; set; }
        public bool IsImported { get; set; }
        public string Keywords { get; set; }
        public int Lock { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string PhoneBusiness { get; set; }
        public string RelatedUser { get; set; }
        public string SkypeName { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public DateTime SuspendedFrom { get; set; }
        public DateTime SuspendedUntil { get; set; }
        /// <summary>
        /// ValidFrom and ValidTill are strings, unlike the DateTime fields around them, so their
        /// format is whatever the code filling them writes.
        /// </summary>
        public string ValidFrom { get; set; }
        public string ValidTill { get; set; }
        public string Zip { get; set; }
        /// <summary>
        /// ApiId, Editor, ImportId, Other and Template start as empty strings, so a fresh object
        /// gives "" rather than null, though a caller can still assign null later.
        /// </summary>
        public string ApiId { get; set; } = String.Empty;
        /// <summary>
        /// Defaults to the local time of construction, so a customer whose birthday is never set
        /// shows the moment the object was created.
        /// </summary>
        public DateTime Birthday { get; set; } = DateTime.Now;
        /// <summary>
        /// Both CRM ids start as the literal "default".
        /// </summary>
        public string CRMCategoryId { get; set; } = "default";
        public string CRMLocationId { get; set; } = "default";
        /// <summary>
        /// Starts at -1, so an object whose number was never set can be told apart from one set to
        /// 0.
        /// </summary>
        public int CustomerNo { get; set; } = -1;
        public string Editor { get; set; } = "";
        public DateTime ImportDate { get; set; } = DateTime.Now;
        public string ImportId { get; set; } = "";
        /// <summary>
        /// Like ImportDate, takes DateTime.Now from the local clock when the object is created.
        /// </summary>
        public DateTime LastCheck { get; set; } = DateTime.Now;
        public string Other { get; set; } = "";
        public string Template { get; set; } = "";
        /// <summary>
        /// The Firma and Aktivierung fields have no initialiser and stay null until set;
        /// AktivierungDatum is a string, not a DateTime.
        /// </summary>
        public string FirmaPosition { get; set; }
        public string FirmaTaetigkeit { get; set; }
        public int FirmaSchonarbeitsplatz { get; set; }
        public string FirmaZugehoerigkeit { get; set; }
        public string FirmaKrankenkasse { get; set; }
        public string FirmaRentenversicherung { get; set; }
        public string FirmaBerufsgenossenschaft { get; set; }
        public string Aktivierungsweg { get; set; }
        public string AktivierungEmpfohlenVon { get; set; }
        public string AktivierungBemerkung { get; set; }
        public string AktivierungDatum { get; set; }
    }
}
