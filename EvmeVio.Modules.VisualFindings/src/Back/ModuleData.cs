/*
 * Holds one stored record of the back finding. The attributes map each public field to a column of
 * the SBBack table, and TextForm is limited to 150 characters.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.VisualFindings.Back {
    [DataTable("SBBack")]
    public class ModuleData : AbstractModuleData {

        [DataField("SelectedIndex", true, DataFieldTypes.Integer)]
        public int SelectedIndex;

        /// <summary>
        /// The XML export is an empty sbBack element: none of the fields, the module or the images
        /// are written into it.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images) {
            return doc.CreateElement("sbBack");
        }

        [DataField("TextForm", true, DataFieldTypes.VarChar, 150)]
        public string TextForm = "";

        [DataField("Zusatz", false, DataFieldTypes.Text)]
        public string Zusatz = "";
    }
}
