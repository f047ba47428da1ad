/*
 * Answers the showReminderItemEntries web command with an XML list of one reminder item's journal
 * entries. The first space-separated parameter is split on commas: its first part is the item id,
 * and a third part, if present, is parsed as a boolean extended flag that defaults to false. The
 * handler opens a database session and writes an HTTP 200 header with a text/xml content type. It
 * then writes the document with an XSLT stylesheet instruction. Errors are logged, and an opened
 * session is closed in every case.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Globalization;
using log4net;

namespace EvmeVio.Application.Reminder
{
	public class ShowReminderItemEntriesCommandProcessor : IHTTPCommandProcessor
	{
        private static ILog Logger = LogManager.GetLogger(typeof(ShowReminderItemEntriesCommandProcessor));

        #region IHTTPCommandProcessor Members

		public string Command
		{
			get { return "showReminderItemEntries"; }
		}

		public string ParameterDescription
		{
			get { return String.Empty; }
		}

		public void ProcessCommand(WebConnection con, string parameters)
		{
			var parms = parameters.Split(' ');
			if (parms.Length == 0) return;
			var param = parms[0].Split(",".ToCharArray());
			if (param.Length == 0) return;
			// Stays zero when OpenSession fails, so the finally block calls CloseSession only for
			// a session that was obtained.
			var session = 0;
			try
			{
				session = EvmeVioApplication.Instance.Datalayer.OpenSession();
				var items = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(ReminderItemJournalEntry), "ReminderItemId='" + param[0].Replace("'", "''") + "'", "Created", false);
				var sw = HttpServer.CreateWriter(con);
				sw.WriteLine("HTTP/1.1 200 OK");
				sw.WriteLine("Content-type: text/xml");
				sw.WriteLine();
				// The header is flushed before the XML writer starts writing to the same stream.
				sw.Flush();
				XmlWriter w = new XmlTextWriter(sw);
				w.WriteStartDocument();
				w.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:ReminderItemEntries.xslt\"");
				bool isExtended;
				if (param.Length > 2)
				{
					if (!Boolean.TryParse(param[2], out isExtended)) isExtended = false;
				}
				else
				{
					isExtended = false;
				}
				WriteItems(w, items, isExtended);
				w.WriteEndDocument();
				sw.Flush();
			}
			catch (Exception e)
			{
			    Logger.Error(e);
			}
			finally
			{
				if (session != 0)
				{
					EvmeVioApplication.Instance.Datalayer.CloseSession(session);
				}
			}
		}

		private void WriteItems(XmlWriter xw, IEnumerable<AbstractDataObject> items, bool isExtended)
		{
			xw.WriteStartElement("items");
			// The name attribute comes from the first entry's customer name only; with no entries,
			// the items element has no name.
			var name = items.FirstOrDefault() as ReminderItemJournalEntry;
			if (name != null) xw.WriteAttributeString("name", name.CustomerName);

				foreach (ReminderItemJournalEntry entry in items)
				{
					WriteItem(xw, entry);
				}
			xw.WriteEndElement();
		}

		private void WriteItem(XmlWriter xw, ReminderItemJournalEntry item)
		{
			xw.WriteStartElement("item");
			xw.WriteAttributeString("status", item.Status.ToString());
			// The date is the entry's creation time in the localized short date format, and the
			// entry text becomes the element's content.
			xw.WriteAttributeString("date", item.Created.ToString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "common.shortdateformat")));
			xw.WriteAttributeString("created_by", item.CreatedBy);
			xw.WriteString(item.Text);
			xw.WriteEndElement();
		}

		#endregion

        public void Dispose()
        {
        }
    }
}
