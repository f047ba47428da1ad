/*
 * Settings for the globalization layer, filled by XmlSerializer from a globalization element with
 * defaultLanguage, encoding and dictionaryPath children, or built by CreateDefaultConfiguration
 * when none can be read.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.Globalization
{

    [XmlRoot("globalization")]
    public class GlobalizationConfiguration
    {

        [XmlElement("defaultLanguage")]
        public string DefaultLanguage;

        [XmlElement("encoding")]
        public string Encoding;

        private string _dictionaryPath;
        [XmlElement("dictionaryPath")]
        public string DictionaryPath
        {
            get
            {
                return _dictionaryPath;
            }
            set
            {
                // The setter also runs during deserialization, so the stored path is always the
                // ProcessPath result and never the raw text.
                _dictionaryPath = ApplicationHelperTools.ProcessPath(value);
            }
        }

        public static GlobalizationConfiguration CreateDefaultConfiguration()
        {
            GlobalizationConfiguration conf = new GlobalizationConfiguration();
            conf.DictionaryPath = "$APPLICATION_PATH" + System.IO.Path.DirectorySeparatorChar + "globalization";
            // 'default' makes GlobalizationManager keep the current culture.
            conf.DefaultLanguage = "default";
            conf.Encoding = "utf-8";
            return conf;
        }
    }


}
