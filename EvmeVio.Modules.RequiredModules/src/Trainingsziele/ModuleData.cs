/*
 * Database row for one selected training goal, with its column mapping given by the DataField
 * attributes. The XML export writes the row's flags and texts. When the goal's id is found in the
 * module's catalogue through Module.GetTrainingsziel, the export also adds the catalogue's name,
 * editable flag and text field settings. Importing older data is handed to OldEvmeVioImport.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.RequiredModules.Trainingsziele.Import;
using System;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
    /// <summary>
    /// Data object for the DB exchange of the "Trainingsziel" module
    /// </summary>
    [DataTable("Trainingsziele")]
    public class ModuleData : AbstractModuleData
    {
        [DataField("additionalText", true, DataFieldTypes.VarChar, 50)]
        public string AdditionalText = "";

        [DataField("editedName", true, DataFieldTypes.VarChar, 200)]
        public string EditedName = "";

        /// <summary>
        /// Matched against catalogue entry ids both here and in Module's summary building.
        /// </summary>
        [DataField("entryId", true, DataFieldTypes.VarChar, 36)]
        public string Id = "";

        [DataField("isPrimary", true, DataFieldTypes.Boolean)]
        public bool Primary;

        [DataField("isSecundary", true, DataFieldTypes.Boolean)]
        public bool Secundary;

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc,
                                                            Dictionary<string, Image> images)
        {
            XmlElement retnode = doc.CreateElement("dataitem");
            // Boolean.ToString ignores the format provider and yields True or False, so ToLower
            // gives "true" or "false".
            retnode.SetAttribute("primary", Primary.ToString(System.Globalization.CultureInfo.CurrentCulture).ToLower());
            retnode.SetAttribute("secondary", Secundary.ToString(System.Globalization.CultureInfo.CurrentCulture).ToLower());

            // Goes through the static module instance, so the module must be configured before
            // export; an unknown id leaves out the catalogue attributes and the textfield element.
            TrainingszielConfig configitem = Module.GetTrainingsziel(Id);

            if (configitem != null)
            {
                retnode.SetAttribute("editable", configitem.Editable.ToString(System.Globalization.CultureInfo.CurrentCulture).ToLower());
                retnode.SetAttribute("name", configitem.Name);

                XmlElement txtfield = doc.CreateElement("textfield");
                txtfield.SetAttribute("visible", configitem.TextField.Visible.ToString(System.Globalization.CultureInfo.CurrentCulture).ToLower());
                txtfield.SetAttribute("text", configitem.TextField.Text);
                txtfield.SetAttribute("unit", configitem.TextField.Unit);

                retnode.AppendChild(txtfield);
            }

            // Written on every item, including when empty.
            retnode.SetAttribute("editedName", EditedName);
            retnode.SetAttribute("additionalText", AdditionalText);

            return retnode;
        }

        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check,
                                                                       XmlNode data)
        {
            return OldEvmeVioImport.ImportData(check, data);
        }
    }
}
