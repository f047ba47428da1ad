/*
 * Stores the constitution choice as an integer column of the Konstitution table and exports it as
 * a "dataitem" XML element whose constitutionType attribute holds the enum member name; an integer
 * that matches no ConstitutionTypes member appears as its number.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Konstitution
{
    [DataTable("Konstitution")]
    public class ModuleData : AbstractModuleData
    {
        #region Felder

        [DataField("ConstitutionType", false, DataFieldTypes.Integer)]
        public int ConstitutionType;      

        #endregion

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<String, Image> images)
        {
            XmlElement content = doc.CreateElement("dataitem");            
            content.SetAttribute("constitutionType", ((ConstitutionTypes)this.ConstitutionType).ToString());
            return content;
        }
    }
}
