/*
 * Chooses where user configuration XML is stored; with no elements given, File under an empty
 * DesitnationPath applies.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.Configuration
{
	public class UserConfigurationConfig
	{
		[XmlElement("destinationPath")]
		public string DesitnationPath = "";

		[XmlElement("destination")]
		public UserFileDestination Destination = UserFileDestination.File;
	}
}
