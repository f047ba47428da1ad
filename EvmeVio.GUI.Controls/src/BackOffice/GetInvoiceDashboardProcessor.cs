/*
 * Serves the "getInvoiceDashboard" command within one DatabaseSession. It writes a raw HTTP 200
 * header and an XML document styled by InvoiceDashboard.xslt. The invoiceData root gets billable
 * and period attributes, a sales chart image attribute with a per-month sales list, and a list of
 * open invoices. All money and month names use one culture: the default invoice configuration's
 * locale, or the application's localization culture when that configuration or its locale is null.
 * The three writer calls must stay in this order, because invoiceData's attributes have to be
 * written before its first child element starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EvmeVio.Application.Database;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Tools.WebServer.Commands;
using EvmeVio.GUI.Style.Charts;
using log4net;

namespace EvmeVio.GUI.Controls.BackOffice
{
    public class GetInvoiceDashboardProcessor : IHTTPCommandProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (GetInvoiceDashboardProcessor));

        #region IDisposable Member

        public void Dispose()
        {

        }

        #endregion

        public string Command
        {
            get { return "getInvoiceDashboard"; }
        }

        public string ParameterDescription
        {
            get { return String.Empty; }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            StreamWriter outputStream = HttpServer.CreateWriter(con);
            using (var session = new DatabaseSession())
            {
                try
                {
                    InvoiceService service = new InvoiceService();
                    // GetCultureInfo throws for an unknown name; since this runs before the header
                    // is written, such a failure is only logged and nothing is sent.
                    CultureInfo culture = CultureInfo.GetCultureInfo(service.GetDefaultInvoiceConfiguration(session.SessionId)?.DefaultLocale ?? EvmeVio.Localization.Common.Culture.Name);
                    outputStream.WriteLine("HTTP/1.1 200 OK");
                    outputStream.WriteLine("Content-type: text/xml");
                    outputStream.WriteLine("Cache-Control: max-age=1,must-revalidate");
                    outputStream.WriteLine();
                    outputStream.Flush();

                    XmlWriter writer = new XmlTextWriter(outputStream);

                    writer.WriteStartDocument();
                    writer.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:InvoiceDashboard.xslt\"");
                    writer.WriteStartElement("invoiceData");

                    WriteInvoiceData(session.SessionId, service, writer, culture);

                    WriteSalesData(session.SessionId, service, writer, culture);

                    WriteOpenInvoices(session.SessionId, service, writer, culture);

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                
                    outputStream.Flush();
                }
                catch (Exception ex)
                {
                    // Only logged; if the failure comes after the header, the client receives
                    // partial XML.
                    Logger.Error(ex);
                }
            }
        }

        private void WriteSalesData(int sessionSessionId, InvoiceService service, XmlWriter xw, CultureInfo culture)
        {
            List<MCReceipt> receipts = service.GetSalesData(sessionSessionId).ToList();
            // Sorting by PaymentDay is required, because the grouping below starts a new group
            // whenever the month changes, so unsorted receipts would split one month into several
            // groups.
            receipts.Sort(delegate(MCReceipt a, MCReceipt b)
                              {
                                  return a.PaymentDay.CompareTo(b.PaymentDay);
                              });
            // The chart is rendered from the sorted list and registered with
            // GetTemporaryImageProcessor; the returned string becomes invoiceData's image
            // attribute.
            String img = GetTemporaryImageProcessor.AddImage(ChartRenderer.RenderSalesDataChart(receipts, culture), true);
            xw.WriteAttributeString("image", img);

            //Ermittle Liste der verkauften Leistungen pro Monat
            Dictionary<String, SalesInfo> sales = new Dictionary<string, SalesInfo>();
            // A currentMonth of 0 means no group is open yet, since real months run from 1 to 12;
            // both flush checks rely on this.
            int currentMonth = 0;
            int currentYear = 0;
            SalesInfo info = new SalesInfo();
            receipts.ForEach(delegate(MCReceipt receipt)
                                 {
                                     // Example: receipts on the 3rd and 20th of January and the
                                     // 5th of February form one January group with both amounts.
                                     // That group is added under the key "1 / <year>" when the
                                     // February receipt arrives, and the February group is added
                                     // after the loop.
                                     if (receipt.PaymentDay.Month != currentMonth)
                                     {   
                                         if (currentMonth > 0)
                                         {
                                             // The "Y" format gives the culture's year-month
                                             // pattern, such as the month name followed by the
                                             // year.
                                             info.Month = new DateTime(currentYear, currentMonth, 1).ToString("Y", culture);
                                             sales.Add(currentMonth +" / " + currentYear, info);
                                         }
                                         currentMonth = receipt.PaymentDay.Month;
                                         currentYear = receipt.PaymentDay.Year;
                                         info = new SalesInfo();
                                     }                                     
                                     info.Gross += receipt.Amount;
                                     info.Tax += receipt.Tax;
                                     // Net is derived per receipt as Amount minus Tax; for
                                     // example, 119 gross with 19 tax adds 100 to net.
                                     info.Net += (receipt.Amount - receipt.Tax);
                                 });
            // The last open group is never closed inside the loop, so it is added here. With no
            // receipts currentMonth stays 0, and the sales element is written empty.
            if (currentMonth > 0)
            {
                info.Month = new DateTime(currentYear, currentMonth, 1).ToString("Y", culture);
                sales.Add(currentMonth + " / " + currentYear, info);
            }
            



            xw.WriteStartElement("sales");
            // Months are written in dictionary enumeration order, with every amount in the chosen
            // culture's "C" currency format.
            foreach (string key in sales.Keys)
            {
                SalesInfo y = sales[key];
                xw.WriteStartElement("month");
                xw.WriteAttributeString("name", y.Month);
                xw.WriteAttributeString("gross", y.Gross.ToString("C", culture));
                xw.WriteAttributeString("net", y.Net.ToString("C", culture));
                xw.WriteAttributeString("tax", y.Tax.ToString("C", culture));
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
                                
           
        }

        private void WriteInvoiceData(int sessionSessionId, InvoiceService service, XmlWriter xw, CultureInfo culture)
        {
            double net = service.GetBillableNet(sessionSessionId);
            xw.WriteAttributeString("billable", net.ToString("C", culture));
            DateTime start, end;
            // The period starts on the first day of the month after this month one year ago.
            // Example: any day in March gives the 1st of April of the previous year, shown as
            // year-month text.
            DateTime date = DateTime.Now.Date.AddYears(-1);
            end = date.AddMonths(1);
            start = new DateTime(end.Year, end.Month, 1);
            xw.WriteAttributeString("period", start.ToString("Y", culture));
            
        }
        private void WriteOpenInvoices(int sessionSessionId, InvoiceService service, XmlWriter xw, CultureInfo culture)
        {
            List<MCInvoice> invoices = service.GetOpenInvoices(sessionSessionId).ToList();
            // Total OpenAmount over all open invoices; it is zero when the list is empty.
            double value = invoices.Sum(delegate(MCInvoice invoice)
                                            {
                                                return invoice.OpenAmount;
                                            });

            xw.WriteStartElement("openInvoices");
            xw.WriteAttributeString("sumOpenAmount", value.ToString("C", culture));
            foreach (MCInvoice invoice in invoices)
            {
                xw.WriteStartElement("invoice");
                xw.WriteAttributeString("id", invoice.DomainId);
                xw.WriteAttributeString("openAmount", invoice.OpenAmount.ToString("C", culture));
                // ToShortDateString follows the current thread culture, not the culture chosen for
                // this response.
                xw.WriteAttributeString("invoiceDate", invoice.InvoiceDate.ToShortDateString());
                xw.WriteAttributeString("recipient", invoice.RecipientName);
                xw.WriteAttributeString("invoiceNo", invoice.InvoiceNo);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        

        }
        /// <summary>
        /// Running gross, tax and net totals for one month, plus its display name.
        /// </summary>
        class SalesInfo
        {
            internal double Tax;
            internal double Net;
            internal double Gross;
            internal String Month;
        }
    }
}
