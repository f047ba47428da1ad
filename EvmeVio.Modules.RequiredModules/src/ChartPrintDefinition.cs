/*
 * Builds the ChartData node for a customer's printout and, when every check passes, renders one
 * line chart of statistics curves into the shared image dictionary. CreatePrintNode returns early
 * with print="false" on the first failed check. Otherwise it calls RenderChart, which sets up a
 * renderer service and runs CreateCurve once per configured curve inside one database session. The
 * chartImage attribute holds the key under which the picture is stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.RequiredModules.Trainingsziele;

namespace EvmeVio.Modules.RequiredModules
{
	public class ChartPrintDefinition : AbstractPrintDefinition
	{
		protected override string GetFilename()
		{
			return "Charts";
		}
	
		public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
		{
			var chartData = doc.CreateElement("ChartData");

			// Charts print only when the print option is on and the current check is a first
			// check; otherwise the node is still returned, marked print="false".
			if (!EvmeVioApplication.Instance.Printing.PrintSelectedParameterCharts || ModuleBroker.Instance.CurrentCheck.CheckType != Check.CHECKTYPE_FIRSTCHECK)
			{
				chartData.SetAttribute("print", "false");
				return chartData;
			}

			var service = (TrainingszielService)ModuleBroker.Instance.GetModuleService("Trainingsziele.trainingsziele");
			TrainingszielDaten ziele = service(customerId);

			string chartConfiguration = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("TrainingGoalsChartsConfig");

			// A missing goal data object, an empty primary goal id or no saved chart configuration
			// all end here.
			if (string.IsNullOrEmpty(ziele?.PrimaryId) || string.IsNullOrEmpty(chartConfiguration))
			{
				chartData.SetAttribute("print", "false");
				return chartData;
			}

			TrainingGoalChartConfiguration graphConfig = TrainingGoalChartConfiguration.FromXml(chartConfiguration);

			if (graphConfig == null)
			{
				chartData.SetAttribute("print", "false");
				return chartData;
			}

			// SingleOrDefault throws if two charts share the primary goal id, so each goal may
			// have at most one chart entry.
			ChartsConfiguration config = graphConfig.Charts.SingleOrDefault(c => c.GoalId == ziele.PrimaryId);

			// A curve counts only when its provider id is neither empty nor "EMPTY"; a chart with
			// only unused slots prints nothing.
			if (config == null || !config.Curves.Any(c => !string.IsNullOrEmpty(c.StatisticsProviderId) && c.StatisticsProviderId != "EMPTY"))
			{
				chartData.SetAttribute("print", "false");
				return chartData;
			}

			chartData.SetAttribute("print", "true");

			var key = "chart.image";
			// The attribute is set before rendering; if rendering yields no image, print is
			// switched back to false but this attribute stays.
			chartData.SetAttribute("chartImage", key);

			Image image = RenderChart(customerId, images, config.Curves);

			if (image == null)
			{
				chartData.SetAttribute("print", "false");
				return chartData;
			}

			// Add throws if the dictionary already holds "chart.image".
			images.Add(key, image);

			return chartData;
		}

		private Image RenderChart(string customerId, Dictionary<string, Image> images, IEnumerable<ChartConfiguration> charts)
		{
			// The renderer comes from invoking the broker's registered delegate; a missing service
			// or a null result yields no image.
			object svc = ModuleBroker.Instance.GetModuleService("evmevio.chartrenderer")?.DynamicInvoke(null);

			if (svc == null)
			{
				return null;
			}

			IChartRenderer renderer = (IChartRenderer)svc;

			// The renderer is set up for a 2000 by 1000 pixel chart with a date x axis before any
			// curve is added.
			renderer.Border = false;
			renderer.ZoomFont = true;
			renderer.ZoomPen = true;
			renderer.ImageSize = new Size(2000, 1000);
			renderer.Dimensions = 7.5f;
			renderer.IsXAxisDateType = true;
			renderer.XAxisLabel = "Datum";

			using (var session = new DatabaseSession())
			{
				Customer customer = Customer.GetCustomerById(customerId, session.SessionId);

				int i = 0;
				// i counts every curve that passes this filter, including those whose provider
				// turns out null, so position follows configuration order: the second and fourth
				// curves get positions 1 and 3 and pass true to AddCurve.
				foreach (ChartConfiguration curve in charts.Where(c => !string.IsNullOrEmpty(c.StatisticsProviderId)))
				{
					CreateCurve(EvmeVioApplication.Instance.Statistics.GetProvider(curve.StatisticsProviderId), session, customer, renderer, ColorTranslator.FromHtml(curve.Color), i);
					i++;
				}
			}

			return renderer.CreateLineChartForPrint();
		}

		private static void CreateCurve(IReportProvider provider, DatabaseSession session, Customer customer, IChartRenderer renderer, Color color, int position)
		{
			// With a null provider the lists stay empty and nothing is added to the renderer.
			var times = new List<DateTime>();
			var values = new List<double>();
			if (provider != null)
			{
				//Teilnehmerdaten mit Zeitpunkt des Messwert holen
				var parameterList = provider.GetReport(session.SessionId, customer).ToList();

				//nach Datum sortieren
				parameterList.Sort((a, b) => a.DataTime.CompareTo(b.DataTime));

				//alle Zahlenparameter nehmen.
				foreach (IReportParameter entry in parameterList.Where(item => item.ParameterType == typeof(double) || item.ParameterType == typeof(float) || item.ParameterType == typeof(int)))
				{
					double value = Convert.ToDouble(entry.Parameter);
					values.Add(value);
					times.Add(entry.DataTime);
				}

				// The provider must also implement IStatisticsReportProvider, or this cast throws.
				renderer.AddCurve(((IStatisticsReportProvider)provider).DisplayName, times, values, color, position % 2 == 1);
			}
		}

		/// <summary>
		/// No settings are read from the config node.
		/// </summary>
		public override void Initialize(XmlNode config)
		{

		}
	}
}
