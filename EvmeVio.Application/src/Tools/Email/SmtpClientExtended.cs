using System.Net;
using System.Net.Mail;
using System.Reflection;

namespace EvmeVio.Application.Tools.Email
{
    /// <summary>
    /// SmtpClient whose client domain (the name it gives in its HELO/EHLO greeting) can be read
    /// and replaced. The framework keeps that name in a private field; where the runtime has no
    /// such field the host name is reported and setting it has no effect.
    /// </summary>
    public class SmtpClientExtended : SmtpClient
    {
        private static readonly FieldInfo ClientDomainField =
            typeof(SmtpClient).GetField("clientDomain", BindingFlags.Instance | BindingFlags.NonPublic);

        public SmtpClientExtended(string host, int port) : base(host, port)
        {
        }

        public string ClientDomain
        {
            get { return (ClientDomainField?.GetValue(this) as string) ?? Dns.GetHostName(); }
            set { ClientDomainField?.SetValue(this, value); }
        }
    }
}
