/*
 * Settings for the host and bootstrapper, readable from XML through the XmlSerializer attributes.
 * Each property keeps its default when its element is absent: push notifications are on, while
 * logging, rewriting, CORS and auth are off.
 */
using System.Xml.Serialization;

namespace com.evmevio.application
{
    public class ApplicationOptions
    {
        /// <summary>
        /// Has no XML name attribute. When non-null, the bootstrapper passes it to UseConfiguration
        /// instead of calling the parameterless setup.
        /// </summary>
        public string[] Arguments { get; set; }

        [XmlElement("enableRequestLogging")]
        public bool EnableRequestLogging { get; set; } = false;
        
        [XmlElement("enableUrlRewriting")]
        public bool EnableUrlRewriting { get; set; } = false;
        /// <summary>
        /// Stays null unless set. The host substitutes an empty array when rewriting is enabled.
        /// </summary>
        [XmlArray("rewriteRules"), XmlArrayItem("rule")]
        public string[] RewriteRules { get; set; }
        
        [XmlElement("enableCors")]
        public bool EnableCors { get; set; } = false;

        [XmlElement("enableAuth")]
        public bool EnableAuth { get; set; } = false;

        [XmlElement("accessControlAllowOrigin")]
        public string AccessControlAllowOrigin { get; set; } = "*";

        [XmlElement("accessControlAllowMethods")]
        public string AccessControlAllowMethods { get; set; } = "POST,GET,PUT,DELETE";

        [XmlElement("accessControlAllowHeaders")]
        public string AccessControlAllowHeaders { get; set; } = "Accept, Origin, Content-type, Authorization";

        [XmlElement("enablePushNotifications")]
        public bool EnablePushNotifications { get; set; } = true;

        [XmlElement("commonApplicationDataDirectoryName")]
        public string CommonApplicationDataDirectoryName { get; set; } = "evmevio";
    }
}
