/*
 * Answers the GetCRMAddons HTTP command with an XML list of one customer's add-on bookings, styled
 * by CRMAddons.xslt. ProcessCommand parses the id like the location processor: it takes the first
 * space-separated token, cuts it at '#' and splits it on commas. It then resolves the customer,
 * writes a 200 text/xml header and emits one addon element per booking via WriteAddonData.
 * Exceptions are logged and not rethrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls.Customer;
using HttpServer = EvmeVio.Application.Tools.WebServer.HttpServer;
using CRMAddon = EvmeVio.Application.CustomerRelationManagement.CRMAddon;

namespace EvmeVio.GUI.Controls.Customer.Addons
{
    using log4net;

    /// <summary>
    ///     Implements a webserver processor for fetching the customers addons
    /// </summary>
    public class GetCRMAddonsProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// Shared logger for exceptions caught in ProcessCommand.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetCRMAddonsProcessor));
        #region IHTTPCommandProcessor Members

        public string Command
        {
            get { return "GetCRMAddons"; }
        }

        public string ParameterDescription
        {
            get { return "CustomerId"; }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            string[] p = parameters.Split(' ');

            // A '#' after the first character cuts the token; "42#x y" yields "42".
            int hashIndex = p[0].IndexOf("#", StringComparison.Ordinal);
            string parameterString = hashIndex > 0 ? p[0].Substring(0, hashIndex) : p[0];

            StreamWriter sw = HttpServer.CreateWriter(con);

            // The comma list is read only when the parameters contained a space after the first
            // token.
            var param = p.Length > 1 ? parameterString.Split(",".ToCharArray()) : new string[0];

            try
            {
                // The customer last selected in the UI is reused when its internal id equals the
                // requested one; otherwise it is loaded by id.
                Application.DataObjects.Customer currentCustomer = Application.Broker.ModuleBroker.Instance.LastSelectedCustomer;
                Application.DataObjects.Customer customer = currentCustomer != null && currentCustomer.Internal.InternalId == param[0]
                                                    ? currentCustomer
                                                    : Application.DataObjects.Customer.GetCustomerById(param[0]);

                // The header is sent before GetAddons runs, so a null result leaves a header with
                // an empty body.
                sw.WriteLine("HTTP/1.1 200 OK");
                sw.WriteLine("Content-type: text/xml");
                sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
                sw.WriteLine();
                sw.Flush();

                CRMAddon[] addons = CRMAddon.GetAddons(customer);

                if (addons != null)
                {
                    XmlWriter xw = new XmlTextWriter(sw);

                    xw.WriteStartDocument();

                    xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CRMAddons.xslt\"");

                    xw.WriteStartElement("addons");

                    // Addons are written in the order GetAddons returned them.
                    for (int i = 0; i < addons.Length; i++)
                    {
                        WriteAddonData(addons[i], xw);
                    }

                    xw.WriteEndElement();
                    xw.WriteEndDocument();

                    sw.Flush();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private static void WriteAddonData(CRMAddon addon, XmlWriter xw)
        {
            xw.WriteStartElement("addon");

            xw.WriteAttributeString("id", addon.BookingId);
            xw.WriteAttributeString("name", addon.Name);
            // InvariantCulture keeps the counts as plain digits regardless of the UI culture.
            xw.WriteAttributeString("units", addon.UnitCount.ToString(System.Globalization.CultureInfo.InvariantCulture));
            xw.WriteAttributeString("unitsRemaining", addon.UnitsRemaining.ToString(System.Globalization.CultureInfo.InvariantCulture));
            xw.WriteAttributeString("user", addon.User);
            // Date and time use the localized short patterns, joined as "date - time" followed by
            // the localized o'clock word.
            xw.WriteAttributeString("bookingDate", addon.BookingDate.ToString(Localization.LocalizationProperties.LocalizedShortDatePattern) + " - "
                + addon.BookingDate.ToString(Localization.LocalizationProperties.LocalizedShortTimePattern) + " " + Localization.Common.OClock);

            // The book action appears only while units remain. Example: BookingId "B7" gives
            // "action:book:B7". The storno action below is always written.
            if (addon.UnitsRemaining > 0)
            {
                xw.WriteElementString("editAction", "action:book:" + addon.BookingId);
            }

            xw.WriteElementString("stornoAction", "action:storno:" + addon.BookingId);

            xw.WriteStartElement("details");

            // One detail element per entry in Details, each with its own booking time, formatted
            // like the addon date, and its own user.
            foreach (CRMAddonBookingDetail det in addon.Details)
            {
                xw.WriteStartElement("detail");
                xw.WriteAttributeString("bookingDate", det.BookingTime.ToString(Localization.LocalizationProperties.LocalizedShortDatePattern) + " - "
                    + det.BookingTime.ToString(Localization.LocalizationProperties.LocalizedShortTimePattern) + " " + Localization.Common.OClock);
                xw.WriteAttributeString("user", det.User);
                xw.WriteEndElement();
            }
            
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing to release; required by the processor interface.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
