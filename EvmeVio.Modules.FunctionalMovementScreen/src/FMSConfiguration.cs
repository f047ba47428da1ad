/*
 * Describes a module's XML configuration: a description, input overlay settings, a watcher section
 * naming modules to observe, and quick documentation options. FromXml reads a node through one
 * shared XmlSerializer and yields null if the deserialized object is not an FMSConfiguration.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
	[XmlRootAttribute("module")]
	public class FMSConfiguration
	{
		[XmlElement("description")]
		public string Description = string.Empty;

		[XmlElement("input")]
		public FMSInputConfiguration Input;

		[XmlElement("watcher")]
		public FMSWatcherConfiguration Watcher = new FMSWatcherConfiguration();

		[XmlArray("configOptions")]
		public List<DocuOption> QuickDocuOptions;

		/// <summary>
		/// Created once when the type is first used and shared by every FromXml call, instead of
		/// being built per call.
		/// </summary>
		private static XmlSerializer _xs = new XmlSerializer(typeof(FMSConfiguration));

		public static FMSConfiguration FromXml(XmlNode node)
		{
			return _xs.Deserialize(new XmlNodeReader(node)) as FMSConfiguration;
		}

	}

	public class FMSInputConfiguration
	{
		[XmlElement("layerType")]
		public BodyViewData.OverlayType Type = BodyViewData.OverlayType.FMS;

		[XmlElement("singleSided")]
		public bool SingleSided = false;

		[XmlElement("layer")]
		public int Layer = 0;

		[XmlElement("alphaMapFemale")]
		public string AlphaMapFemale = null;

		[XmlElement("alphaMapMale")]
		public string AlphaMapMale = null;
	}

	[XmlRootAttribute("watcher")]
	public class FMSWatcherConfiguration
	{
		[XmlAttribute("observeChanges")]
		public bool ObserverChanges = false;

		[XmlArray("watchModules"), XmlArrayItem("watchModule")]
		public string[] Modules = new string[0];
	}
}
