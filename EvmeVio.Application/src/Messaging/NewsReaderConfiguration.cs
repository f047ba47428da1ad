/*
 * XML-serialized news feed settings: the request timeout in milliseconds, the Negative and
 * Positive category filters, how many news items to keep (3 by default) and the feed address.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.Messaging
{
    public class NewsReaderConfiguration
    {
        [XmlAttribute("timeout")]
        public int TimeOut;

        [XmlElement("negative")]
        public string[] Negative;

        [XmlElement("positive")]
        public string[] Positive;

        [XmlAttribute("messageCount")]
        public int MessageCount = 3;

        [XmlAttribute("service")]
        public string Service = "http://news.example/rss.php";
    }
}
