using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules
{
	/// <summary>
	/// Contains Descriptive Data Information for Module.
	/// </summary>
	public class ModuleInfo
	{
		/// <summary>
		/// Holds Userdefined Elements.
		/// </summary>
		[XmlElement("author")]
		public string Author;

		/// <summary>
		/// Holds Userdefined Elements.
		/// </summary>
		[XmlElement("changed")]
		public DateTime Changed;

		/// <summary>
		/// Holds Userdefined Elements.
		/// </summary>
		[XmlElement("description")]
		public string Description;

		/// <summary>
		/// Holds Userdefined Elements.
		/// </summary>
		[XmlElement("displayName")]
		public string DisplayName;

		/// <summary>
		/// Holds Userdefined Elements.
		/// </summary>
		[XmlElement("version")]
		public Double Version;

		/// <summary>
		/// Holds wether it is an user defined module.
		/// </summary>
		[XmlAttribute("userDefined")]
		public bool UserDefined;

		/// <summary>
		/// Holds the preferred StructureGroup as XML Path.
		/// </summary>
		[XmlAttribute("preferredStructureGroup")]
		public string PreferredStructureGroup;
	}
}
