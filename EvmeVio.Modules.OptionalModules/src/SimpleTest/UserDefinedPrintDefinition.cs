/*
 * Builds the print XML for user-defined modules. It emits a "UserDefinedModules" element with one
 * "module" child for each used module flagged UserDefined that returns print data for the given
 * customer. Each child carries the module's id and display name, its description split into "line"
 * elements, and the XML that the module's own data produces. Modules that return null are left
 * out.
 */
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    public class UserDefinedPrintDefinition : AbstractPrintDefinition
    {
        protected override string GetFilename()
        {
            return "UserDefined";
        }

        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
        {
            var node = doc.CreateElement("UserDefinedModules");

            var modules = EvmeVioApplication.Instance.Modules.GetUsedModules().Where(m => m.Info.UserDefined);
            foreach (var m in modules)
            {
                // The cast throws for any module flagged UserDefined that does not implement
                // IUserDefinedModule.
                var data = ((IUserDefinedModule)m).GetPrintModuleData(customerId);
                if (data != null)
                {
                    var mNode = doc.CreateElement("module");
                    mNode.SetAttribute("id", m.ID);
                    mNode.SetAttribute("name", m.Info.DisplayName);
                    var description = mNode.AppendChild(doc.CreateElement("description"));
                    // Splits on '\n' only, so with Windows line endings each line except the last
                    // keeps its trailing '\r'.
                    var lines = m.Info.Description.Split("\n".ToCharArray());
                    foreach (var line in lines)
                    {
                        description.AppendChild(doc.CreateElement("line")).AppendChild(doc.CreateTextNode(line));
                    }
                    mNode.AppendChild(data.AsXmlNode(m, doc, images));
                    node.AppendChild(mNode);
                }
            }

            return node;
        }

        /// <summary>
        /// Needs no configuration; the XML node passed in is ignored.
        /// </summary>
        public override void Initialize(XmlNode config)
        {
        }
    }
}
