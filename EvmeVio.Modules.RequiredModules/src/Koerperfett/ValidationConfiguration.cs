using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	/// <summary>
	/// One input field's allowed range; -1 is the default for an attribute that is not set.
	/// </summary>
	public class ValidationConfiguration
	{
		/// <summary>
		/// Der Name des Eingabefelds fuer die Validierung.
		/// </summary>
		[XmlAttribute("id")]
		public string Id = "";

		/// <summary>
		/// Der minimale Wert fuer die Eingabe.
		/// </summary>
		[XmlAttribute("min")]
		public double Min = -1d;

		/// <summary>
		/// Der maximale Wert fuer die Eingabe.
		/// </summary>
		[XmlAttribute("max")]
		public double Max = -1d;
	}
}
