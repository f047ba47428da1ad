/*
 * XML-serializable types that describe modules. ModuleDescriptionFile is the root of one
 * description file, which ModuleFactory reads. UserDefinedModulesConfiguration holds a list of
 * those descriptions and turns it into a string and back, using one shared serializer. Statistics
 * configs carry axes, and axes carry categories. Field initializers supply the values used when
 * the XML leaves an element or attribute out.
 */
using System;
using System.Xml.Serialization;
using EvmeVio.Application.Statistics;
using System.IO;
using System.Xml;

namespace EvmeVio.Application.Modules
{
	[XmlRoot("module")]
	public class ModuleDescriptionFile
	{
		[XmlElement("configuration")]
		public XmlNode Configuration;

		[XmlAttribute("id")]
		public string Id;


        [XmlElement("factory")]
        public ModuleDescriptionFactoryConfig Factory = new ModuleDescriptionFactoryConfig();

		[XmlElement("info")]
		public ModuleInfo Info = new ModuleInfo();

		/// <summary>
		/// Serialized as a statistics wrapper element with one reportProvider child per entry.
		/// </summary>
		[XmlArray("statistics")]
		[XmlArrayItem("reportProvider")]
		public ModuleDescriptionStatisticsConfig[] StatisticsProvider = new ModuleDescriptionStatisticsConfig[0];
	}

	[XmlRoot("userModules")]
	public class UserDefinedModulesConfiguration
	{
		public const string UserDefinedModuleId = "UserDefinedModules";
		[XmlElement("module")]
		public ModuleDescriptionFile[] ModuleFiles = new ModuleDescriptionFile[0];

		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(UserDefinedModulesConfiguration));

		public static UserDefinedModulesConfiguration FromXml(string xml)
		{
			// No stored configuration yields an empty instance with no modules.
			if (string.IsNullOrEmpty(xml))
			{
				return new UserDefinedModulesConfiguration();
			}

			using (var reader = new StringReader(xml))
			{
				// Malformed XML makes Deserialize throw, and LoadModules calls FromXml outside any
				// try block.
				return (UserDefinedModulesConfiguration)serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// Produces the userModules string that FromXml reads back.
		/// </summary>
		public string ToXml()
		{
			using (var writer = new StringWriter())
			{
				serializer.Serialize(writer, this);

				return writer.ToString();
			}
		}
	}


	public class ModuleDescriptionStatisticsConfig
	{
		[XmlElement("style")]
		public ModuleDescriptionStatisticStyleConfig Style;


		[XmlAttribute("isProgressProvider")]
		public bool IsProgressProvider = false;

		/// <summary>
		/// An empty default means that providers without axisData skip InitializeAxisData in
		/// ModuleFactory, which checks Length.
		/// </summary>
		[XmlArray("axisData")]
		[XmlArrayItem("axis")]
		public Axis[] Axes = new Axis[0];


		[XmlElement("description")]
		public string Description = string.Empty;

		[XmlAttribute("displayName")]
		public string DisplayName = string.Empty;

		[XmlAttribute("id")]
		public string Id = "";

		/// <summary>
		/// A child element rather than an attribute; it is true unless the file says otherwise.
		/// </summary>
		[XmlElement("showDetails")]
		public bool ShowDetails = true;

		[XmlElement("type")]
		public string Type = string.Empty;

		[XmlAttribute("unit")]
		public string Unit = string.Empty;
	}

	/// <summary>
	/// Axis deserialized from attributes; colour defaults to black and steps to 0 unless the file
	/// sets them.
	/// </summary>
	[XmlRoot("axis")]
	public class Axis
	{
		public Axis()
		{
			this.UnitSteps = 0;
			this.Color = "#000000";
			this.Parameter = "numericaxis";
		}

		[XmlAttribute("type")]
		public string Type { get; set; }

		/// <summary>
		/// On writing, XmlSerializer omits the attribute when it equals numericaxis; on reading,
		/// the constructor supplies that value.
		/// </summary>
		[XmlAttribute("parameter")]
		[System.ComponentModel.DefaultValue("numericaxis")]
		public string Parameter { get; set; }

		[XmlAttribute("color")]
		public string Color { get; set; }

		[XmlAttribute("unitformat")]
		public string UnitFormat { get; set; }

		/// <summary>
		/// The XML attribute name steps differs from the property name.
		/// </summary>
		[XmlAttribute("steps")]
		public int UnitSteps { get; set; }

		[XmlAttribute("from")]
		public int From { get; set; }

		[XmlAttribute("to")]
		public int To { get; set; }

		[XmlAttribute("divisions")]
		public int Divisions { get; set; }

		[XmlAttribute("text")]
		public string Text { get; set; }

		[XmlArray("categories")]
		[XmlArrayItem("category")]
		public Category[] Categories = new Category[0];
	}

	public class Category
	{
		[XmlAttribute("title")]
		public string Title { get; set; }
	}
}
