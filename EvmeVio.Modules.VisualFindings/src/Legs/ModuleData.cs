/*
 * Defines the database-mapped record for the legs findings, with a form text, an additional free
 * text and a selected index, and builds its XML representation.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Database;
using System.Xml;

namespace EvmeVio.Modules.VisualFindings.Legs
{
    [DataTable("SBLegs")]
    public class ModuleData : AbstractModuleData
    {
        [DataField("TextForm", true, DataFieldTypes.VarChar, 150)]
        public String TextForm = "";

        [DataField("Zusatz", false, DataFieldTypes.Text)]
        public String Zusatz = "";

        [DataField("SelectedIndex", true, DataFieldTypes.Integer)]
        public int SelectedIndex;

            protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<String, System.Drawing.Image> images)
            {
                // Returns an empty sbLegs element: none of the three fields, the module or the
                // images are written into it.
                return doc.CreateElement("sbLegs");
            }
    }
}
