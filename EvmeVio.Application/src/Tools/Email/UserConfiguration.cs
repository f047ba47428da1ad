using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.Email
{
    /// <summary>
    /// The e-mail settings stored as the user configuration "EmailProperties": the SMTP server,
    /// the salutations, and the templates the user changed (<see cref="UserTemplates"/>) over the
    /// template catalogue (<see cref="Configuration"/>).
    /// </summary>
    [XmlRoot("EmailConfiguration")]
    public class UserConfiguration
    {
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(UserConfiguration));

        public ServerConfiguration ServerConfiguration { get; set; } = new ServerConfiguration();
        public string SalutationMale { get; set; } = "";
        public string SalutationFemale { get; set; } = "";
        public string SalutationDiverse { get; set; } = "";
        public string SalutationEmpty { get; set; } = "";
        public bool LogMailInCustomerHistory { get; set; }

        /// <summary>
        /// Templates the user edited; each replaces the catalogue template of its category.
        /// </summary>
        public List<EmailTemplate> UserTemplates { get; set; } = new List<EmailTemplate>();

        /// <summary>
        /// The template catalogue, grouped as the settings page lists it.
        /// </summary>
        [XmlIgnore]
        public EmailTemplateConfiguration Configuration { get; } = EmailTemplateConfiguration.CreateDefault();

        /// <summary>
        /// One template per category: the user's one where there is one, else the catalogue's.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<EmailTemplate> Templates
        {
            get
            {
                var catalogue = Configuration.Groups.SelectMany(g => g.Templates).Select(t => t.EmailTemplate).ToList();
                return catalogue.Select(t => UserTemplates.FirstOrDefault(u => u.CategoryId == t.CategoryId) ?? t)
                    .Concat(UserTemplates.Where(u => catalogue.All(t => t.CategoryId != u.CategoryId)))
                    .ToList();
            }
        }

        public void AddTemplateToUserTemplates(EmailTemplate template)
        {
            UserTemplates.Add(new EmailTemplate
            {
                CategoryId = template.CategoryId,
                Subject = template.Subject,
                Body = template.Body.ToArray()
            });
        }

        /// <summary>
        /// A null or empty string gives the default settings; malformed XML makes the serializer
        /// throw.
        /// </summary>
        public static UserConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new UserConfiguration();
            return _xs.Deserialize(new StringReader(xml)) as UserConfiguration;
        }

        public string ToXml()
        {
            using (var sw = new StringWriter())
            {
                _xs.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }

    /// <summary>
    /// The e-mail template catalogue: groups of titled templates.
    /// </summary>
    public class EmailTemplateConfiguration
    {
        public List<TemplateGroup> Groups { get; } = new List<TemplateGroup>();

        /// <summary>
        /// One group with an empty template for each template id the program sends with.
        /// </summary>
        public static EmailTemplateConfiguration CreateDefault()
        {
            var ids = new[]
            {
                SystemStrings.IDs_EmailTemplateAppointmentReminder, SystemStrings.IDs_EmailTemplateBirthdayReminder,
                SystemStrings.IDs_EmailTemplateCheckInReminder, SystemStrings.IDs_EmailTemplateCheckUpReminder,
                SystemStrings.IDs_EmailTemplateContractReminder, SystemStrings.IDs_EmailTemplateDefaultReminder,
                SystemStrings.IDs_EmailTemplateMessagingTemplate, SystemStrings.IDs_EmailTemplateSendCheckupDocuments,
                SystemStrings.IDs_EmailTemplateSendDocument, SystemStrings.IDs_EmailTemplateSendWorkoutPDF,
                SystemStrings.IDs_EmailTemplateSendWorkoutSchedule, SystemStrings.IDs_EmailTemplateWorkoutAppointment
            };
            var group = new TemplateGroup { Title = Localization.Application.UserConfig_EmailTemplates };
            foreach (var id in ids)
                group.Templates.Add(new Template { Title = id, EmailTemplate = new EmailTemplate { CategoryId = id } });
            var configuration = new EmailTemplateConfiguration();
            configuration.Groups.Add(group);
            return configuration;
        }
    }

    public class TemplateGroup
    {
        public string Title { get; set; }
        public List<Template> Templates { get; } = new List<Template>();
    }

    public class Template
    {
        public string Title { get; set; }
        public EmailTemplate EmailTemplate { get; set; }
    }
}
