/*
 * Holds the data of a license (code, type, version type, limits and the licensee's contact
 * details) and formats that contact data as display strings. Every value is set once in the
 * constructor; the formatters join only the fields that are not empty.
 */
using EvmeVio.Application.Dongle;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.Application.DataObjects
{
    public class LicenseData
    {
        /// <summary>
        /// Copies each argument into its property without checks. A few are renamed on the way:
        /// licenseJobId goes to JobId, cell to Cellular, licenseUserTypeEnum to LicenseUserType and
        /// contractNo to PNr.
        /// </summary>
        public LicenseData(long licenseCode, string licenseType, string updaterCompatibleLicenseType, LicenseUserType licenseUserTypeEnum, VersionType versionType, string licenseJobId, string id, string serial, string name, string business, string address, string zip, string city, string phone, string fax, string cell, string internet, string email, bool isOpen, string locationId, int maxCustomersPerMonth, int maxCustomersPerYear, string apiCode, string productIdentifier, string contractNo)
        {
            this.LicenseType = licenseType;
            this.UpdaterCompatibleLicenseType = updaterCompatibleLicenseType;
            this.LicenseUserType = licenseUserTypeEnum;
            this.JobId = licenseJobId;
            this.Name = name;
            this.Business = business;
            this.Address = address;
            this.Zip = zip;
            this.City = city;
            this.Phone = phone;
            this.Fax = fax;
            this.Internet = internet;
            this.Cellular = cell;
            this.Email = email;
            this.LicenseCode = licenseCode;
            this.VersionType = versionType;
            this.ID = id;
            this.Serial = serial;
            this.IsOpen = isOpen;
            this.LocationId = locationId;
            this.MaxCustomersPerMonth = maxCustomersPerMonth;
            this.MaxCustomersPerYear = maxCustomersPerYear;
            this.ProductIdentifier = productIdentifier;
            this.ApiCode = apiCode;
            this.PNr = contractNo;
        }
        /// <summary>
        /// Every property has a private setter and only the constructor assigns them, so an
        /// instance does not change after construction.
        /// </summary>
        public bool IsOpen { get; private set; }
        public VersionType VersionType { get;  private set; }
        public long LicenseCode { get; private set; }
        public string LicenseType { get; private set; }
        public string UpdaterCompatibleLicenseType { get; private set; }
        public string JobId { get; private set; }
        public string Name { get; private set; }
        public string ID { get; private set; }
        public string Serial { get; private set; }
        public string Business { get; private set; }
        public string ApiCode { get; private set; }
        public string Address { get; private set; }
        public string Zip { get; private set; }
        public string City { get; private set; }
        public string Phone { get; private set; }
        public string Fax { get; private set; }
        public string Cellular { get; private set; }
        public string Internet { get; private set; }
        public string Email { get; private set; }
        public string LocationId { get; private set; }
        public LicenseUserType LicenseUserType { get; private set; }
        public string ProductIdentifier { get; private set; }
        public int MaxCustomersPerMonth { get; private set; }
        public int MaxCustomersPerYear { get; private set; }
        public string PNr { get; private set; }
        public string ToAddressString()
        {
            // The business name leads only when present. With Address "A", Zip "Z" and City "C"
            // the result is "A, Z C", or "B, A, Z C" with Business "B". Empty address parts are
            // not skipped.
            if (string.IsNullOrEmpty(Business))
                return Address + ", " + Zip + " " + City;
            else return Business + ", " + Address + ", " + Zip + " " + City;
        }
        public string ToInternetContactString()
        {
            string ret = "";
            // Each part present is added with a trailing " - " separator.
            if (!string.IsNullOrEmpty(Internet))
                ret += "Internet: " + Internet + " - ";
            if (!string.IsNullOrEmpty(Email))
                ret += "Email: " + Email + " - ";
            // Cuts the last separator: with only Email "e", "Email: e - " becomes "Email: e". With
            // neither value the result is an empty string.
            if (ret != string.Empty) ret = ret.Substring(0, ret.Length - 3);
            return ret;
        }

        /// <summary>
        /// Joins phone, mobile, fax, web and email in that order. Phone, mobile and fax carry a
        /// short label; web and email are added without one.
        /// </summary>
        public string ToContactString()
        {
            string ret = "";
            if (!string.IsNullOrEmpty(Phone))
                ret += "fon. " + Phone + " - ";
            if (!string.IsNullOrEmpty(Cellular))
                ret += "mobil. " + Cellular + " - ";
            if (!string.IsNullOrEmpty(Fax))
                ret += "fax. " + Fax + " - ";
            if (!string.IsNullOrEmpty(Internet))
                ret += Internet + " - ";
            if (!string.IsNullOrEmpty(Email))
                ret += Email + " - ";
            // The three characters of the final " - " are removed; if no field is present the
            // empty string is returned as it is.
            if (ret != string.Empty) ret = ret.Substring(0, ret.Length - 3);
            return ret;
        }
    }
}
