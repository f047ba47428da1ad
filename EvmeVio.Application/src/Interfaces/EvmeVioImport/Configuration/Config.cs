/*
 * Holds the import settings (the import file path and an active flag) and converts them to and
 * from XML through one shared serializer. Deserializing starts from a new instance, so the
 * constructor's default path stays in place whenever the XML has no EvmeVioImportFile element.
 * IsActive then keeps its default of false.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.EvmeVioImport.Configuration
{
    [XmlRoot("EvmeVioImportConfig")]
    public class Config
    {
        
        // XmlSerializer can't serialize static field, therefore define a static Xml serializer within config
        private readonly static XmlSerializer _xs = new XmlSerializer(typeof(Config));

        [XmlElement("EvmeVioImportFile")]
        public string FileName;

        [XmlAttribute("IsActive")]
        public Boolean IsActive;

        public static Config FromXml(string xml)
        {
            return _xs.Deserialize(new StringReader(xml)) as Config;
        }

        public string ToXml()
        {
            using (StringWriter sw = new StringWriter())
            {
                _xs.Serialize(sw, this);
                return sw.ToString();
            }
        }

        public Config()
        {

            FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "evmevio" + System.IO.Path.DirectorySeparatorChar + "data" + System.IO.Path.DirectorySeparatorChar + "export.mce");
        }


    }
}
