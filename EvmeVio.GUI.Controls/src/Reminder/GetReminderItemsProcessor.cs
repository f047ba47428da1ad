using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls.Customer;
using System.Drawing;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Configuration;
using System.Globalization;

namespace EvmeVio.GUI.Controls.Reminder
{
    /// <summary>
    ///     Zieht aus dem Übergabeparameter die Kundenid und liefert die Erinnerungseinträge
    ///     des Kunden als XML Objekt.
    /// </summary>
    /// 
    public class GetReminderItemsProcessor : IHTTPCommandProcessor, IDisposable
    {
        #region IHTTPCommandProcessor Members

        /// <summary>
        ///     1. Zieht aus den Parametern die Kundenid und übergibt diese an Kunden Objekt.
        ///     2. Ruft ReminderItems vom Server ab.
        ///     3. Übergabe an den XML Generator.
        ///     4. Rückgabe des XML an den Aufrufer (Browser).
        /// </summary>
        /// <param name="con">
        ///     Kommunikationsstrom.
        /// </param>
        /// <param name="parameters">
        ///     Kundenidnr / Parameter für Customer.getById
        /// </param>
        public void ProcessCommand(
            WebConnection con,
            string parameters)
        {
            // Parameter splitten.
            string[] splittedParameters = parameters.Split(' ');

            // Split never returns an empty array, so this holds even for an empty parameter
            // string; a missing login part is caught by the next check.
            if (splittedParameters.Length > 0)
            {
                // Parameter nach Kunden ID und Login ID splitten.
                string[] kunden = splittedParameters[0].Split(",".ToCharArray());

                // The parameter must be "customerId,loginId"; with no comma nothing at all is
                // written to the connection, not even a status line.
                if (kunden.Length > 1)
                {
                    // Kunden ID.
                    string idCustomer = kunden[0];


                    // Login ID.
                    string idLogin = kunden[1];

                    // -1 marks "no session opened", so the finally block closes a session only if
                    // OpenSession returned.
                    int session = -1;
                    try
                    {
                        // Session holen, um DB Abfragen zu ermöglichen.
                        session = EvmeVioApplication.Instance.Datalayer.OpenSession();


                        // Kunden holen.
                        EvmeVio.Application.DataObjects.Customer cust = Application.DataObjects.Customer.GetCustomerById(
                            session,
                            idCustomer);


                        // Liste für Web holen.
                        List<IJournaledReminderItem> recert = new List<IJournaledReminderItem>(EvmeVioApplication.Instance.Reminder.GetCachedReminderItems(cust));


                        // Akutelle Items sortieren.
                        ReminderItemHelper.SortReminderItemsList(recert);

                        // Message Erzeugung einleiten.
                        StreamWriter sw = HttpServer.CreateWriter(con);
                        // The status line and headers are written and flushed before the customer
                        // check, so an unknown customer yields a 200 with an empty XML body.
                        sw.WriteLine("HTTP/1.1 200 OK");
                        sw.WriteLine("Content-type: text/xml");
                        sw.WriteLine();
                        sw.Flush();

                        // Wenn der Kunde nicht gefunden wurde, brich hier ab.
                        if (cust == null)
                        {
                            // Returning here still runs the finally block, so the session is
                            // closed.
                            return;
                        }

                        // XmlWriter anbinden.
                        XmlWriter xw = new XmlTextWriter(sw);

                        // Startelement schreiben.
                        xw.WriteStartDocument();

                        // Verweis auf die XSLT Datei einfügen.
                        xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:ReminderItems.xslt\"");
                        // Root element; the XSLT referenced above is applied to this structure in
                        // the browser.
                        xw.WriteStartElement("reminder");

                        // Kundendaten schreiben.
                        GetCustomerFileProcessor.WriteCustomerData(cust, xw);


                        // The login id is passed on as the "selectedItem" attribute of the items
                        // element.
                        WriteItems(session, xw, recert, idLogin);

                        xw.WriteEndElement();


                        // Element schließen.
                        xw.WriteEndDocument();
                        // The XmlWriter writes through sw, so this flush pushes the finished
                        // document to the connection.
                        sw.Flush();
                    }
                    finally
                    {
                        // Session schließen.
                        if (session != -1)
                        {
                            // Runs on every exit path, including exceptions from the lookup or the
                            // XML writing.
                            EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Zeichenkette: "getReminderItems".
        /// </summary>
        public string Command
        {
            get { return "getReminderItems"; }
        }

        /// <summary>
        ///     Erläuterung " id (id of the logged in user)".
        /// </summary>
        public string ParameterDescription
        {
            get { return "id (id of the logged in user)"; }
        }

        #endregion

        private static void WriteItems(int session, XmlWriter xw, IEnumerable<IJournaledReminderItem> items, string selectedItem)
        {
            xw.WriteStartElement("items");
            // Lower-cased so the stylesheet sees "true" or "false" rather than "True" or "False".
            xw.WriteAttributeString("debug", EvmeVioApplication.Instance.Configuration.CommonConfig.Debug.ToString(CultureInfo.CurrentCulture).ToLower());

            Color c = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
            // Converts the color to an HTML string, e.g. "#RRGGBB" or a known color name, for use
            // as a style value.
            string color = System.Drawing.ColorTranslator.ToHtml(c);
            xw.WriteAttributeString("styleColor", color);
            xw.WriteAttributeString("selectedItem", selectedItem);
            // Items are written in the order left by SortReminderItemsList.
            foreach (IJournaledReminderItem iri in items)
            {
                WriteItem(session, xw, iri);
            }
            xw.WriteEndElement();
        }

        private static void WriteItem(int session, XmlWriter xw, IJournaledReminderItem item)
        {
            xw.WriteStartElement("item");

            item.ToXml(xw);
            xw.WriteStartElement("entries");
            // Each item reads its journal entries with the request's session, so this must run
            // before the finally block closes it.
            foreach (ReminderItemJournalEntry rije in item.GetEntries(session))
            {
                rije.ToXml(xw);
            }
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
