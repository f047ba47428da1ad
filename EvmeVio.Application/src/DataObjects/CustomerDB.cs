/*
 * Maps one row of the Customers table onto public fields. Each field is tied by a DataField
 * attribute to a column name, type and width that the datalayer reads through reflection. Static
 * helpers query the table through EvmeVioApplication.Instance.Datalayer, either for locked
 * customers or for the row with the highest id. The OnlineServices column holds a list of
 * OnlineServices enum values as one comma-joined string. ToOnlineServicesDB builds that string and
 * GetOnlineServices parses it back, so the two must keep the same format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.SyncServices;
using log4net;

namespace EvmeVio.Application.DataObjects
{
	/// <summary>
	/// Bezeichnung: CustomerDB (Dataobject)
	/// </summary>
	[DataTable("Customers")]
	public class CustomerDB : AbstractDataObject
	{
		#region Datenbankfelder

		/// <summary>
		/// The column name in the attribute, not the field name, is what gets stored, so ApiId is
		/// persisted as EvmeVioApiId. Several fields below differ the same way:
		/// CheckInRestrictionType, BankIdendificationCode, CellularBusiness, the Firma and
		/// Aktivierung fields, and EvmeVioVersionId. Renaming one of these fields leaves its column
		/// unchanged.
		/// </summary>
		[DataField("EvmeVioApiId", DataFieldTypes.VarChar, 36)]
		public string ApiId = String.Empty;

		[DataField("BankAccountNumber", DataFieldTypes.VarChar, 50)]
		public string BankAccountNumber;

		/// <summary>
		/// DateTime is a value type, so an unset date is marked with
		/// ApplicationHelperTools.DateTimeMinValue rather than null. CancellationDate, LastCheckIn
		/// and the suspension dates use the same default.
		/// </summary>
		[DataField("Birthday", DataFieldTypes.Date, true)]
		[DataFieldIndex(Unique = false)]
		public DateTime Birthday = ApplicationHelperTools.DateTimeMinValue;

		[DataField("CancellationDate", DataFieldTypes.Date, false)]
		public DateTime CancellationDate = ApplicationHelperTools.DateTimeMinValue;

		[DataField("CheckCount", DataFieldTypes.Integer, true)]
		public int CheckCount;

		[DataField("CheckInDenied", DataFieldTypes.Boolean, false)]
		public bool CheckInDenied;

		[DataField("CheckInDenyReason", DataFieldTypes.Text, false)]
		public string CheckInDenyReason;

		[DataField("CheckInRestriction", DataFieldTypes.Integer, false)]
		public int CheckInRestrictionType;

		[DataField("City", DataFieldTypes.VarChar, 50)]
		public string City;

		[DataField("CompleteCheckCount", DataFieldTypes.Integer,false)]
		public int CompleteCheckCount;

		[DataField("ContractCancelled", DataFieldTypes.Boolean, false)]
		public bool ContractCancelled;

		[DataField("ContractSuspended", DataFieldTypes.Boolean, false)]
		public bool ContractSuspended;

		[DataField("Country", DataFieldTypes.VarChar, 50)]
		public string Country;

		/// <summary>
		/// A new object starts with the literal "default" as its category, location and original
		/// location id, not with an empty string.
		/// </summary>
		[DataField("CRMCategoryId", DataFieldTypes.VarChar, 36)]
		public string CRMCategoryId = "default";

		[DataField("CRMLocationId", DataFieldTypes.VarChar, 36)]
		public string CRMLocationId = "default";

		[DataField("OriginalLocationId", DataFieldTypes.VarChar, 36)]
		public string OriginalLocationId = "default";

		/// <summary>
		/// CustomerId carries the only index in this class that is declared unique. The other
		/// indexed fields (Birthday, GivenName, Name, NeedsSync and the two online service ids)
		/// allow duplicates.
		/// </summary>
		[DataField("CustomerId", DataFieldTypes.VarChar, 36, true, false, true)]
		[DataFieldIndex(Unique = true)]
		public string CustomerId;

		[DataField("CustomerNr", DataFieldTypes.Integer)]
		public int CustomerNr = -1;

		[DataField("CustomerState", DataFieldTypes.Integer)]
		public int CustomerState;

		[DataField("Editor", DataFieldTypes.VarChar, 255)]
		public string Editor = "";

		[DataField("Email", DataFieldTypes.VarChar, 120)]
		public string Email;

		[DataField("OnlineServiceAlternativeEmail", DataFieldTypes.VarChar, 100)]
		public string OnlineServiceAlternativeEmail;

		[DataField("ExternalContractDescription", DataFieldTypes.VarChar, 255)]
		public string ExternalContractDescription;

		[DataField("FamilyDoctor", DataFieldTypes.VarChar, 50)]
		public string FamilyDoctor;

		[DataField("Fax", DataFieldTypes.VarChar, 50)]
		public string Fax;

		[DataField("Gender", DataFieldTypes.Byte, true)]
		public byte Gender;

		[DataField("GivenName", DataFieldTypes.VarChar, 50, true)]
		[DataFieldIndex(Unique = false)]
		public string GivenName;

		[DataField("GroupFitnessOnly", DataFieldTypes.Integer)]
		public int GroupFitnessOnly;

		[DataField("ValidFrom", DataFieldTypes.VarChar, 20)]
		public string ValidFrom;

		[DataField("ValidTill", DataFieldTypes.VarChar, 20)]
		public string ValidTill;

		/// <summary>
		/// ImportDate, like LastCheck, defaults to the local time at which the object is
		/// constructed, not to the DateTimeMinValue marker used by the other dates.
		/// </summary>
		[DataField("ImportDate", DataFieldTypes.Date)]
		public DateTime ImportDate = DateTime.Now;

		[DataField("ImportId", DataFieldTypes.VarChar, 64)]
		public string ImportId = "";

		[DataField("IBAN", DataFieldTypes.VarChar, 42)]
		public string IBAN;

		[DataField("IsCheckedIn", DataFieldTypes.Boolean, false)]
		public bool IsCheckedIn;

		[DataField("IsImported", DataFieldTypes.Boolean)]
		public bool IsImported;

		[DataField("Keywords", DataFieldTypes.Text, false)]
		public string Keywords;

		[DataField("LastCheck", DataFieldTypes.Date, true)]
		public DateTime LastCheck = DateTime.Now;

		[DataField("LastCheckIn", DataFieldTypes.Date, false)]
		public DateTime LastCheckIn = ApplicationHelperTools.DateTimeMinValue;

		[DataField("Lock", DataFieldTypes.Integer, true)]
		public int Lock;

		[DataField("Name", DataFieldTypes.VarChar, 50, true)]
		[DataFieldIndex(Unique = false)]
		public string Name;

		[DataField("NeedsSync", DataFieldTypes.Boolean)]
		[DataFieldIndex(Unique = false)]
		public bool NeedsSync;

		[DataField("Other", DataFieldTypes.Text, false)]
		public string Other = "";

		[DataField("Phone", DataFieldTypes.VarChar, 50)]
		public string Phone;

		[DataField("PhoneBusiness", DataFieldTypes.VarChar, 50)]
		public string PhoneBusiness;

		[DataField("OnlineServiceAccountId", DataFieldTypes.VarChar, 36, false, false, false)]
		[DataFieldIndex(Unique = false)]
		public string OnlineServiceAccountId = string.Empty;

		[DataField("OnlineServiceUserId", DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(Unique = false)]
		public string OnlineServiceUserId;

		[DataField("SkypeName", DataFieldTypes.VarChar, 50)]
		public string SkypeName;

		[DataField("Street1", DataFieldTypes.VarChar, 100)]
		public string Street1;

		[DataField("Street2", DataFieldTypes.VarChar, 100)]
		public string Street2;

		[DataField("SuspendedFrom", DataFieldTypes.Date)]
		public DateTime SuspendedFrom = ApplicationHelperTools.DateTimeMinValue;

		[DataField("SuspendedUntil", DataFieldTypes.Date)]
		public DateTime SuspendedUntil = ApplicationHelperTools.DateTimeMinValue;

		[DataField("BankAltAccountHolder", DataFieldTypes.VarChar, 60)]
		public string BankAltAccountHolder;

		[DataField("BankIdCode", DataFieldTypes.VarChar, 50)]
		public string BankIdendificationCode;

		[DataField("BankName", DataFieldTypes.VarChar, 50)]
		public string BankName;

		[DataField("BIC", DataFieldTypes.VarChar, 11)]
		public string BIC;

		[DataField("Zip", DataFieldTypes.VarChar, 10)]
		public string Zip;

		[DataField("Cellular", DataFieldTypes.VarChar, 50)]
		public string Cellular;

		[DataField("MobilBusiness", DataFieldTypes.VarChar, 50)]
		public string CellularBusiness;

		[DataField("AllowMails", DataFieldTypes.Boolean)]
		public bool AllowMails;

		[DataField("AllowMarketingMails", DataFieldTypes.Boolean)]
		public bool AllowMarketingMails;

		[DataField("Template", DataFieldTypes.VarChar,255)]
		public string Template = "";

		[DataField("CRMProgramState", DataFieldTypes.Text)]
		public string CRMProgramState;

		[DataField("FiPosition", DataFieldTypes.VarChar, 250)]
		public string FirmaPosition;

		[DataField("FiTaetigkeit", DataFieldTypes.VarChar, 250)]
		public string FirmaTaetigkeit;

		[DataField("FiSchonarbeitsplatz", DataFieldTypes.Integer)]
		public int FirmaSchonarbeitsplatz;

		[DataField("FiZugehoerigkeit", DataFieldTypes.VarChar, 10)]
		public string FirmaZugehoerigkeit;

		[DataField("FiKK", DataFieldTypes.VarChar, 250)]
		public string FirmaKrankenkasse;

		[DataField("FiRV", DataFieldTypes.VarChar, 250)]
		public string FirmaRentenversicherung;

		[DataField("FiBG", DataFieldTypes.VarChar, 250)]
		public string FirmaBerufsgenossenschaft;

		[DataField("AltSVNehmer", DataFieldTypes.Boolean)]
		public bool AltSVNehmer;

		[DataField("AltSVNehmerName", DataFieldTypes.VarChar, 100)]
		public string AltSVNehmerName;

		[DataField("AltSVNehmerStreet", DataFieldTypes.VarChar, 50)]
		public string AltSVNehmerStreet;

		[DataField("AltSVNehmerCity", DataFieldTypes.VarChar, 50)]
		public string AltSVNehmerCity;

		[DataField("AltSVNehmerCountry", DataFieldTypes.VarChar, 50)]
		public string AltSVNehmerCountry;

		/// <summary>
		/// This field has no initializer, so it starts as default(DateTime) rather than as
		/// ApplicationHelperTools.DateTimeMinValue.
		/// </summary>
		[DataField("AltSVNehmerBirthday", DataFieldTypes.Date)]
		public DateTime AltSVNehmerBirthday;

		[DataField("SVModus", DataFieldTypes.Integer)]
		public int SVModus;

		[DataField("AltSVNehmerEvmevioId", DataFieldTypes.VarChar, 36)]
		public string AltSvNehmerEvmevioId;

		[DataField("AktWeg", DataFieldTypes.VarChar, 250)]
		public string Aktivierungsweg;

		[DataField("AktEmpfVon", DataFieldTypes.VarChar, 250)]
		public string AktivierungEmpfohlenVon;

		[DataField("AktBemerkung", DataFieldTypes.Text)]
		public string AktivierungBemerkung;

		[DataField("AktDatum", DataFieldTypes.VarChar, 10)]
		public string AktivierungDatum;

		/// <summary>
		/// Holds the comma-joined integers written by ToOnlineServicesDB, and its 17-character
		/// width bounds how many entries fit. For example, nine single-digit values give
		/// "1,2,3,4,5,6,7,8,9", which is exactly 17 characters.
		/// </summary>
		[DataField("OnlineServices", DataFieldTypes.VarChar, 17)]
		public string OnlineServices;

		[DataField("VersionId", DataFieldTypes.VarChar, 15)]
		public string EvmeVioVersionId;

		#endregion

        /// <summary>
        /// Returns the customers whose Lock column equals exactly 1; other non-zero Lock values are
        /// not matched.
        /// </summary>
        public static IEnumerable<CustomerDB> GetLockedCustomers(int sessionId)
        {
            // The column name goes through the connector's FieldName, so the clause uses that
            // connector's form of the name rather than a hard-coded one.
            String whereClause = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("Lock")+"=1";
            // Select casts each returned data object to CustomerDB lazily, as the sequence is
            // enumerated.
            return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (CustomerDB), whereClause)
                                                         .Select(s => (CustomerDB) s);
        }

        /// <summary>
        /// Joins each service's integer value with commas, in list order, and keeps duplicates. For
        /// example, services with values 2 and 5 give "2,5". A null or empty list gives an empty
        /// string, which GetOnlineServices reads back as an empty list.
        /// </summary>
        internal static string ToOnlineServicesDB(List<OnlineServices> onlineServices)
        {
            if (onlineServices == null || onlineServices.Count==0)
            {
                return string.Empty;
            }
            string onlineServicesDB = string.Empty;
            // Declaring the loop variable as int makes foreach cast each enum value to its
            // integer, so numbers are stored rather than enum names.
            foreach (int currentService in onlineServices)
            {
                if (onlineServicesDB.Length==0)
                {
                    onlineServicesDB = currentService.ToString();
                }
                else
                {
                    onlineServicesDB = onlineServicesDB + "," + currentService.ToString();
                }
            }
            return onlineServicesDB;
        }

        /// <summary>
        /// Parses the OnlineServices column back into enum values and skips entries that are not
        /// integers. For example, "2,x,5" yields 2 and 5 and logs one error for "x". A null or
        /// empty column yields a new empty list, never null.
        /// </summary>
        internal List<OnlineServices> GetOnlineServices()
        {
            List<OnlineServices> onlineServices = new List<OnlineServices>();
            if (String.IsNullOrEmpty(OnlineServices))
                return onlineServices;
            // Here OnlineServices means the string field when Split is called on it, and the enum
            // type in the cast below. A trailing or doubled comma produces an empty entry, which
            // fails to parse and is logged.
            var onlineServiceDbs = OnlineServices.Split(',');
            foreach (string onlineServiceEntry in onlineServiceDbs)
            {
                int onlineServiceValue;
                if (int.TryParse(onlineServiceEntry, out onlineServiceValue))
                {
                    // The cast does not check that the integer is a defined enum member, so
                    // unknown numbers from the column are kept as they are.
                    onlineServices.Add((OnlineServices) onlineServiceValue);
                }
                else
                {
                    LogManager.GetLogger(typeof(CustomerDB)).Error("Could not parse OnlineServiceEntry '" + onlineServiceEntry + "' as integer value.");
                }
            }
            return onlineServices;
        }
	    /// <summary>
	    /// Asks the datalayer for customers with no filter, ordered by "id desc" and with a count
	    /// of 1, then returns the first, which is the one with the highest id. FirstOrDefault gives
	    /// null when nothing comes back.
	    /// </summary>
	    public static CustomerDB GetLastDBCustomer(int sessionId)
	    {
            var result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB),null,"id desc",1);
            return result.Cast<CustomerDB>().FirstOrDefault();
	    }
	}
}
