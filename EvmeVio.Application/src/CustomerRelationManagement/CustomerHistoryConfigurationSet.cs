/*
 * Holds the customer history display settings and converts them to and from XML with root element
 * History, each setting stored as an attribute. Attributes missing from the XML keep the field
 * defaults, so ShowTherapyHistory stays true; null or empty input returns all defaults without
 * running the serializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.CustomerRelationManagement
{
	[XmlRoot("History")]
	public class CustomerHistoryConfigurationSet
	{
		[XmlAttribute("_yesNoShowTherapy")]
		public bool ShowTherapyHistory = true;

		[XmlAttribute("allowShortHistoryEntries")]
		public bool AllowShortHistoryEntries;


		[XmlAttribute("renderStyle")] 
		public CustomerHistoryRenderStyle RenderStyle ;

		public static CustomerHistoryConfigurationSet FromXml(string xml)
		{
			if (string.IsNullOrEmpty(xml))
				return new CustomerHistoryConfigurationSet();
			XmlSerializer ser = new XmlSerializer(typeof(CustomerHistoryConfigurationSet));
			using (StringReader sr = new StringReader(xml))
				return (CustomerHistoryConfigurationSet)ser.Deserialize(sr);
		}

		public string ToXml()
		{
			XmlSerializer ser = new XmlSerializer(typeof(CustomerHistoryConfigurationSet));
			using (StringWriter sw = new StringWriter())
			{
				ser.Serialize(sw, this);
				return sw.ToString();
			}
		}
	}
}
