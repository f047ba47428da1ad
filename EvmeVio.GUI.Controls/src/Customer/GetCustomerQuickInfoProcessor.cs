/*
 * Answers the HTTP command getCustomerQuickInfo with an XML summary of one customer, taking the
 * customer id from the first space-separated token. A datalayer session is opened for the lookup
 * and closed in the finally block. The customer fields are written by
 * GetCustomerFileProcessor.WriteCustomerData, and two root attributes carry the current user's
 * edit and document rights.
 */
using System;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Tools.WebServer;
using System.Xml;
using System.IO;

namespace EvmeVio.GUI.Controls.Customer
{
	public class GetCustomerQuickInfoProcessor : IHTTPCommandProcessor
	{
		#region Implementation of IHTTPCommandProcessor

		/// <summary>
		/// Processes the command.
		/// </summary>
		/// <param name="con">The connection to the web client.</param>
		/// <param name="parameters"> </param>
		public void ProcessCommand(WebConnection con, string parameters)
		{
			string[] cmd = parameters.Split(' ');
			// -1 marks that no session was opened, so the finally block only closes a session that
			// exists.
			int sessionId = -1;

			try
			{
				sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
				EvmeVio.Application.DataObjects.Customer customer = EvmeVio.Application.DataObjects.Customer.GetCustomerById(sessionId, cmd[0]);

				// The header is written only after the lookup succeeds, so a failed lookup is
				// logged and nothing is sent.
				System.IO.StreamWriter writer = HttpServer.CreateWriter(con);

				writer.WriteLine("HTTP/1.1 200 OK");
				writer.WriteLine("Content-type: text/xml");
				writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
				writer.WriteLine();
				writer.Flush();

				XmlWriter xmlWriter = new XmlTextWriter(writer);
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CustomerQuickInfo.xslt\"");
				xmlWriter.WriteStartElement("customerFile");
				// bool.ToString gives "True" or "False", and ToLower turns it into "true" or
				// "false".
				xmlWriter.WriteAttributeString("canEdit", UserRights.Current.CanEditCustomers.ToString().ToLower());
				xmlWriter.WriteAttributeString("canSeeDocs", UserRights.Current.CanSeeCustomerDocs.ToString().ToLower());

				GetCustomerFileProcessor.WriteCustomerData(customer, xmlWriter);

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();

				writer.Flush();
			}
			catch (IOException)
			{
				// No connection is established, just return
				return;
			}
			catch (Exception ex)
			{
				// Any other failure is logged. If it happens partway through writing, the client
				// may get a truncated document.
				Logger.Error(ex);
			}
			finally
			{
				// This also runs after the IOException return, so the session is closed on every
				// path that opened one.
				if (sessionId != -1)
				{
					EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
				}
			}
		}

		private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof(GetCustomerQuickInfoProcessor));

		public string Command
		{
			get
			{
				return "getCustomerQuickInfo";
			}
		}

		public string ParameterDescription
		{
			get
			{
				return "CustomerId";
			}
		}

		#endregion

		#region Implementation of IDisposable

		/// <summary>
		/// Führt anwendungsspezifische Aufgaben im Zusammenhang mit
		/// der Freigabe, der Zurückgabe oder dem Zurücksetzen von nicht verwalteten Ressourcen aus.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
