using System;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules
{
	/// <summary>
	/// Defines one display structure as used by the <see cref="ModuleManager"/> to import and
	/// display modules in a certain structure (like for anamnesis).
	/// </summary>
	[XmlRoot("moduleStructure")]
	public class ModuleStructure
	{

		/// <summary>
		/// Sets the structure name used by <see cref="ModuleStructureConfigutation"/>.
		/// </summary>
		[XmlAttribute("name")]
		public string DisplayName = "";

		/// <summary>
		/// Sets the groups of this structur.
		/// </summary>
		[XmlArray("moduleSequence")]
		[XmlArrayItem("group")]
		public ModuleStructureGroup[] Groups = new ModuleStructureGroup[0];

		/// <summary>
		/// (Non-Serialized) Contains own ID.
		/// </summary>
		[XmlIgnore]
		public string Id = "";

		/// <summary>
		/// Markers that are set within the structure.
		/// </summary>
		[XmlArray("markers")]
		[XmlArrayItem("marker")]
		public MarkerEntry[] Markers = new MarkerEntry[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleStructure"/> class.
		/// </summary>
		public ModuleStructure()
		{ }

		/// <summary>
		/// Xml serializer instance.
		/// </summary>
		private static XmlSerializer _serializer = new XmlSerializer(typeof(ModuleStructure));


		/// <summary>
		/// Converts a given stream to the working class.
		/// </summary>
		/// <param name="stream">Stream to parse.</param>
		/// <returns></returns>
		public static ModuleStructure FromStream(Stream stream)
		{
			// Returns null when the stream does not deserialize to a ModuleStructure.
			return _serializer.Deserialize(stream) as ModuleStructure;
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			// The name attribute serves as the display text, for example in lists.
			return DisplayName;
		}
	}

	/// <summary>
	/// Defines a single group of <see cref="ModuleStructure"/> containing modules.
	/// </summary>
	public class ModuleStructureGroup
	{
		/// <summary>
		/// Sets the display name for the module. Can be empty. Will be used for bookmarking if needed.
		/// </summary>
		[XmlAttribute("displayName")]
		public string DisplayName = "";

		/// <summary>
		/// Sets the group's ID for internal use within the module manager.
		/// </summary>
		[XmlAttribute("id")]
		public string Id = "";


		/// <summary>
		/// Sets the modules that should be displayed here. Sequence is fixed if the group is sortable.
		/// </summary>
		[XmlElement("module")]
		public ModuleStructureEntry[] Modules = new ModuleStructureEntry[0];
		 
		/// <summary>
		/// Sets whether the user may create new modules for this group via print technology.
		/// </summary>
		[XmlAttribute("allowUserDefinedModules")]
		public bool AllowUserDefinedModules = false;

		/// <summary>
		/// Sets the display type of the module.
		/// </summary>
		[XmlAttribute("displayStyle")]
		public ModuleStructureDisplayType DisplayType;

		/// <summary>
		/// Sets whether the module provides sortable display.
		/// </summary>
		[XmlAttribute("sortable")]
		public bool Sortable = false;

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			// The display name is used as display text. It may be empty.
			return DisplayName;
		}
	}

	/// <summary>
	/// Defines a single module for within the structure definition.
	/// </summary>
	public class ModuleStructureEntry
	{
		/// <summary>
		/// In case the module is used as tab. Defines the tab header.
		/// </summary>
		[XmlAttribute("headline")]
		public string Headline;

		/// <summary>
		/// Module ID
		/// </summary>
		[XmlAttribute("id")]
		public string ModuleId;

		/// <summary>
		/// If group is sortable sets the order.
		/// If used with tabs governs the sequence of the control within the tab docking layout
		/// </summary>
		[XmlAttribute("sort")]
		public int Sort;

		/// <summary>
		/// In case the module is used as tab sets the desired tab the module is placed to.
		/// </summary>
		[XmlAttribute("tab")]
		public int TabId = -1;
	}

	/// <summary>
	/// Defines a single filter marker relying to a module or a module value.
	/// </summary>
	public class MarkerEntry
	{
		/// <summary>
		/// Name of rhe related element.
		/// </summary>
		[XmlAttribute("name")]
		public string MarkerName;

		/// <summary>
		/// The type to set
		/// </summary>
		[XmlAttribute("type")]
		public MarkerType Type;

		/// <summary>
		/// Id of the related element.
		/// </summary>
		[XmlAttribute("elementId")]
		public string elementId;
	}
}
