/*
 * Answers the HTTP command getCustomerProfileData with an XML document for one customer category,
 * which points to a stylesheet the client uses to render it. ProcessCommand writes a fixed 200
 * header, then the XML, taking the category id from the parameter string through GetRenderParams.
 * If no id is found, the root element is sent empty. Yes/no flags go out as localized words and
 * time-span types as localized unit names, so the values are display text and not meant to be
 * parsed back.
 */
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Localization;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Customer
{
	public class GetCustomerProfileProcessor : IHTTPCommandProcessor
	{
		public string Command
		{
			get
			{
				return "getCustomerProfileData";
			}
		}

		public string ParameterDescription
		{
			get
			{
				return "id (id of the selected profile)";
			}
		}

		#region Implementation of IHTTPCommandProcessor

		/// <summary>
		/// Processes the command.
		/// </summary>
		/// <param name="con">The connection to the web client.</param>
		/// <param name="parameters"> </param>
		public void ProcessCommand(WebConnection con, string parameters)
		{
			// The header and the XML share this writer. The header is flushed before the XML
			// writer is created, so it always comes first on the wire.
			System.IO.StreamWriter writer = HttpServer.CreateWriter(con);

			string[] renderParams = GetRenderParams(parameters);

			WriteHttpHeader(writer);

			XmlWriter xmlWriter = new XmlTextWriter(writer);
			xmlWriter.WriteStartDocument();
			xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CustomerProfileData.xslt\"");

			xmlWriter.WriteStartElement("customerProfileData");

			// With no id the customerProfileData root stays empty, but the document is still
			// well-formed.
			if (renderParams.Length > 0 && !string.IsNullOrEmpty(renderParams[0]))
			{
				WriteTeamMemberData(EvmeVioApplication.Instance.CRM.GetCustomerCategory(renderParams[0]), xmlWriter);
			}

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();

			writer.Flush();
		}

		/// <summary>
		/// Takes the first space-separated token, cuts it at the first '#', and splits it on
		/// commas. For example, "12,3#tab x" gives ["12","3"].
		/// </summary>
		private static string[] GetRenderParams(string parameters)
		{
			string[] commandParts = parameters.Split(' ');
			int endIdx = commandParts[0].IndexOf("#", System.StringComparison.Ordinal);
			// A '#' at index 0 gives endIdx 0, so the token is kept whole rather than cut to an
			// empty string.
			string trimcommandPart = endIdx > 0 ? commandParts[0].Substring(0, endIdx) : commandParts[0];

			// A single token with nothing after a space returns no ids: "12" yields an empty
			// array, while "12 x" yields ["12"].
			if (commandParts.Length > 1)
			{
				return trimcommandPart.Split(",".ToCharArray());
			}

			return new string[0];
		}

		private static void WriteHttpHeader(System.IO.StreamWriter writer)
		{
			writer.WriteLine("HTTP/1.1 200 OK");
			writer.WriteLine("Content-type: text/xml");
			writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
			writer.WriteLine();
			writer.Flush();
		}

		private static void WriteTeamMemberData(Application.CustomerRelationManagement.CustomerCategory customerCategory, XmlWriter writer)
		{
			// The default template is matched by id. If no activation template matches, "-" is
			// written in place of its name.
			var template = EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.FirstOrDefault(t => t.Id == customerCategory.DefaultTemplate);

			writer.WriteStartElement("customerCategory");
			writer.WriteAttributeString("id", customerCategory.CategoryId);
			writer.WriteElementString("name", customerCategory.DisplayName);
			// An empty or missing description is written as "-" so the rendered cell is never
			// blank.
			writer.WriteElementString("description", string.IsNullOrEmpty(customerCategory.Description) ? "-" : customerCategory.Description);
			writer.WriteElementString("isExplicit", customerCategory.Explicit ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteElementString("defaultTemplate", template == null ? "-" : template.DisplayName);
			writer.WriteElementString("showFirstCheck", customerCategory.ShowFirstCheck ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteElementString("showReChecks", customerCategory.ShowReChecks ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteElementString("reCheckTimeSpanType", GetTimeSpanTypeTranslation(customerCategory.ReCheckTimeSpanType));
			writer.WriteElementString("timeSpanUntilNextReCheck", customerCategory.TimeSpanUntilNextReCheck.ToString());
			writer.WriteElementString("showFirstWorkout", customerCategory.ShowFirstWorkout ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteElementString("showWorkouts", customerCategory.ShowWorkouts ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteElementString("workoutTimeSpanType", GetTimeSpanTypeTranslation(customerCategory.WorkoutTimeSpanType));
			writer.WriteElementString("timeSpanUntilNextWorkout", customerCategory.TimeSpanUntilNextWorkout.ToString());
			writer.WriteElementString("showBirthdays", customerCategory.ShowBirthdays ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteElementString("showTrainingFeedbackExercises", customerCategory.ShowTrainingFeedbackReminder ? EvmeVio.Localization.Common.Yes : EvmeVio.Localization.Common.No);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Maps the stored unit code to a localized name: 0 gives the months string, 1 gives the
		/// weeks string, and any other value gives "-".
		/// </summary>
		private static string GetTimeSpanTypeTranslation(int type)
		{
			switch (type)
			{
				case 0:
					return
						GlobalizationManager.Instance.GetString("controls",
							Application.Globalization.DictionaryType.UI, "customerProfileEditor.months");
				case 1:
					return
						GlobalizationManager.Instance.GetString("controls",
							Application.Globalization.DictionaryType.UI, "customerProfileEditor.weeks");
				default:
					return "-";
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
