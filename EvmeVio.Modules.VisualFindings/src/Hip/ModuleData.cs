/*
 * Defines the stored record for this module as a class mapped to the table "SBBecken", with fields
 * for a selected index, a short text and an additional free text. Its XML export writes none of
 * these fields and produces only an empty "sbBecken" element.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using System.Xml;
using System.Drawing;
using EvmeVio.Modules.VisualFindings.Properties;

namespace EvmeVio.Modules.VisualFindings.Hip
{
    /// <summary>
    /// Repräsentation der DatenContainer im Datenmodell
    /// </summary>
    [DataTable("SBBecken")]
    public class ModuleData : AbstractModuleData
    {
        /// <summary>
        /// Erzeugung des XML-Node für die Verbundzeilen
        /// </summary>
        protected override System.Xml.XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // The element carries no attributes or children, so none of the fields below appear in
            // the XML output.
            return doc.CreateElement("sbBecken");
        }

        [DataField("SelectedIndex", true, DataFieldTypes.Integer)]
        public int SelectedIndex = 0;

        /// <summary>
        /// Declared as VarChar with a length of 150.
        /// </summary>
        [DataField("TextForm", true, DataFieldTypes.VarChar, 150)]
        public string TextForm = "";

        [DataField("Zusatz", false, DataFieldTypes.Text)]
        public string Zusatz = "";
    }
}
