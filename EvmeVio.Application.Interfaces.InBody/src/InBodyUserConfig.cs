/*
 * Reads and writes the per-user activation flag as XML through one shared serializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.InBody
{
	[XmlRoot("inBodyUserConfig")]
	public class InBodyUserConfig
	{
		[XmlElement("isActive")]
		public bool IsActive;

		/// <summary>
		/// Created once for the type, so every FromXml and ToXml call reuses it.
		/// </summary>
		private static XmlSerializer _serializer = new XmlSerializer(typeof(InBodyUserConfig));

		/// <summary>
		/// Null or empty XML gives a default config with IsActive false instead of a serializer
		/// error.
		/// </summary>
		public static InBodyUserConfig FromXml ( string xml )
		{
			InBodyUserConfig result;
			if (!string.IsNullOrEmpty( xml )) {
				using (StringReader stringReader = new StringReader(xml)) {
					result = (InBodyUserConfig)_serializer.Deserialize (stringReader);
				}
			}
			else
				return new InBodyUserConfig ();
			return result;
		}

		public string ToXml ()
		{
			string result;
			using (StringWriter stringWriter = new StringWriter ()) {
				_serializer.Serialize (stringWriter, this);
				result = stringWriter.ToString ();
			}
			return result;
		}
	}
}
