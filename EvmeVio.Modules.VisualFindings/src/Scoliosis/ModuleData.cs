/*
 * Holds one scoliosis finding as a stored row: the DataTable and DataField attributes map the
 * public fields onto a table and its columns, while the XML export writes only an empty element.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.VisualFindings.Scoliosis
{
    [DataTable("SBSkoliose")]
    public class ModuleData : AbstractModuleData
    {
        [DataField("SelectedIndex", true, DataFieldTypes.Integer)]
        public int SelectedIndex;

        /// <summary>
        /// Unlike the other fields, this one carries no DataField attribute and is internal.
        /// </summary>
        internal string scoliosisAilmentId;

        [DataField("Maximum", true, DataFieldTypes.VarChar, 50)]
        public string Maximum = "";

        [DataField("TextForm", true, DataFieldTypes.VarChar, 150)]
        public string TextForm = "";

        [DataField("Zusatz", false, DataFieldTypes.Text)]
        public string Zusatz = "";

        public ModuleData()
        {
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // The element gets no child nodes; module and images are not read.
            return doc.CreateElement("sbScoliosis");
        }
    }
}
