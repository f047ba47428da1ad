using System;

namespace EvmeVio.Application.Tools.Email
{
    /// <summary>
    /// Raised when a mail is to be sent with a template id that has no template in the mail configuration.
    /// </summary>
    public class UnknownMailTemplateException : Exception
    {
        public UnknownMailTemplateException()
            : base(Localization.Common.MissingEmailTemplateError)
        {
        }
    }
}
