/*
 * Persists the chosen template id. SelectedId is stored as a text field in the "Betreuungsschema"
 * table. In XML export it becomes a "moduledata" element whose "selectedTrainingScheduleId"
 * attribute carries the same value.
 */
using System.Collections.Generic;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;

namespace EvmeVio.Modules.OptionalModules.Betreuungsschema
{
    [DataTable("Betreuungsschema")]
    public class ModuleData : AbstractModuleData
    {
        [DataField("SelectedId", false, DataFieldTypes.Text)]
        public string SelectedId;

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement moduleDataElement = doc.CreateElement("moduledata");
            // The exported attribute name differs from the field name. Readers of the exported XML
            // must use this attribute name.
            XmlAttribute valueAttribute = doc.CreateAttribute("selectedTrainingScheduleId");
            valueAttribute.Value = SelectedId;
            moduleDataElement.Attributes.Append(valueAttribute);

            return moduleDataElement;
        }
    }
}
