/*
 * Defines the persisted medication record (beta-blocker name, maximum pulse, free medication text)
 * of the "Medikamente" table and converts legacy XML into such a record; it produces no XML of its
 * own.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Medikamente
{
    [DataTable("Medikamente")]
    public class ModuleData : AbstractModuleData
    {
        /// <summary>
        /// Beta-blocker name, stored as VarChar with a size of 150.
        /// </summary>
        [DataField("betablocker", false, DataFieldTypes.VarChar, 150)] public string Betablocker;
        [DataField("maxpuls", false, DataFieldTypes.Double)] public double Maxpuls;
        [DataField("medikamente", false, DataFieldTypes.Text)] public string Medikamente;

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc,
            Dictionary<string, Image> images)
        {
            return null;
        }

        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check,
            XmlNode data)
        {
            // Legacy data lives under a module node with id "Betablocker"; without it nothing is
            // imported and null is returned.
            XmlNode medikamenteNode = data.SelectSingleNode("module[@id='Betablocker']");
            if (medikamenteNode != null)
            {
                // The record is tied to the check being imported and gets a fresh internal ID.
                var med = new ModuleData
                {
                    CheckId = check.Internal.CheckID,
                    InternalId = ApplicationHelperTools.CreateId()
                };

                XmlNode names = medikamenteNode.SelectSingleNode("data/ModuleData/BetablockerName/text()");
                if (names != null) if (names.Value != null) med.Betablocker = names.Value;

                XmlNode maxPuls = medikamenteNode.SelectSingleNode("data/ModuleData/Maximalpuls/text()");
                // The text must be an integer for int.Parse, e.g. "160" becomes 160.0; empty or
                // missing text leaves Maxpuls at 0.
                if (maxPuls != null) if (!string.IsNullOrEmpty(maxPuls.Value)) med.Maxpuls = int.Parse(maxPuls.Value);

                XmlNode medikamente = medikamenteNode.SelectSingleNode("data/ModuleData/Medikamente/text()");
                if (medikamente != null) if (medikamente.Value != null) med.Medikamente = medikamente.Value;

                return new AbstractModuleData[] {med};
            }

            return null;
        }
    }
}
