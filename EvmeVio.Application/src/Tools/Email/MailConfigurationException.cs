using System;

namespace EvmeVio.Application.Tools.Email
{
    /// <summary>
    /// Raised when a mail is to be sent while no SMTP server or sender address is configured.
    /// </summary>
    public class MailConfigurationException : Exception
    {
        public MailConfigurationException()
            : base(Localization.Application.AppointmentEditor_SmtpConfigError)
        {
        }
    }
}
