/*
 * Streams every customer that Customer.GetCustomers returns for a null location as a customer
 * element inside a customerList XML document. Each element has the same basic fields as the
 * details command, without address, contact or document data. Request parameters are ignored, and
 * the 200 header is written before any customer is read.
 */
using System.IO;
using System.Xml;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetCustomerListProcessor : IHTTPCommandProcessor
    {
        public void ProcessCommand(WebConnection con, string parameters)
        {
            StreamWriter writer = HttpServer.CreateWriter(con);

            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine();
            writer.Flush();
            XmlWriter xw = new XmlTextWriter(writer);
            xw.WriteStartDocument();
            xw.WriteStartElement("customerList");

            // The cast selects the CRMLocation overload of GetCustomers for the null argument.
            foreach (Customer customer in Customer.GetCustomers((CRMLocation) null))
            {
                xw.WriteStartElement("customer");
                xw.WriteElementString("ID", customer.Internal.InternalId);
                xw.WriteElementString("KNR", customer.CustomerCode.ToString());
                xw.WriteElementString("ANR", customer.Gender.ToString());
                xw.WriteElementString("VOR", customer.GivenName);
                xw.WriteElementString("NAC", customer.Name);
                xw.WriteElementString("GEB", customer.Birthday.ToShortDateString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            // Pushes the buffered XML to the connection; the headers were flushed before the body
            // began.
            writer.Flush();
        }

        #region Implementation of IHTTPCommandProcessor

        ///<summary>
        ///Returns a list of all customers with some basic information.
        ///</summary>
        public string Command
        {
            get { return "getCustomerList"; }
        }

        public string ParameterDescription
        {
            // Parameters are never read, so any that are given are ignored.
            get { return "NONE"; }
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
