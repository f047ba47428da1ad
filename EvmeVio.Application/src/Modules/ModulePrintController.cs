/*
 * Turns one module's stored data into XML for printing and supplies an xsl:include for the
 * module's XSLT layout. CreatePrintNode builds an element named after the print id, with one
 * datatype child per data type holding each item's XML. It then lets subclasses extend the node
 * through AppendAdditionalData.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace EvmeVio.Application.Modules {
    public class ModulePrintController : IModulePrintController {
        private readonly ModuleDataController    _dataController;
        private readonly string                  _id;
        private readonly IModule                 _module;

        /// <summary>
        /// The module's DataController must be a ModuleDataController, or the cast throws
        /// InvalidCastException. All user-defined modules share the id "UserDefinedModules", so
        /// they share one element name and one layout file.
        /// </summary>
        public ModulePrintController (IModule module) {
            _dataController     = (ModuleDataController)module.DataController;
            _id                 = module.ID;
            if (module is IUserDefinedModule) {
                _id             = "UserDefinedModules";
            }

            _module             = module;
        }

       protected string ModulePrintLayoutPath =>
           ApplicationHelperTools.ProcessPath(EvmeVioApplication.Instance.Printing.GetPrintTemplate().ModuleBasePath);

        public virtual string GetPrintLayoutData () =>
            GetPrintLayoutData (ModulePrintLayoutPath + Path.DirectorySeparatorChar + _id + ".xslt");
        

        public XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images) {
            XmlNode node = doc.CreateElement (_id);

            // Each data type gets a datatype element even when the customer has no data for it.
            foreach (System.Type dataType in _dataController.DataModuleTypes) {
                XmlElement dtNode = doc.CreateElement ("datatype");
                dtNode.SetAttribute ("name", dataType.FullName);
                node.AppendChild (dtNode);

                List<AbstractModuleData> list = _dataController.GetDataSet (customerId, dataType);
                if (list != null && list.Count > 0) {
                    foreach (AbstractModuleData data in list) {
                        dtNode.AppendChild(data.AsXmlNode(_module, doc, images));
                    }
                }
            }

            AppendAdditionalData (doc, customerId, images, node);

            return node;
        }

        protected string GetPrintLayoutData (string file) =>
            File.Exists (file)
                ? "<xsl:include href=\"file://" + file.Replace(Path.DirectorySeparatorChar, '/') + "\" />"
                : null;

        protected virtual void AppendAdditionalData (XmlDocument doc, string customerId, Dictionary<string, Image> images, XmlNode root) {}
    }
}
