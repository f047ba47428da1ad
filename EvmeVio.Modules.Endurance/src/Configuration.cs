/*
 * Maps the module's XML configuration, a list of level times and a template path, onto objects
 * with XmlSerializer, and formats each level time as minutes and seconds followed by a localized
 * unit.
 */
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Globalization = EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Endurance
{
    [XmlRoot("module")]
    public class Configuration
    {
        [XmlArray("levelTimes")]
        [XmlArrayItem("levelTime")]
        public LevelTimeConfiguration[] LevelTimes = new LevelTimeConfiguration[0];

        [XmlElement("templatePath")]
        public string TemplatePath = string.Empty;

        public static Configuration FromXml(XmlNode node)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
            return serializer.Deserialize(new XmlNodeReader(node)) as Configuration;
        }
    }

    public class LevelTimeConfiguration
    {
        [XmlAttribute("value")]
        public double Value = -1;

        public LevelTimeConfiguration()
        {
        }

        public LevelTimeConfiguration(double value)
        {
            this.Value = value;
        }

        public override string ToString()
        {
            // Value is in minutes with a fraction; the fraction times 60 is truncated to seconds
            // and shown only when non-zero, so 2.5 gives "2:30" and 3.0 gives "3", each followed
            // by a space and the localized TimeUnit text.
            int mins = (int)this.Value;
            int secs = (int)((this.Value - mins) * 60);

            return mins.ToString() + ((secs != 0) ? ":" + secs.ToString("D2") : "").ToString() + " "
                + Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "TimeUnit");
        }
    }
}
