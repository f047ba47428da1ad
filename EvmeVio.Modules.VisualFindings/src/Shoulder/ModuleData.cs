/*
 * Holds one shoulder finding as a stored row: the attributes map SelectedIndex, TextForm and
 * Zusatz onto table columns, and the XML export returns an empty element.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.VisualFindings.Shoulder
{
    [DataTable("SBSchulter")]
    public class ModuleData : AbstractModuleData
    {
        /// <summary>
        /// The shoulder ModuleUI writes 0, 1 or 2 here, one value per radio button.
        /// </summary>
        [DataField("SelectedIndex", true, DataFieldTypes.Integer)]
        public int SelectedIndex;

        [DataField("TextForm", true, DataFieldTypes.VarChar, 150)]
        public string TextForm = "";

        [DataField("Zusatz", false, DataFieldTypes.Text)]
        public string Zusatz = "";

        public ModuleData()
        {
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            return doc.CreateElement("sbSchulter");
        }
    }
}
