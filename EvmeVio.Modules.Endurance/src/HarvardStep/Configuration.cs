using System;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.Endurance.HarvardStep
{
	/// <summary>
	/// Contains configuration data for the Harvard step test module
	/// </summary>
	[XmlRoot("module")]
	public class Configuration
	{
		/// <summary>
		/// Validation settings
		/// </summary>
		[XmlArray("validations")]
		[XmlArrayItem("field")]
		public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

		/// <summary>
		/// Creates a Configuration from an XmlNode
		/// </summary>
		/// <param name="node">The XmlNode containing configuration data</param>
		/// <returns></returns>
		public static Configuration FromXml(XmlNode node)
		{
			// The XmlRoot "module" must match the node's root element, or Deserialize throws.
			// Without a validations element the array stays empty, not null.
			XmlSerializer ser = new XmlSerializer(typeof(Configuration));
			return ser.Deserialize(new XmlNodeReader(node)) as Configuration;
		}
	}

	/// <summary>
	/// Defines the validation of a single parameter
	/// </summary>
	public class ValidationConfiguration
	{
		/// <summary>
		/// ID of the associated field
		/// </summary>
		[XmlAttribute("id")]
		public String Id = "";

		/// <summary>
		/// Minimal value
		/// </summary>
		[XmlAttribute("min")]
		public double Min = -1;
		
		/// <summary>
		/// Maximal value
		/// </summary>
		[XmlAttribute("max")]
		public double Max = -1;
	}
}
