using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.BackOffice
{
    /// <summary>
    /// Back office settings (stored as user configuration "BackOfficeConfig", edited by the back office
    /// configuration control): back office shown, invoices enabled, quick buy buttons enabled.
    /// Instance is read once from the stored configuration and read again after InvalidateInstance.
    /// </summary>
    public class BackOfficeConfiguration
    {
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(BackOfficeConfiguration));
        private static BackOfficeConfiguration _instance;

        public bool Enabled { get; set; }

        public bool InvoicesEnabled { get; set; }

        public bool EnableQuickBuyButtons { get; set; }

        public static BackOfficeConfiguration Instance
        {
            get
            {
                if (_instance == null)
                {
                    string xml = EvmeVioApplication.Instance?.Configuration.LoadUserConfiguration("BackOfficeConfig");
                    _instance = FromXml(xml) ?? new BackOfficeConfiguration();
                }
                return _instance;
            }
        }

        public static void InvalidateInstance()
        {
            _instance = null;
        }

        /// <summary>
        /// A null or empty string gives the default settings.
        /// </summary>
        public static BackOfficeConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new BackOfficeConfiguration();
            return _xs.Deserialize(new StringReader(xml)) as BackOfficeConfiguration;
        }

        public string ToXml()
        {
            using (var sw = new StringWriter())
            {
                _xs.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }
}
