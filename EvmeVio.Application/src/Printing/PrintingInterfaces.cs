/*
 * Declares an XML-configured print definition that supplies layout data and print nodes, and a
 * delegate taking customer and check ids.
 */
using System.Collections.Generic;
using System.Xml;

namespace EvmeVio.Application.Printing
{
    public delegate string CallXslServiceDelegate(string customerId, string checkId);

    public interface ICustomPrintDefinition
    {

        string GetPrintLayoutData();

       XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, System.Drawing.Image> images);

        void Initialize(XmlNode config);

    }
}
