using System.Xml.Serialization;

namespace EvmeVio.Application.Tools.Email
{
    /// <summary>
    /// SMTP settings of the e-mail configuration ("EmailProperties"). Strings start empty, never
    /// null, because the sender trims them unchecked.
    /// </summary>
    public class ServerConfiguration
    {
        public string SmtpServer { get; set; } = "";
        public int ServerPort { get; set; } = 25;
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public string SenderAddress { get; set; } = "";
        public bool UseSenderAddressFromLicense { get; set; } = true;
        public bool UseSsl { get; set; }
        /// <summary>
        /// Send timeout in milliseconds.
        /// </summary>
        public int SendTimeout { get; set; } = 100000;
        public bool SendAsHtml { get; set; }

        /// <summary>
        /// True when a server is set and a sender address can be found.
        /// </summary>
        [XmlIgnore]
        public bool IsConfigured
        {
            get
            {
                return !string.IsNullOrEmpty(SmtpServer) &&
                       (UseSenderAddressFromLicense || !string.IsNullOrEmpty(SenderAddress));
            }
        }

        /// <summary>
        /// The settings for an error message, without the password.
        /// </summary>
        public string DisplayConfigString()
        {
            return "Server:" + SmtpServer + ":" + ServerPort + " SSL:" + UseSsl + " User:" + Username +
                   " Sender:" + (UseSenderAddressFromLicense ? "(license)" : SenderAddress) +
                   " Timeout:" + SendTimeout + " HTML:" + SendAsHtml;
        }
    }
}
