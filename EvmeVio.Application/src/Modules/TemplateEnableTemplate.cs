/*
 * Stores each template's enabled flag by template Id as XML, so all flags fit in one user setting
 * and can be applied again when templates are reloaded.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules
{
    [XmlRoot("templateActivation")]
    public class TemplateActivation
    {
        [XmlAttribute("enabled")]
        public bool Enabled;

        [XmlElement("templateId")]
        public string TemplateId;

        public TemplateActivation()
        {
        }

        public TemplateActivation(string templateId, bool enabled)
        {
            TemplateId = templateId;
            Enabled = enabled;
        }
    }

    [XmlRoot("templateEnableTemplate")]
    public class TemplateEnableTemplate
    {
        /// <summary>
        /// Each item is written as its own "templateList" element, because XmlElement on a list
        /// serializes the items without a wrapper element.
        /// </summary>
        [XmlElement("templateList")]
        public List<TemplateActivation> Template = new List<TemplateActivation>();

        public string ToXml()
        {
            var xmlSer = new XmlSerializer(typeof(TemplateEnableTemplate));

            using (var sw = new StringWriter())
            {
                sw.NewLine = System.Environment.NewLine;
                xmlSer.Serialize(sw, this);
                return sw.ToString();
            }
        }

        /// <summary>
        /// A null input, or XML that does not give this type, returns an empty instance instead of
        /// null. Malformed XML still throws from Deserialize.
        /// </summary>
        public static TemplateEnableTemplate FromXml(string xml)
        {
            var xmlSer = new XmlSerializer(typeof(TemplateEnableTemplate));
            TemplateEnableTemplate t = null;

            if (xml != null)
            {
                using (var sw = new StringReader(xml))
                {
                    t = xmlSer.Deserialize(sw) as TemplateEnableTemplate;
                }
            }
            if (t == null)
            {
                t = new TemplateEnableTemplate();
            }
            return t;
        }
    }
}
