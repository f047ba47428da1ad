using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// The layout data and the print node are used together to render the module.
    /// </summary>
    public interface IModulePrintController
    {
        // returns the xml layout definition for printing this module
        string GetPrintLayoutData();
        /// <summary>
        /// Images referenced by the node are added to the dictionary.
        /// </summary>
        XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images);
    }
}
