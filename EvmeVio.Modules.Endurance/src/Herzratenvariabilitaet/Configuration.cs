using System;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
	/// <summary>
	/// Contains configuration data for the heart rate variability module
	/// </summary>
	[XmlRoot("module")]
	public class Configuration
	{
		/// <summary>
		/// Location of the standard report which is to be deleted
		/// </summary>
		[XmlElement("standardReportDeleteLocation")]
		public String StandardReportDeleteLocation;

		/// <summary>
		/// Location of the extended report which is to be deleted
		/// </summary>
		[XmlElement("extendedReportDeleteLocation")]
		public String ExtendedReportDeleteLocation;
      
      /// <summary>
      /// Location of the result text which is to be deleted
      /// </summary>
      [XmlElement("resultTXTDeleteLocation")]
      public String ResultTXTDeleteLocation;
      
      /// <summary>
		/// Location of the result userTXT which is to be deleted
		/// </summary>
		[XmlElement("userTXTDeleteLocation")]
		public String UserTXTDeleteLocation;

		/// <summary>
		/// Creates a Configuration from an XmlNode
		/// </summary>
		/// <param name="node">The XmlNode containing configuration data</param>
		/// <returns></returns>
		public static Configuration FromXml(XmlNode node)
		{
			// The XmlRoot "module" must match the root element of the passed node, or Deserialize
			// throws InvalidOperationException. Elements that are absent leave their field null.
			XmlSerializer ser = new XmlSerializer(typeof(Configuration));
			// "as" yields null only if the result is not a Configuration. Callers dereference the
			// result without a null check.
			return ser.Deserialize(new XmlNodeReader(node)) as Configuration;
		}
	}
}
