/*
 * Builds a messaging job that sends one templated email to many customers. The constructor stores
 * the mail settings, recipients and addresses. It takes the configuration template whose
 * CategoryId is "MessagingTemplate" and puts the caller's subject into its subject placeholder. It
 * also keeps the current team member's display name and email, using empty strings when they are
 * missing. CreateDTO then adds the current license and returns a MessagingJobDTO. That DTO holds
 * one MessagingMessage with the body and subject templates, one Recipient per customer with values
 * from CustomerToRecipient, and an Smtp block copied from the server configuration.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Email;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvmeVio.Application.Messaging
{
    public class MessagingJob
    {
        /// <summary>
        /// Starts as an empty DTO; CreateDTO builds and returns a new instance and does not assign
        /// this field.
        /// </summary>
        public MessagingJobDTO MessagingJobDTO = new MessagingJobDTO();

        private UserConfiguration MailConfig;
        private string BodyTemplate;
        private FileInfo Attachment;
        private string SubjectTemplate;
        private string TrainerName;
        private string TrainerEmail;
        private string SenderEmail;
        private string ReplyToEmail;
        private string ReportEmail;
        private EmailTemplate Template;
        private IEnumerable<Customer> Recipients;

        public MessagingJob(
            UserConfiguration mailConfig,
            IEnumerable<Customer> recipients,
            string emailSubject,
            string bodyTemplate,
            FileInfo attachment,
            string senderEmail,
            string replyToEmail,
            string reportEmail
        )
        {
            MailConfig = mailConfig;
            BodyTemplate = bodyTemplate;
            Attachment = attachment;
            SenderEmail = senderEmail;
            ReplyToEmail = replyToEmail;
            ReportEmail = reportEmail;
            Recipients = recipients;
            // Only the first template with this category is used, and its Subject is the base of
            // the job subject.
            Template = MailConfig.Templates.FirstOrDefault(template => template.CategoryId == "MessagingTemplate");
            // The placeholder key uses the same "[$" + name + "$]" form as the per-recipient keys.
            // Every occurrence is replaced by the caller's subject, and any other placeholders in
            // the subject are left as they are.
            SubjectTemplate = Template.Subject.Replace("[$" + SystemStrings.EmailPlaceholder_MessageSubject + "$]", emailSubject);
            // The null-conditional chain gives null when there is no UserManager or no current
            // team member. Both null and an empty name end as "", so the recipient variable built
            // from it is never null.
            this.TrainerName = EvmeVioApplication.Instance.UserManager?.GetCurrentTeamMember(false)?.DisplayName;
            if (string.IsNullOrEmpty(this.TrainerName))
            {
                this.TrainerName = "";
            }
            // Same fallback as the name: a missing team member or email becomes "".
            this.TrainerEmail = EvmeVioApplication.Instance.UserManager?.GetCurrentTeamMember(false)?.Email;
            if (string.IsNullOrEmpty(this.TrainerEmail))
            {
                this.TrainerEmail = "";
            }
        }

        /// <summary>
        /// Reads the current license on each call, not in the constructor. The sender name is
        /// Business, or Name when Business is null or empty.
        /// </summary>
        public MessagingJobDTO CreateDTO()
        {
            LicenseData license = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
            string senderName = string.IsNullOrEmpty(license.Business) ? license.Name : license.Business;
            MessagingMessage message = new MessagingMessage()
            {
                BodyTemplate = BodyTemplate,
                SubjectTemplate = SubjectTemplate,
                SenderEmailAddress = SenderEmail,
                SenderName = senderName,
                ReplyToEmailAddress = ReplyToEmail
            };

            // Recipients is enumerated here in its own order, and each customer gives exactly one
            // Recipient. An empty sequence gives an empty list, not null.
            message.Recipients = new List<Recipient>();
            foreach (Customer customer in Recipients)
            {
                // CustomerToRecipient and GetAddress only read from MailConfig, so passing it by
                // ref leaves the field unchanged.
                message.Recipients.Add(CustomerToRecipient(customer, ref MailConfig, TrainerName, TrainerEmail));
            }

            // The password is stored only in the form returned by
            // Activation.Cryptography.EncryptWithPublic. Server, port, username and SSL flag are
            // copied as they are.
            Smtp smtp = new Smtp()
            {
                Password = Activation.Cryptography.EncryptWithPublic(MailConfig.ServerConfiguration.Password),
                Server = MailConfig.ServerConfiguration.SmtpServer,
                Port = MailConfig.ServerConfiguration.ServerPort,
                Username = MailConfig.ServerConfiguration.Username,
                UseSsl = MailConfig.ServerConfiguration.UseSsl
            };

            // The license ID goes through the same EncryptWithPublic call as the password. The
            // report address is carried unchanged.
            var job = new MessagingJobDTO()
            {
                LicenseId = Activation.Cryptography.EncryptWithPublic(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID),
                Message = message,
                Smtp = smtp,
                ReportEmailAddress = ReportEmail
            };
            return job;
        }

        /// <summary>
        /// Maps one customer to its email address and an ordered list of placeholder/value pairs,
        /// with each key written in full including its "[$" and "$]" brackets. Nothing checks for
        /// duplicate keys. The first pair is added in the object initializer, which works because
        /// Recipient creates its Variables list itself.
        /// </summary>
        public static Recipient CustomerToRecipient(Customer customer, ref UserConfiguration MailConfig,
            string trainerName, string trainerEmail)
        {
            Recipient recipient = new Recipient()
            {
                EmailAddress = customer.Contact.Email,
                Variables = { new KeyValuePair<string, string>("[$Anrede$]", GetAddress(customer.Gender, ref MailConfig)) }
            };
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Kundennummer$]", customer.CustomerCode.ToString()));
            // The birthday and the sending date are both formatted with the localized short date
            // pattern. The sending date is today's date at the moment this runs.
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Geburtstag$]", customer.Birthday.ToString(LocalizationProperties.LocalizedShortDatePattern)));
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Trainer Name$]", trainerName));
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Datum$]", DateTime.Now.Date.ToString(LocalizationProperties.LocalizedShortDatePattern)));
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Trainer Mailadresse$]", trainerEmail));
            // The line-break value depends on SendAsHtml: "<br/>" for HTML mail, otherwise
            // Environment.NewLine.
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Zeilenwechsel$]", MailConfig.ServerConfiguration.SendAsHtml ? "<br/>" : System.Environment.NewLine));
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Vorname$]", customer.GivenName));
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Nachname$]", customer.Name));
            // Given name and name are joined with one space, so an empty given name leaves a
            // leading space, e.g. " Smith".
            recipient.Variables.Add(new KeyValuePair<string, string>("[$Name$]", customer.GivenName + " " + customer.Name));
            return recipient;
        }

        /// <summary>
        /// Casts the stored int to Customer.GenderType and returns the matching salutation from the
        /// configuration. Undetermined and any value that matches none of the four named cases both
        /// give SalutationEmpty.
        /// </summary>
        private static string GetAddress(int gender, ref UserConfiguration mailConfig)
        {
            switch ((Customer.GenderType)gender)
            {
                case Customer.GenderType.Male:
                    return mailConfig.SalutationMale;
                case Customer.GenderType.Female:
                    return mailConfig.SalutationFemale;
                case Customer.GenderType.Divers:
                    return mailConfig.SalutationDiverse;
                case Customer.GenderType.Undetermined:
                    return mailConfig.SalutationEmpty;
                default:
                    return mailConfig.SalutationEmpty;
            }
        }
    }
    /// <summary>
    /// Top-level payload returned by CreateDTO: the SMTP settings, the license ID as returned by
    /// EncryptWithPublic, the message with its recipients, and the address for the report.
    /// </summary>
    public class MessagingJobDTO
    {
        public Smtp Smtp { get; set; }
        public string LicenseId { get; set; }
        public MessagingMessage Message { get; set; }
        public string ReportEmailAddress { get; set; }
    }

    /// <summary>
    /// When filled by CreateDTO, Password holds the EncryptWithPublic result, not the configured
    /// plain value.
    /// </summary>
    public class Smtp
    {
        public string Server { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseSsl { get; set; }
    }

    /// <summary>
    /// Variables starts as an empty list so that the collection-initializer syntax in
    /// CustomerToRecipient can add to it; that syntax calls Add on the existing list.
    /// </summary>
    public class Recipient
    {
        public string EmailAddress { get; set; }
        public List<KeyValuePair<string, string>> Variables { get; set; } = new List<KeyValuePair<string, string>>();
    }

    /// <summary>
    /// Recipients has no initializer and stays null until CreateDTO assigns a list.
    /// </summary>
    public class MessagingMessage
    {
        public string BodyTemplate { get; set; }
        public string SubjectTemplate { get; set; }
        public string SenderEmailAddress { get; set; }
        public string ReplyToEmailAddress { get; set; }
        public List<Recipient> Recipients { get; set; }
        public string SenderName { get; set; }
    }
}
