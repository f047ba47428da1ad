/*
 * Web server settings read through XML serialization: an id, a host, a port range and processor
 * entries, with the initial values kept when an attribute is absent.
 */
using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Tools.WebServer
{
    [Serializable]
    public class WebServerConfiguration
    {
        [XmlAttribute("id")] 
        public String Id = "evmevio";

        [XmlAttribute("host")]
        public String Host = "127.0.0.1";

        [XmlAttribute("minPort")]
        public int MinPort = 12990;
       
        [XmlAttribute("maxPort")]
        public int MaxPort = 12999;

        /// <summary>
        /// Each entry is a type name that HttpService resolves with Type.GetType; types it cannot
        /// find, or that do not implement IHTTPCommandProcessor, are skipped.
        /// </summary>
        [XmlElement("processor")]
        public String[] RegisteredCommandProcessors = new string[0];
    }
}
