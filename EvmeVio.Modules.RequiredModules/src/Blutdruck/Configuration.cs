/*
 * Holds the blood pressure module's settings as XML: a module element with validation fields and
 * scale value entries, which FromXml reads from a configuration node.
 */
using System.Xml;
using System.Xml.Serialization;
using static EvmeVio.GUI.Controls.BodyView.Warning;

namespace EvmeVio.Modules.RequiredModules.Blutdruck
{
	[XmlRoot( "module" )]
	public class Configuration
	{
		[XmlArray( "validations" )]
		[XmlArrayItem( "field" )]
		public ValidationConfiguration[] Validations = new ValidationConfiguration[] { };

		[XmlArray( "scaleValues" )]
		[XmlArrayItem( "scaleValue" )]
		public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[] { };

		public static Configuration FromXml( XmlNode node )
		{
			XmlSerializer s = new XmlSerializer( typeof( Configuration ) );
			// XmlSerializer throws InvalidOperationException when the XML can't be deserialized.
			// The "as" cast yields null for any other result type.
			return s.Deserialize( new XmlNodeReader( node ) ) as Configuration;
		}
	}

	public class ValidationConfiguration
	{
		[XmlAttribute( "id" )]
		public string Id = "";

		[XmlAttribute( "min" )]
		public double Min = -1;

		[XmlAttribute( "max" )]
		public double Max = -1;
	}

	public class ScaleValueConfiguration
	{
		[XmlAttribute( "warningLevel" )]
		public WarningLevel WarningLevel;

		[XmlAttribute( "value" )]
		public int Value = -1;

		/// <summary>
		/// All four bounds default to -1, which BlutdruckCalculator treats as open on that side.
		/// </summary>
		[XmlAttribute( "sysmin" )]
		public double SysMin = -1;

		[XmlAttribute( "sysmax" )]
		public double SysMax = -1;

		[XmlAttribute( "diasmin" )]
		public double DiasMin = -1;

		[XmlAttribute( "diasmax" )]
		public double DiasMax = -1;

		/// <summary>
		/// The warning text is the element's inner text, not an attribute.
		/// </summary>
		[XmlText]
		public string Warning = "";
	}
}
