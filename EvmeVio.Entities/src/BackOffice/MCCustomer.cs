using System;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.BackOffice
{
    /// <summary>
    /// Ein Kunde
    /// </summary>
    public class MCCustomer : MCEntity
    {
        /// <summary>
        /// Die Kontonummer
        /// </summary> 
        public virtual string AccountNumber { get; set; }

        /// <summary>
        /// Die Benachrichtigungsart
        /// </summary>   
        public virtual bool AllowMails { get; set; }

        /// <summary>
        /// Die Werbebenachrichtigungsart
        /// </summary>
        /// <remarks>
        /// Gilt nur, wenn die <see cref="AllowMails"/>-Eigenschaft den Wert true hat.
        /// </remarks>
        public virtual bool AllowMarketingMails { get; set; }

        /// <summary>
        /// Der alternative Kontoinhaber
        /// </summary> 
        public virtual string AlternativeAccountHolder { get; set; }

        /// <summary>
        /// Der Bankleitzahl
        /// </summary>     
        public virtual string BankIdendificationCode { get; set; }

        /// <summary>
        /// Der Name der Bank
        /// </summary>     
        public virtual string BankName { get; set; }

        /// <summary>
        /// Die BIC
        /// </summary>     
        public virtual string BIC { get; set; }

        /// <summary>
        /// Das Kündigungsdatum
        /// </summary>     
        public virtual System.DateTime CancellationDate { get; set; }

        /// <summary>
        /// Die Mobil-Telefonnummer des Kunden
        /// </summary>     
        public virtual string Cellular { get; set; }

        /// <summary>
        /// Die geschätfliche Mobil-Telefonnummer des Kunden
        /// </summary>     
        public virtual string CellularBusiness { get; set; }

        /// <summary>
        /// Die Anzahl der Checks
        /// </summary>     
        public virtual int CheckCount { get; set; }

        /// <summary>
        /// Eincheckverbot
        /// </summary>     
        public virtual bool CheckInDenied { get; set; }

        /// <summary>
        /// Das Grund des Eincheckverbots
        /// </summary>     
        public virtual string CheckInDenyReason { get; set; }

        /// <summary>
        /// Die Einstellung des Geräteerkennungsmechanismus
        /// </summary>     
        public virtual int CheckInRestrictionType { get; set; }

        /// <summary>
        /// Die Stadt des Kunden
        /// </summary>     
        public virtual string City { get; set; }

        /// <summary>
        /// Die Anzahl der vollständigen bzw. regulären Checks (ohne Plus- und Minusbonus)
        /// </summary>     
        public virtual int CompleteCheckCount { get; set; }

        /// <summary>
        /// Vertrag gekündigt
        /// </summary>     
        public virtual bool ContractCancelled { get; set; }

        /// <summary>
        /// Vertrag ausgesetzt
        /// </summary>     
        public virtual bool ContractSuspended { get; set; }

        /// <summary>
        /// Das Land des Kunden
        /// </summary>     
        public virtual string Country { get; set; }

        /// <summary>
        /// Der Kundenstatus
        /// </summary>     
        public virtual int CustomerState { get; set; }

        /// <summary>
        /// Die EMail-Adresse des Kunden
        /// </summary>     
        public virtual string Email { get; set; }

        /// <summary>
        /// Die Beschreibung des externen Vertrags
        /// </summary>     
        public virtual string ExternalContractDescription { get; set; }

        /// <summary>
        /// Der Hausarzt des Kunden
        /// </summary>     
        public virtual string FamilyDoctor { get; set; }

        /// <summary>
        /// Die Faxnummer des Kunden
        /// </summary>     
        public virtual string Fax { get; set; }

        /// <summary>
        /// Das Geschlecht des Kunden
        /// </summary>     
        public virtual int Gender { get; set; }

        /// <summary>
        /// Der Vorname des Kunden
        /// </summary>     
        public virtual string FirstName { get; set; }

        /// <summary>
        /// Der Kunde ist nur für Gruppenfitness zugelassen
        /// </summary>     
        public virtual int GroupFitnessOnly { get; set; }

        /// <summary>
        /// Die IBAN
        /// </summary>     
        public virtual string IBAN { get; set; }

        /// <summary>
        /// Angemeldet
        /// </summary>     
        public virtual bool IsCheckedIn { get; set; }

        /// <summary>
        /// Der Datensatz ist importiert
        /// </summary>     
        public virtual bool IsImported { get; set; }

        /// <summary>
        /// Stichwörter
        /// </summary>     
        public virtual string Keywords { get; set; }

        /// <summary>
        /// Der Nachname des Kunden
        /// </summary>     
        public virtual string LastName { get; set; }

        /// <summary>
        /// Die Tefelonnummer des Kunden
        /// </summary>     
        public virtual string Phone { get; set; }

        /// <summary>
        /// Die geschäftliche Telefonnummer des Kunden
        /// </summary>     
        public virtual string PhoneBusiness { get; set; }

        /// <summary>
        /// Der zugeordnete externe Nutzer
        /// </summary>     
        public virtual string RelatedUser { get; set; }

        /// <summary>
        /// Der Skype-Name
        /// </summary>     
        public virtual string SkypeName { get; set; }

        /// <summary>
        /// Die Straße 1 des Kunden
        /// </summary>     
        public virtual string Street1 { get; set; }

        /// <summary>
        /// Die Straße 2 des Kunden
        /// </summary>     
        public virtual string Street2 { get; set; }

        /// <summary>
        /// Ausgesetzt ab
        /// </summary>     
        public virtual DateTime SuspendedFrom { get; set; }

        /// <summary>
        /// Ausgesetzt bis
        /// </summary>     
        public virtual DateTime SuspendedUntil { get; set; }

        /// <summary>
        /// Gültig ab
        /// </summary>     
        public virtual string ValidFrom { get; set; }

        /// <summary>
        /// Gültig bis
        /// </summary>     
        public virtual string ValidTill { get; set; }

        /// <summary>
        /// Die PLZ des Kunden
        /// </summary>     
        public virtual string Zip { get; set; }

        /// <summary>
        /// Unlike Editor, ImportId and Other further down, this and the other company and
        /// activation strings have no initializer, so they start out null rather than empty; code
        /// that reads them must handle null until a value is set.
        /// </summary>
        public virtual string FirmaPosition { get; set; }

        public virtual string FirmaTaetigkeit { get; set; }

        /// <summary>
        /// Held as an int, not a bool, so it can carry more than two states; a new instance starts
        /// at 0, which cannot be told apart from a value that was set to 0.
        /// </summary>
        public virtual int FirmaSchonarbeitsplatz { get; set; }

        public virtual string FirmaZugehoerigkeit { get; set; }

        /// <summary>
        /// Plain free text with no format check here; whatever the caller sets is stored as it is.
        /// </summary>
        public virtual string FirmaKrankenkasse { get; set; }

        public virtual string FirmaRentenversicherung { get; set; }

        public virtual string FirmaBerufsgenossenschaft { get; set; }

        /// <summary>
        /// The value is kept as given; nothing in this class limits it to a fixed set of entries.
        /// </summary>
        public virtual string Aktivierungsweg { get; set; }

        public virtual string AktivierungEmpfohlenVon { get; set; }

        public virtual string AktivierungBemerkung { get; set; }

        /// <summary>
        /// Kept as a string like ValidFrom and ValidTill, not as a DateTime like SuspendedFrom or
        /// ImportDate, so no date check happens on assignment and sorting or comparing it works on
        /// text, not on dates; any parsing is up to the code that reads it.
        /// </summary>
        public virtual string AktivierungDatum { get; set; }

        /// <summary>
        /// Die Api-Id des Kunden
        /// </summary> 
        public virtual string ApiId { get; set; } = String.Empty;

        /// <summary>
        /// Das Geburtsdatum des Kunden
        /// </summary> 
        public virtual DateTime Birthday { get; set; } = DateTime.Now;

        /// <summary>
        /// Die Kategorie in der zentralen EvmeVio-Datenbank
        /// </summary>  
        public virtual string CRMCategoryId { get; set; } = "default";

        /// <summary>
        /// Der Standort in der zentralen EvmeVio-Datenbank
        /// </summary>  
        public virtual string CRMLocationId { get; set; } = "default";

        /// <summary>
        /// Die Kundennummer
        /// </summary> 
        public virtual int CustomerNo { get; set; } = -1;

        /// <summary>
        /// Der Benutzer, der den Kunden zuletzt gespeichert hat
        /// </summary> 
        public virtual string Editor { get; set; } = "";

        /// <summary>
        /// Das Importdatum
        /// </summary>
        public virtual DateTime ImportDate { get; set; } = DateTime.Now;

        /// <summary>
        /// Wenn der Kunde importiert wurde, die Api-Id des Kunden im Herkunftssystem
        /// </summary>
        public virtual string ImportId { get; set; } = "";

        /// <summary>
        /// Der letzte Check
        /// </summary> 
        public virtual DateTime LastCheck { get; set; } = DateTime.Now;

        /// <summary>
        /// Anderes
        /// </summary> 
        public virtual string Other { get; set; } = "";

        /// <summary>
        /// Die Vorlage
        /// </summary>
        public virtual string Template { get; set; } = "";

        /// <summary>
        /// Erstellt eine Instanz der MCCustomer-Klasse
        /// </summary>
        public MCCustomer()
            : base()
        {
        }
    }
}
