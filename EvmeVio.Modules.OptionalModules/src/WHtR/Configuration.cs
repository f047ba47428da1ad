using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.OptionalModules.WHtR
{
	/// <summary>
	/// Konfigurationseinstellungen des Moduls
	/// </summary>
	[XmlRoot("module")]
	public class Configuration
	{
		/// <summary>
		/// Erstellt eine neue Konfiguration anhand eines XMLNodes
		/// </summary>
		/// <param name="node">Xml mit der Konfiguration</param>
		public static Configuration FromXml(XmlNode node)
		{
			// A new serializer is built per call; the node's root element must be "module" to
			// match the XmlRoot attribute.
			XmlSerializer xmlser = new XmlSerializer(typeof(Configuration));
			// The "as" cast yields null if the result is not a Configuration; callers treat a null
			// configuration as "no rating".
			return xmlser.Deserialize(new XmlNodeReader(node)) as Configuration;
		}

		/// <summary>
		/// Array mit den Validierungen
		/// </summary>
		[XmlArray("validations")]
		[XmlArrayItem("field")]
		public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

		/// <summary>
		/// Array mit Werten für die Ampelstrukturen
		/// </summary>
		[XmlArray("scaleWHtR")]
		[XmlArrayItem("scale")]
		public ScaleValueConfiguration[] ScaleWHtR = new ScaleValueConfiguration[0];

		#region Sub Classes
		/// <summary>
		/// Validierungen
		/// </summary>
		public class ValidationConfiguration
		{
			/// <summary>
			/// Id des Datenfeldes, das validiert werden soll
			/// </summary>
			[XmlAttribute("id")]
			public string Id = "";
			/// <summary>
			/// Minimalwert
			/// </summary>
			[XmlAttribute("min")]
			public double Min = -1;
			/// <summary>
			/// Maximalerlaubter Wert
			/// </summary>
			[XmlAttribute("max")]
			public double Max = -1;
		}

		/// <summary>
		/// Werte für die Ampelstrukturen 
		/// </summary>
		public class ScaleValueConfiguration
		{
			/// <summary>
			/// Minimum des WHtR-Wertes
			/// </summary>
			[XmlAttribute("min")]
			public double Min = -1;
			/// <summary>
			/// Maximum des WHtR-Wertes
			/// </summary>
			[XmlAttribute("max")]
			public double Max = -1;

			/// <summary>
			/// Wert für die Ampelstrukturen
			/// </summary>
			[XmlAttribute("value")]
			public int Value = -1;
		}
		#endregion
	}
}
