/*
 * Maps the training goal chart settings to and from XML: one chart element per goal, identified by
 * goalId, each holding curve elements with providerId and color attributes. A single static
 * XmlSerializer serves both directions.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules
{
	[XmlRoot("trainingGoalChartsConfiguration")]
	public class TrainingGoalChartConfiguration
	{
		private static XmlSerializer _xs = new XmlSerializer(typeof(TrainingGoalChartConfiguration));

		[XmlElement("chart")]
		public ChartsConfiguration[] Charts = new ChartsConfiguration[0];

		public string ToXml()
		{
			using (var sw = new StringWriter())
			{
				_xs.Serialize(sw, this);
				return sw.ToString();
			}
		}

		public static TrainingGoalChartConfiguration FromXml(string xml)
		{
			using (var sr = new StringReader(xml))
			{
				// Malformed XML makes Deserialize throw; the fallback only covers a result that is
				// null or not of this type.
				return _xs.Deserialize(sr) as TrainingGoalChartConfiguration ?? new TrainingGoalChartConfiguration();
			}
		}
	}

	public class ChartsConfiguration
	{
		[XmlAttribute("goalId")]
		public string GoalId;

		[XmlElement("curve")]
		public ChartConfiguration[] Curves = new ChartConfiguration[]
		{
			new ChartConfiguration(),
			new ChartConfiguration(),
			new ChartConfiguration(),
			new ChartConfiguration(),
			new ChartConfiguration(),
		};
	}

	public class ChartConfiguration
	{
		[XmlAttribute("providerId")]
		public string StatisticsProviderId;
		[XmlAttribute("color")]
		public string Color = "000000";
	}
}
