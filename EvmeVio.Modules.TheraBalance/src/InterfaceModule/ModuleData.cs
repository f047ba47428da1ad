/*
 * Stores the difficulty level and duration chosen in the interface UI, plus an angle field, in the
 * TheraBalanceInterface table. A value of -1 marks level and duration as unset.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    [DataTable("TheraBalanceInterface")]
    public class ModuleData : AbstractModuleData
    {
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // Contributes only an empty dataitem element to XML output.
            return doc.CreateElement("dataitem");
        }

        [DataField("Schwierigkeit", true, DataFieldTypes.Integer)]
        public int Schwierigkeit = -1;
        [DataField("Dauer", true, DataFieldTypes.Integer)]
        public int Dauer = -1;
        [DataField("Winkel", true, DataFieldTypes.Integer)]
        public int Winkel = 22;
    }
}
