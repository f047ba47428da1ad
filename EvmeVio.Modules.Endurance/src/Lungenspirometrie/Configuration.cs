/*
 * Maps a module XML node onto validation ranges and percent-of-norm scale bands through
 * XmlSerializer. The spirometry calculator reads the static result, where -1 in Min or Max marks
 * an open end of a band.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.Endurance.Lungenspirometrie
{
	/// <summary>
	/// Hier werden die Konfigurationsdaten für die Lungenspirometrie geladen.
	/// </summary>
	[XmlRoot("module")]
	public class Configuration 
	{
		public static Configuration FromXml(XmlNode node)
		{
			XmlSerializer xs = new XmlSerializer(typeof(Configuration));
			return xs.Deserialize(new XmlNodeReader(node)) as Configuration;
		}

		[XmlArray("validations")]
		[XmlArrayItem("field")]
		public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

		[XmlArray("scaleValues")]
		[XmlArrayItem("scaleValue")]
		public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[0];

	}

	public class ValidationConfiguration
	{
		[XmlAttribute("id")]public string Id = "";
		[XmlAttribute("min")]public double Min = -1;
		[XmlAttribute("max")]public double Max = -1;
	}

	public class ScaleValueConfiguration
	{
		/// <summary>
		/// A band with Min and Max both left at -1 never matches in the calculator, because each of
		/// its branches needs at least one bound set.
		/// </summary>
		[XmlAttribute("value")]public int Value = -1;
		[XmlAttribute("min")]public double Min = -1;
		[XmlAttribute("max")]public double Max = -1;
	}
}
