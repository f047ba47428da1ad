/*
 * Module data bound to the "Vorerkrankungen" table; its XML export returns a new, empty
 * "vorerkrankungen" element and writes neither the module's content nor any images.
 */
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using System.Xml;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
    [DataTable("Vorerkrankungen")]
    public class ModuleData : AbstractModuleData
    {
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            return doc.CreateElement("vorerkrankungen");
        }
    }
}
