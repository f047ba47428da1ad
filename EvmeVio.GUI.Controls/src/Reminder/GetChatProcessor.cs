/*
 * Answers the "getChat" web command with an XML journal of one customer's chat messages and
 * appointment requests, styled by a Chat.xslt stylesheet. ProcessCommand trims the raw parameter
 * string and reads the customerId from it. It then loads both record kinds in one database session
 * and wraps each record in a MessageJournalEntry with its own sort date. WriteDocument writes the
 * HTTP header, then a single date-ordered list in which each entry is marked as a chat or an
 * appointment request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using log4net;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Reminder {
	public class GetChatProcessor : IHTTPCommandProcessor, IDisposable {
		#region private fields and properties

		private static readonly ILog Logger = LogManager.GetLogger(typeof (GetChatProcessor));

		#endregion

		#region public Methods and Properties

		public string Command
		{
			get { return "getChat"; }
		}

		public string ParameterDescription
		{
			get { return "id (id of the selected customer)"; }

		}

		public void ProcessCommand(WebConnection con, string parameters)
		{
			var writer = HttpServer.CreateWriter(con);

			// Everything from the first comma, and then from the first space, is cut away, so
			// "customerId=42 HTTP/1.1" becomes "customerId=42".
			if(parameters.Contains(","))
			{
				parameters = parameters.Substring(0, parameters.IndexOf(','));
			}

			if(parameters.Contains(" "))
			{
				// HTTP header contains 'HTTP/1.1', we don't need that
				parameters = parameters.Substring(0, parameters.IndexOf(' '));
			}

			try
			{
				var customerId = GetParameterValue ("customerId", parameters);

				var messageJournal = new List<MessageJournalEntry>();
				
				// Both queries finish inside the session, because AddRange enumerates each
				// sequence before the session is disposed.
				using (var session = new DatabaseSession())
				{
					// Chat messages are added before appointment requests, so on equal sort dates
					// the stable OrderBy in WriteDocument lists the chat first.
					messageJournal.AddRange(ChatMessage.GetMessages(customerId, session.SessionId).Select(m => new MessageJournalEntry { SortDate = m.ServerTimestamp, Data = m }));
					messageJournal.AddRange(AppointmentRequest.GetRequests(customerId, session.SessionId).Select(m => new MessageJournalEntry { SortDate = m.Created, Data = m }));
				}

				WriteDocument(writer, messageJournal, customerId);
			}
			catch (Exception e)
			{
				Logger.Error(e);
				// The exception is logged and rethrown unchanged, so the caller still sees the
				// failure.
				throw;
			}
		}

		private void WriteDocument(StreamWriter writer, IEnumerable<MessageJournalEntry> messageJournal, string customerId)
		{
			// The header is written and flushed to the raw stream before the XML writer wraps it,
			// so the XML body follows the blank header line.
			WriteHttpHeader(writer);
			var xmlWriter = new System.Xml.XmlTextWriter(writer){Formatting = System.Xml.Formatting.Indented};

			xmlWriter.WriteStartDocument();
			xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:Chat.xslt\"");

			xmlWriter.WriteStartElement("chatJournal");
			xmlWriter.WriteAttributeString("localMessageColor", ColorTranslator.ToHtml(EvmeVioStyle.EvmeVio_reha_100));
			xmlWriter.WriteAttributeString("externalMessageColor", ColorTranslator.ToHtml(EvmeVioStyle.MainProductColor));

			foreach(var entry in messageJournal.OrderBy(m => m.SortDate))
			{
				xmlWriter.WriteStartElement("entry");

				var chatMessage = entry.Data as ChatMessage;
				if(chatMessage != null)
				{
					xmlWriter.WriteAttributeString("type", "chat");
					xmlWriter.WriteAttributeString("from", chatMessage.SenderName);
					xmlWriter.WriteAttributeString("date", chatMessage.ServerTimestamp.ToString("g"));
					// Booleans are written lowercase ("true"/"false") rather than .NET's
					// "True"/"False".
					xmlWriter.WriteAttributeString("isReceivedMessage", chatMessage.IsReceivedMessage.ToString().ToLower());

					if(!String.IsNullOrEmpty(chatMessage.Image))
					{
						xmlWriter.WriteAttributeString("image", chatMessage.Image);
					}

					// Only received messages carry the customerId attribute.
					if (chatMessage.IsReceivedMessage)
					{
						xmlWriter.WriteAttributeString("customerId", customerId);
					}

					WriteMessage(xmlWriter, chatMessage.Text);
				}else
				{
					var requestMessage = entry.Data as AppointmentRequest;
					if(requestMessage != null)
					{
						xmlWriter.WriteAttributeString("type", "appointmentRequest");
						// A request is shown with its Begin date but sorted by its Created date,
						// so its position can differ from its displayed date.
						xmlWriter.WriteAttributeString("date", requestMessage.Begin.ToString("g"));
						var rs = requestMessage.RequestStatus;
						xmlWriter.WriteAttributeString("status", rs.ToString());

						var category = EvmeVioApplication.Instance.CalendarManager.GetCategory(requestMessage.CategoryId);
						// If no calendar category matches the request's CategoryId, the attribute
						// is written as an empty string.
						xmlWriter.WriteAttributeString("appointmentType", category != null ? category.Title : String.Empty);
					}
				}
				xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();
			writer.Flush();
		}

		/// <summary>
		/// Each Environment.NewLine-separated part of the text becomes its own "line" element. Null
		/// or empty text writes no lines, and empty parts between consecutive newlines still
		/// produce empty elements.
		/// </summary>
		private void WriteMessage(System.Xml.XmlWriter writer, string text)
		{
			if(String.IsNullOrEmpty(text))
			{
				return;
			}

			var chatLines = text.Split(new[]{ Environment.NewLine }, StringSplitOptions.None);

			foreach(var chatLine in chatLines)
			{
				writer.WriteStartElement("line");
				writer.WriteString(chatLine);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Returns the text from after "name=" up to the next "&amp;" or the end. For
		/// "customerId=42&amp;x=1", start = 0 + 10 + 1 = 11 and end = 13, which gives "42". A
		/// missing name gives an empty string.
		/// </summary>
		private string GetParameterValue(string parameter, string parameters)
		{

			if(parameters.Contains(parameter))
			{
				int start = parameters.IndexOf(parameter + "=") + parameter.Length + 1;
				int end = parameters.IndexOf("&", start);

				if(end < 0)
				{
					end = parameters.Length;
				}

				int length = end - start;
				return parameters.Substring(start, length);
			}

			return string.Empty;

		}

		private static void WriteHttpHeader(StreamWriter writer)
		{
			writer.WriteLine("HTTP/1.1 200 OK");
			writer.WriteLine("Content-type: text/xml");
			writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
			writer.WriteLine();
			writer.Flush();
            }

		/// <summary>
		/// There is nothing to release, so Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion

		#region Nested Classes

		/// <summary>
		/// Pairs a sort date with either a ChatMessage or an AppointmentRequest, so both kinds can
		/// be ordered in one list.
		/// </summary>
		private class MessageJournalEntry
		{
			public DateTime SortDate;
			public Object Data;
		}

		#endregion
	}
}
