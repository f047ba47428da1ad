/*
 * Answers a customer-details request with an XML document. The first space-separated parameter is
 * looked up as a customer id inside a database session opened for this request. On a match, a 200
 * header is written, followed by the customer's fields and a list of its printable documents. An
 * unknown id gets a bare 404 with no body. The session is closed in a finally block whether
 * writing succeeds or throws.
 */
using System.Xml;
using System.Drawing.Imaging;
using System.IO;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetCustomerDetailsProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// Writes the whole HTTP response itself, status line and headers included, straight onto
        /// the connection through the writer from HttpServer.CreateWriter.
        /// </summary>
        public void ProcessCommand(WebConnection con, string parameters)
        {
            // split up parameters
            string[] par = parameters.Split(new[] {' '});
            StreamWriter writer = HttpServer.CreateWriter(con);

            if (par.Length >= 1)
            {
                // -1 marks that no session is open yet; if OpenSession throws, it stays -1 and the
                // finally block skips CloseSession.
                int sessionId = -1;

                try
                {
                    sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    // Only the first space-separated token is used as the id: for "42 x" the
                    // lookup uses "42" and ignores "x". A null result selects the 404 branch.
                    Customer customer = Customer.GetCustomerById(sessionId, par[0]);
                    if (customer != null)
                    {
                        writer.WriteLine("HTTP/1.1 200 OK");
                        writer.WriteLine("Content-type: text/xml");
                        writer.WriteLine();
                        // Flushing here sends the status line, content type and blank separator
                        // line out before the XML body is built.
                        writer.Flush();
                        XmlWriter xw = new XmlTextWriter(writer);
                        xw.WriteStartDocument();
                        xw.WriteStartElement("customer");
                        xw.WriteElementString("ID", customer.Internal.InternalId);
                        xw.WriteElementString("KNR", customer.CustomerCode.ToString());
                        xw.WriteElementString("ANR", customer.Gender.ToString());
                        xw.WriteElementString("VOR", customer.GivenName);
                        xw.WriteElementString("NAC", customer.Name);
                        xw.WriteElementString("GEB", customer.Birthday.ToShortDateString());
                        xw.WriteElementString("STR", customer.Address.Street1);
                        xw.WriteElementString("PLZ", customer.Address.Zip);
                        xw.WriteElementString("ORT", customer.Address.City);
                        xw.WriteElementString("TEL", customer.Contact.Phone);
                        xw.WriteElementString("TLL", customer.Contact.PhoneBusiness);
                        xw.WriteElementString("FAX", customer.Contact.Fax);
                        xw.WriteElementString("MOB", customer.Contact.Cellular);
                        // This element is always written with an empty value; no customer field
                        // feeds it.
                        xw.WriteElementString("WEB", "");
                        xw.WriteElementString("EMA", customer.Contact.Email);
                        xw.WriteStartElement("documents");

                        // Each document info returned for this customer within the same session
                        // becomes one document element, with its ids and type as attributes and
                        // its id, title and last change as child elements. When none are returned,
                        // the documents element stays empty.
                        foreach (var pdfData in EvmeVioApplication.Instance.Printing.GetAllDocumentInfosForCustomer(sessionId, customer))
                        {
                            xw.WriteStartElement("document");
                            xw.WriteAttributeString("checkId", pdfData.CheckId);
                            xw.WriteAttributeString("customerId", pdfData.CustomerId);
                            xw.WriteAttributeString("documentType", pdfData.PrintType);

                            xw.WriteElementString("id", pdfData.InternalId);
                            xw.WriteElementString("title", pdfData.DocumentTitle);
                            xw.WriteElementString("lastChange", pdfData.LastChange.ToString());

                            xw.WriteEndElement();
                        }
                        // Closes documents; the next call closes customer.
                        xw.WriteEndElement();

                        xw.WriteEndElement();
                        xw.WriteEndDocument();
                        writer.Flush();
                    }
                    else
                    {
                        // The not-found reply carries only a status line and the blank line that
                        // ends the headers, with no content type or body.
                        writer.WriteLine("HTTP/1.1 404 Not Found");
                        writer.WriteLine();
                        writer.Flush();
                    }
                }
                finally
                {
                    if (sessionId != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                    }
                }
            }
        }

        #region Implementation of IHTTPCommandProcessor

        ///<summary>
        ///Returns detailed data of a specified customer.
        ///</summary>
        public string Command
        {
            get { return "getCustomerDetails"; }
        }

        public string ParameterDescription
        {
            // Usage text only; ProcessCommand does not read it.
            get { return "id (id of the selected customer)"; }
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
