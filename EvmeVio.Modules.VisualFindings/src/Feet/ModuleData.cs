/*
 * Holds one feet findings record for the SBFeet table: a short text form, two integer selections
 * and a free remark, each tied to a column by its DataField attribute. The XML content node it
 * builds is an empty sbFeet element, so none of these fields appear in it.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.VisualFindings.Feet
{
    [DataTable("SBFeet")]
    public class ModuleData : EvmeVio.Application.Modules.AbstractModuleData
    {
        [DataField("TextForm", true, DataFieldTypes.VarChar, 150)]
        public string TextForm = "";

        [DataField("SelectedAnomalie", true, DataFieldTypes.Integer)]
        public int SelectedAnomalie;

        [DataField("SelectedIndex", true, DataFieldTypes.Integer)]
        public int SelectedIndex;

        [DataField("Zusatz", false, DataFieldTypes.Text)]
        public string Zusatz = "";

		protected override System.Xml.XmlNode AbstractContentAsXmlNode(IModule module, System.Xml.XmlDocument doc, System.Collections.Generic.Dictionary<string, System.Drawing.Image> images)
		{
			return doc.CreateElement("sbFeet");
		}
    }
}
