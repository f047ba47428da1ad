/*
 * Round-trips one default-id setting through XML with a single shared serializer: ToXml writes the
 * instance to a string, and FromXml reads one back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Workout.Configuration
{
	[XmlRoot("attributeConfig")]
	public class AttributeSetConfig
	{
		[XmlAttribute("default")]
		public string DefaultId = "default";

		private static XmlSerializer _xs = new XmlSerializer(typeof(AttributeSetConfig));

		public string ToXml()
		{
			using (var stringWriter = new StringWriter())
			{
				_xs.Serialize(stringWriter, this);
				return stringWriter.ToString();
			}
		}

		public static AttributeSetConfig FromXml(string xml)
		{
			try
			{
				using (var stringReader = new StringReader(xml))
				using (var xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
				{
					return _xs.Deserialize(xmlReader) as AttributeSetConfig;
				}
			}
			catch (Exception ex)
			{
				// Any read error, including null input or a document carrying a DTD, yields a
				// fresh instance whose DefaultId is "default".
				return new AttributeSetConfig();
			}
		}
	}
}
