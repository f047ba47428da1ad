using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// Base of the licence classes (one per EvmeVio.Licenses.*.dll). InitLicense reads the licence
    /// file ("lizenz" XML) through ReadData. A licence counts as valid only when its checksum is
    /// confirmed, it has not expired and its logo passes ValidateLogo. No checksum key ships with
    /// this build, so no licence file is confirmed here: the check stays in force and answers
    /// "not licensed".
    /// </summary>
    public abstract class AbstractLicense : ILicense
    {
        /// <summary>
        /// File name of the licence, looked up in the common user path.
        /// </summary>
        public const string LicenseFileName = "license.xml";

        private bool _initialized;
        private LicenseData _data;

        public abstract long LicenseCode { get; }
        public abstract string ProductIdentifier { get; }
        public abstract LicenseType LicenseType { get; }
        public abstract VersionType VersionType { get; }
        public abstract string GetLicenseTypeString();
        public abstract string GetUpdaterCompatibleLicenseTypeString();
        public abstract string GetLicenseJobIdentifier();
        public abstract bool PasswordRequired { get; }
        public abstract User GetUser(byte[] md5Id);
        public abstract User[] GetLicenseUsers();

        protected abstract LicenseData ReadData(XmlDocument doc);

        /// <summary>
        /// Checks the logo named in the licence against its hash.
        /// </summary>
        protected abstract bool ValidateLogo();

        public virtual int ContentLevel { get { return 0; } }

        /// <summary>
        /// An open licence names no user (unpersonalized), a licence with one named user is a
        /// single-user licence, several named users are personalized.
        /// </summary>
        public LicenseUserType LicenseUserType
        {
            get
            {
                if (IsOpenLicense)
                    return LicenseUserType.Unpersonalized;
                return IsSingleUser ? LicenseUserType.Single : LicenseUserType.Personalized;
            }
        }

        public bool IsValid
        {
            get
            {
                return _initialized && ValidateChecksum(_data) && ValidTo >= DateTime.Today && ValidateLogo();
            }
        }

        public int MaxCustomersPerMonth { get { return _data.MaxCustomersPerMonth; } }
        public int MaxCustomersPerYear { get { return _data.MaxCustomersPerYear; } }
        public string ApiCode { get { return _data.ApiCode; } }
        public string ContractNumber { get { return _data.ContractNo; } }
        public bool IsOpenLicense { get { return _data.IsOpenLicense; } }
        public bool IsMultiUser { get { return IsOpenLicense || GetLicenseUsers().Length > 1; } }
        public bool IsSingleUser { get { return !IsOpenLicense && GetLicenseUsers().Length == 1; } }

        /// <summary>
        /// A licence is bound to the hardware when the installation was activated for a single
        /// user instead of reading a dongle.
        /// </summary>
        public virtual bool IsHardwareLocked
        {
            get { return EvmeVioApplication.Instance?.Configuration?.CommonConfig?.DongleConfig?.Type == DongleType.HardwareLocked; }
        }

        /// <summary>
        /// End of the licence; a licence file without end date has expired (as the licence service reads it).
        /// </summary>
        public DateTime ValidTo
        {
            get
            {
                DateTime validTo;
                if (DateTime.TryParse(_data.ValidTo, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out validTo))
                    return validTo;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Reads the licence file; false when there is none or it cannot be read.
        /// </summary>
        public bool InitLicense()
        {
            string file = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", LicenseFileName));
            if (!File.Exists(file))
                return false;

            try
            {
                var doc = new XmlDocument();
                doc.Load(file);
                if (doc.SelectSingleNode("/lizenz") == null)
                    return false;
                _data = ReadData(doc);
                _initialized = true;
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(GetType()).Error("Cannot read licence file " + file, e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The checksum of a licence file is confirmed with the maker's key, which this build does
        /// not hold; no licence is confirmed.
        /// </summary>
        protected virtual bool ValidateChecksum(LicenseData data)
        {
            return false;
        }

        public DataObjects.LicenseData GetLicenseData()
        {
            if (!_initialized)
                return null;

            return new DataObjects.LicenseData(LicenseCode, GetLicenseTypeString(), GetUpdaterCompatibleLicenseTypeString(),
                LicenseUserType, VersionType, GetLicenseJobIdentifier(), _data.Id, _data.Serial, _data.Name, _data.Business,
                _data.Street, _data.PLZ, _data.City, _data.Phone, _data.Fax, _data.Cellphone, _data.Internet, _data.Email,
                _data.IsOpenLicense, _data.Id, _data.MaxCustomersPerMonth, _data.MaxCustomersPerYear, _data.ApiCode,
                ProductIdentifier, _data.ContractNo);
        }

        /// <summary>
        /// The studio logo named in the licence, read from the common user path; null when there
        /// is none.
        /// </summary>
        public Image GetUserlogo()
        {
            if (!_initialized || string.IsNullOrEmpty(_data.ImageFileName))
                return null;

            string file = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", _data.ImageFileName));
            return File.Exists(file) ? Image.FromFile(file) : null;
        }
    }
}
