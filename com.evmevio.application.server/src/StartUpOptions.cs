/*
 * Startup settings read from XML: an autoStart flag and listen URLs nested under listener.
 */
using System.Xml.Serialization;

namespace com.evmevio.application.server
{
    [XmlRoot("applicationServer")]
    public class StartUpOptions : ApplicationOptions
    {
        [XmlElement("autoStart")]
        public bool AutoStart { get; set; }

        [XmlArray("listener")]
        [XmlArrayItem("listen")]
        public string[] Urls { get; set; }

        /// <summary>
        /// Returns a new instance on each read, so callers that change it never affect each other.
        /// </summary>
        public static StartUpOptions Default => new StartUpOptions();
    }
}
