/*
 * Fills configured email templates with values taken from objects and sends the result over SMTP,
 * reporting the outcome through the SendCompleted and SendError events instead of throwing for
 * most failures. The template overloads of SendMessage look up a template by CategoryId in the
 * lazily loaded static configuration, let PlaceholderManager replace each [$Title$] code line by
 * line, and pass the body to the low-level SendMessage. That method builds the MailMessage and
 * SMTP client, then starts a thread that calls SendAsync and blocks on _waitEvent until
 * ClientSendCompleted or the timeout timer releases it. The message, error, timer and wait handle
 * are instance fields reused by every send, while the configuration is shared by all instances
 * until RefreshConfig clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Threading;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.Email {
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;

    public class MailMessenger {
        /// <summary>
        /// Shared by all instances; filled on first read of MailConfiguration and cleared by
        /// RefreshConfig so the next read reloads it.
        /// </summary>
        private static UserConfiguration _mailConfiguration;
        private readonly string _currentUserName;
        /// <summary>
        /// Extra sources for placeholder values; the customer of a send is appended at the end for
        /// that send only, so objects added here are asked first.
        /// </summary>
        private readonly List<object> _placeholderValueObjects = new List<object>();

        /// <summary>
        /// Set per send and disposed and cleared in ClientSendCompleted, so a second send started
        /// on the same instance before completion replaces it.
        /// </summary>
        private MailMessage _message;
        private PlaceholderManager _placeholderManager;
        /// <summary>
        /// Written by the sender thread and by ClientSendCompleted; the sender thread reads it
        /// after the wait to decide whether to raise SendError.
        /// </summary>
        private Exception _sendError;
        private Timer _sendTimer;
        /// <summary>
        /// Starts unsignaled and auto-resets, so each Set releases exactly one WaitOne of the
        /// sender thread.
        /// </summary>
        private readonly AutoResetEvent _waitEvent = new AutoResetEvent(false);

        public MailMessenger() {
            _currentUserName = string.Empty;
            // Creating the PlaceholderManager reads MailConfiguration, so constructing a messenger
            // can trigger loading the configuration and its warning dialog.
            Initialize();
        }

        public MailMessenger(string currentUserName) {
            _currentUserName = currentUserName;
            Initialize();
        }

        public static UserConfiguration MailConfiguration {
            get {
                if(_mailConfiguration == null) {
                    // The raw XML is loaded under the key "EmailProperties"; it is parsed only
                    // when no cached configuration exists.
                    string xml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EmailProperties");
                    try {
                        _mailConfiguration = UserConfiguration.FromXml(xml);
                    } catch(Exception exception) {
                        // On a parse failure the user is warned, the raw XML is logged, and an
                        // empty default configuration is cached, so the faulty XML is not read
                        // again until RefreshConfig is called.
                        ApplicationHelperTools.ShowWarning(Application.EmailUserConfiguration_InvalidConfig,
                            Application.EmailUserConfiguration_InvalidConfigInfo + "\r\n" + exception.Message);
                        LogManager.GetLogger("EmailProperties").Error("Failed to read EmailProperties-Xml:\r\n" + xml);
                        _mailConfiguration = new UserConfiguration();
                    }
                }
                return _mailConfiguration;
            }
        }

        /// <summary>
        /// True only when an SMTP server is set and a sender is available, either from the license
        /// flag or from a non-empty SenderAddress; a server with neither flag nor address yields
        /// false.
        /// </summary>
        public static bool IsConfigured => !string.IsNullOrEmpty(MailConfiguration.ServerConfiguration.SmtpServer) &&
                                           (MailConfiguration.ServerConfiguration.UseSenderAddressFromLicense ||
                                            !string.IsNullOrEmpty(MailConfiguration.ServerConfiguration.SenderAddress));

        public event SendCompletedEventHandler SendCompleted;
        public event SendCompletedEventHandler SendError;

        /// <summary>
        /// Only the static cache is dropped; PlaceholderManager instances already created keep the
        /// configuration object they were given for salutations, while their HTML check reads the
        /// reloaded one.
        /// </summary>
        public static void RefreshConfig() {
            _mailConfiguration = null;
        }

        private void Initialize() {
            // Hier den PlaceholderManager abfragen
            _placeholderManager = new PlaceholderManager(MailConfiguration);
        }

        /// <summary>
        /// Returns null for a null appointment or when the export generator produces no iCal text;
        /// otherwise the text is UTF-8 encoded into an in-memory .ics attachment named after the
        /// current Unix timestamp.
        /// </summary>
        public Attachment CreateCalendarAttachment(Appointment appointment,
            AllowedCalendarMethod method = AllowedCalendarMethod.Publish) {
            if(appointment == null) {
                return null;
            }
            var encoding = new UTF8Encoding();
            var iCal = OutlookCalendarExportGenerator.CreateICal(appointment, method);
            if(iCal == null) {
                return null;
            }
            var rfcData = encoding.GetBytes(iCal);
            var nFilename = $"data_{DateTime.Now.ToUnixTimestamp()}.ics";

            return new Attachment(new System.IO.MemoryStream(rfcData), nFilename);
        }

        /// <summary>
        /// Values are kept across sends until ClearPlaceHolderValues is called; the customer passed to
        /// SendMessage is used for that send only.
        /// </summary>
        public void AddPlaceholderValueObject(object valueObject) {
            _placeholderValueObjects.Add(valueObject);
        }

        public void ClearPlaceHolderValues() {
            _placeholderValueObjects.Clear();
        }

        /// <summary>
        /// Values set here are keyed by the full placeholder code, brackets and dollar signs
        /// included, and take precedence over any value read from the value objects.
        /// </summary>
        public void SetPlaceholder(string replacementCode, string value) {
            _placeholderManager.SetPlaceholder(replacementCode, value);
        }

        /// <summary>
        /// Same flow as the overload without log texts, plus a journal entry on the customer when
        /// the configuration asks for mail logging.
        /// </summary>
        public void SendMessage(string templateId, Customer customer, string logEmailHeadline, string logEmailBody,
            params Attachment[] attachments) {
            if(!IsConfigured) {
                var exception = new MailConfigurationException();
                SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
            } else {
                // The template is chosen by matching CategoryId; an unknown id raises SendError
                // with the missing-template message and sends nothing.
                var emailTemplate = MailConfiguration.Templates.FirstOrDefault(t => t.CategoryId == templateId);
                if(emailTemplate == null) {
                    var exception = new Exception(Common.MissingEmailTemplateError);
                    SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
                } else {
                    try {
                        // The customer goes last so that previously added value objects win for
                        // placeholders both can fill, and it is removed again right after the body
                        // is built.
                        _placeholderValueObjects.Add(customer);
                        var body = _placeholderManager.FillTemplatePlaceholder(emailTemplate.Body, _placeholderValueObjects.ToArray());
                        _placeholderValueObjects.RemoveAt(_placeholderValueObjects.Count - 1);
                        // The inner SendMessage returns as soon as the sender thread is started,
                        // so the journal entry below is written before delivery is confirmed.
                        SendMessage(MailConfiguration.ServerConfiguration, customer.Contact.Email, emailTemplate.Subject, body,
                            attachments);
                        if(MailConfiguration.LogMailInCustomerHistory) {
                            customer.AddJournalEntry(logEmailHeadline, logEmailBody, false, true);
                        }
                    } catch(Exception exception) {
                        SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
                    }
                }
            }
        }

        /// <summary>
        /// Same template lookup and placeholder filling as the overload above, without any journal
        /// entry.
        /// </summary>
        public void SendMessage(string templateId, Customer customer, params Attachment[] attachments) {
            if(!IsConfigured) {
                var exception = new MailConfigurationException();
                SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
            } else {
                var emailTemplate = MailConfiguration.Templates.FirstOrDefault(t => t.CategoryId == templateId);
                if(emailTemplate == null) {
                    var exception = new Exception(Common.MissingEmailTemplateError);
                    SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
                } else {
                    try {
                        _placeholderValueObjects.Add(customer);
                        var body = _placeholderManager.FillTemplatePlaceholder(emailTemplate.Body, _placeholderValueObjects.ToArray());
                        _placeholderValueObjects.RemoveAt(_placeholderValueObjects.Count - 1);
                        SendMessage(MailConfiguration.ServerConfiguration, customer.Contact.Email, emailTemplate.Subject, body,
                            attachments);
                    } catch(Exception exception) {
                        SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
                    }
                }
            }
        }

        public void SendMessage(ServerConfiguration configuration, string recipient, string subject, string body,
            IEnumerable<Attachment> attachments = null) {
            // The sender address comes from the server configuration or license through a helper;
            // a null or blank result fails the validation below.
            var senderEmail = ApplicationHelperTools.GetSenderEmail(configuration);

            // Missing server, recipient or sender produces one error whose message includes both
            // addresses and the configuration's display string, raised through SendError.
            if(string.IsNullOrEmpty(configuration.SmtpServer) || string.IsNullOrEmpty(recipient) || senderEmail == null ||
                senderEmail.Trim() == string.Empty) {
                var invalidData = new Exception(Common.InvalidEmailConfig + "\r\nTo:" + recipient + "\r\nFrom" +
                                                senderEmail + "\r\n" + configuration.DisplayConfigString());
                SendError?.Invoke(this, new AsyncCompletedEventArgs(invalidData, true, null));
            } else {
                try {
                    // Reply-To is derived from the current user and the mail configuration and is
                    // set only when it is not blank.
                    var replyTo = ApplicationHelperTools.GetReplyToEmail(
                        EvmeVioApplication.Instance.UserManager.GetCurrentUser(), MailConfiguration);
                    _message = new MailMessage {
                        From = new MailAddress(senderEmail),
                        Subject = subject,
                        Body = body,
                        IsBodyHtml = configuration.SendAsHtml
                    };

                    if(replyTo.Trim() != string.Empty) {
                        _message.ReplyTo = new MailAddress(replyTo);
                    }

                    // Workaround, um auf App.Config von Mono verzichten zu können.
                    try {
                        // A Message-ID is added only when absent, built from a new GUID and the
                        // text after the first '@' of the sender address; a failure here is only
                        // logged so sending continues.
                        if(_message.Headers["Message-ID"] == null) {
                            _message.Headers.Add("Message-ID",
                                $"<{Guid.NewGuid()}@{senderEmail?.Split('@')?[1]}>");
                        }
                    } catch(Exception x) {
                        LogManager.GetLogger(typeof(MailMessenger)).Error("Failed to set Message-ID: " + x);
                    }

                    // Exactly one recipient is added per send.
                    _message.To.Add(new MailAddress(recipient));

                    if(attachments != null) {
                        foreach(var attachment in attachments) {
                            // The caller's attachments become owned by the message and are
                            // disposed with it in ClientSendCompleted.
                            _message.Attachments.Add(attachment);
                        }
                    }

                    var client = new SmtpClientExtended(configuration.SmtpServer, configuration.ServerPort) {
                        EnableSsl = configuration.UseSsl
                    };

                    // Disclosing the domain of an organization is a bad practice.
                    // Thats why the client domain should be cleared from special characters completely
                    // i.e. a bunch of whitespaces

                    client.ClientDomain = RemoveSpecialCharacters(client.ClientDomain);

                    // Credentials are set only when both username and password are non-blank after
                    // trimming; otherwise default credentials are turned off and the server is
                    // used without authentication.
                    if(!string.IsNullOrEmpty(configuration.Username.Trim()) &&
                        !string.IsNullOrEmpty(configuration.Password.Trim())) {
                        client.Credentials = new System.Net.NetworkCredential(configuration.Username,
                            configuration.Password);
                    } else {
                        client.UseDefaultCredentials = false;
                    }

                    // http://msdn.microsoft.com/en-us/library/system.net.mail.smtpclient.sendasyncCancel%28VS.80%29.aspx
                    var senderThread = new Thread(() => {
                        _sendError = null;
                        try {
                            // Reset clears any signal left from an earlier send on this instance
                            // before the new wait begins.
                            _waitEvent.Reset();
                            client.SendCompleted += ClientSendCompleted;
                            client.SendAsync(_message, null);
                            _waitEvent.WaitOne();
                            if(_sendError != null) {
                                SendError?.Invoke(this, new AsyncCompletedEventArgs(_sendError, true, null));
                            }
                        } catch(Exception exception) {
                            // A synchronous failure of SendAsync is recorded and the handle is set
                            // so the state matches a completed send, then SendError is raised
                            // directly.
                            _sendError = exception;
                            _waitEvent.Set();
                            SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
                        }
                    });

                    // On firing the timer disposes itself, cancels the pending send, raises a
                    // timeout error and releases the sender thread.
                    _sendTimer = new Timer(o => {
                        _sendTimer.Dispose();
                        client.SendAsyncCancel();
                        SendError?.Invoke(this, new AsyncCompletedEventArgs(new Exception(Common.EmailSendTimeout), true, null));
                        _waitEvent.Set();
                    });

                    // The due time is SendTimeout in milliseconds and period 0 makes the timer
                    // fire once; it is armed before the thread starts so the timeout covers the
                    // whole send.
                    _sendTimer.Change(configuration.SendTimeout, 0);
                    senderThread.Start();
                } catch(Exception exception) {
                    SendError?.Invoke(this, new AsyncCompletedEventArgs(exception, true, null));
                }
            }
        }

        /// <summary>
        /// Reduces the error to its innermost exception, which usually holds the real SMTP or
        /// socket cause. On success the wait handle is released and any attached SendCompleted
        /// handler is notified.
        /// </summary>
        private void ClientSendCompleted(object sender, AsyncCompletedEventArgs e) {
            // Disposing the timer here keeps the timeout from firing after a completed send;
            // disposing the message also releases its attachment streams.
            _sendTimer?.Dispose();
            if(_message != null) {
                _message.Dispose();
                _message = null;
            }

            if(e.Error != null) {
                _sendError = e.Error;
                // Nested exceptions are unwrapped down to the innermost one, so SendError carries
                // that error rather than the outer wrapper.
                while(_sendError.InnerException != null) {
                    _sendError = _sendError.InnerException;
                }
                _waitEvent.Set();
            } else {
                // The handle is set before SendCompleted is raised, so the sender thread can
                // finish while handlers run.
                _waitEvent.Set();
                SendCompleted?.Invoke(this, e);
            }
        }

        /// <summary>
        ///     Removes any special characters from a string.
        /// </summary>
        /// <param name="str">The string to remove characters from.</param>
        /// <returns>The string cleaned of special characters.</returns>
        public static string RemoveSpecialCharacters(string str) {
            // Keeps digits, characters from 'A' to 'z', '.', '_' and '-' and drops the rest; for
            // example "mail host-1.local!" becomes "mailhost-1.local", and letters outside ASCII
            // are removed.
            var sb = new StringBuilder();
            foreach(var c in str) {
                if(c >= '0' && c <= '9' || c >= 'A' && c <= 'z' || c == '.' || c == '_' || c == '-') {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Links a placeholder type to its display title and to the property name read by reflection
    /// from value objects.
    /// </summary>
    public class Placeholder {
        public Placeholder(PlaceholderType type, string title, string property)
        {
            Type = type;
            Title = title;
            Property = property;
        }

        public PlaceholderType Type { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The code searched for in templates is the title wrapped in "[$" and "$]", so the title
        /// "Datum" yields "[$Datum$]".
        /// </summary>
        public string PlaceholderCode => "[$" + Title + "$]";
        public string Property { get; set; }
    }

    public class PlaceholderManager {
        private readonly UserConfiguration _configuration;
        private readonly string _currentUserName;

        // Hält alle anderen Platzhalter, die das Programm noch kennt und die über das Programm ausgefüllt werden müssen.
        private static readonly List<Placeholder> Placeholders = new List<Placeholder>
        {
            new Placeholder(PlaceholderType.Salutation,
                Globalization.GlobalizationManager.Instance.GetString("controls", Globalization.DictionaryType.UI, "Configuration.Email.placeholder.Salutation"), "Gender"),
            new Placeholder(PlaceholderType.CustomerCode,
                Globalization.GlobalizationManager.Instance.GetString("controls", Globalization.DictionaryType.UI, "Configuration.Email.placeholder.CustomerCode"), "CustomerCode"),
            new Placeholder(PlaceholderType.GivenName,
                Globalization.GlobalizationManager.Instance.GetString("controls", Globalization.DictionaryType.UI, "Configuration.Email.placeholder.GivenName"), "GivenName"),
            new Placeholder(PlaceholderType.Name,
                Globalization.GlobalizationManager.Instance.GetString("controls", Globalization.DictionaryType.UI, "Configuration.Email.placeholder.Name"), "Name"),
            new Placeholder(PlaceholderType.Birthday,
                Globalization.GlobalizationManager.Instance.GetString("controls", Globalization.DictionaryType.UI, "Configuration.Email.placeholder.Birthday"), "Birthday"),
            new Placeholder(PlaceholderType.TrainerName,
                Globalization.GlobalizationManager.Instance.GetString("controls", Globalization.DictionaryType.UI, "Configuration.Email.placeholder.TrainerName"), "TrainerName"),

            new Placeholder(PlaceholderType.Date, "Datum", "ActualBegin"),
            new Placeholder(PlaceholderType.OldDate, "altes Datum", "PreviousBegin"),
            new Placeholder(PlaceholderType.AppointmentType, "Termintyp", "CategoryObject"),
            new Placeholder(PlaceholderType.AppAuthCode, "App Authorisierungscode", "AppAuthCode"),
            new Placeholder(PlaceholderType.TrainerEmail, SystemStrings.EmailPlaceholder_TrainerEmail, "TrainerEmail"),
            new Placeholder(PlaceholderType.MultiAppointmentNotification, SystemStrings.EmailPlaceholder_MultiAppointmentNotification, "MultiAppointment"),
            new Placeholder(PlaceholderType.HTMLMultiAppointmentNotification, SystemStrings.EmailPlaceholder_HTMLMultiAppointmentNotification, "HTMLMultiAppointment"),
            new Placeholder(PlaceholderType.LineFeed, SystemStrings.EmailPlaceholder_Linefeed, "Zeilenwechsel"),
            new Placeholder(PlaceholderType.MessageBody, SystemStrings.EmailPlaceholder_MessageBody, "Message Body"),
            new Placeholder(PlaceholderType.MessageSubject, SystemStrings.EmailPlaceholder_MessageSubject, "Message Subject")
        };

        /// <summary>
        /// Per-instance values set through SetPlaceholder, keyed by full placeholder code; they
        /// persist for the manager's lifetime.
        /// </summary>
        private readonly Dictionary<string, string> PlaceholderDictionary = new Dictionary<string, string>();

        public PlaceholderManager(UserConfiguration configuration) {
            _configuration = configuration;
            try {
                // The trainer name is the current team member's display name; if that lookup
                // throws, the current user's name is used instead.
                _currentUserName = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName;
            } catch {
                _currentUserName = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;
            }
        }



        /// <summary>
        /// Returns the first placeholder of the given type, or null when the list has none.
        /// </summary>
        public static Placeholder Placeholder(PlaceholderType type) {
            return GetPlaceholders().FirstOrDefault(p => p.Type == type);
        }

        /// <summary>
        ///     Returns all placeholders known by application
        /// </summary>
        /// <returns>List of supported Placeholders</returns>
        public static List<Placeholder> GetPlaceholders() {
            // Returns the shared static list itself, so a caller that changes it changes the
            // placeholders seen by every manager.
            return Placeholders;
        }

        public void SetPlaceholder(string replacementCode, string value) {
            // Adds a new code or overwrites the value of an existing one, so the last value set
            // wins.
            if(PlaceholderDictionary.ContainsKey(replacementCode)) {
                PlaceholderDictionary[replacementCode] = value;
            } else {
                PlaceholderDictionary.Add(replacementCode, value);
            }
        }

        public string FillTemplatePlaceholder(IEnumerable<string> templateLines, object source) {
            return FillTemplatePlaceholder(templateLines, new[] { source });
        }

        /// <summary>
        /// For each template line, every placeholder code found in it is replaced from the
        /// dictionary, else from the sources in order, else removed; line-feed codes are handled
        /// after all other replacements.
        /// </summary>
        public string FillTemplatePlaceholder(IEnumerable<string> templateLines, params object[] source) {
            var sendAsHtml = MailMessenger.MailConfiguration.ServerConfiguration.SendAsHtml;
            var placeholders = GetPlaceholders();
            // The line-feed placeholder is present in the static list, so this lookup finds it
            // unless the list was changed.
            var placeholderLineFeed = Placeholder(PlaceholderType.LineFeed).PlaceholderCode;
            var returnString = new StringBuilder();
            foreach(var templateLine in templateLines) {
                var replaceLine = templateLine;
                foreach(var placeholder in placeholders) {
                    // The presence check uses the original template line, and line-feed codes are
                    // skipped here because the block below turns them into breaks.
                    if(placeholder.PlaceholderCode == placeholderLineFeed || !templateLine.Contains(placeholder.PlaceholderCode)) {
                        continue;
                    }
                    var placeholderReplacementFound = false;
                    if(PlaceholderDictionary.ContainsKey(placeholder.PlaceholderCode)) {
                        replaceLine = replaceLine.Replace(placeholder.PlaceholderCode, PlaceholderDictionary[placeholder.PlaceholderCode]);
                        placeholderReplacementFound = true;
                    } else {
                        // Every source that yields text calls Replace, but after the first one the
                        // code is gone from the line, so the first source with a value wins; with
                        // sources [appointment, customer] an appointment property beats the
                        // customer's.
                        foreach(var sourceObject in source) {
                            string placeholderReplaceText;
                            if(!TryGetPlaceholderReplaceText(placeholder, sourceObject, out placeholderReplaceText)) {
                                continue;
                            }
                            replaceLine = replaceLine.Replace(placeholder.PlaceholderCode, placeholderReplaceText);
                            placeholderReplacementFound = true;
                        }
                    }
                    if(!placeholderReplacementFound) {
                        // A code no source could fill is removed, so "Hallo [$Name$]," with no
                        // name becomes "Hallo ,".
                        replaceLine = replaceLine.Replace(placeholder.PlaceholderCode, string.Empty);
                    }
                }
                // In HTML mode a line containing the line-feed code is appended without a trailing
                // newline and joins the next template line. In plain-text mode each code becomes a
                // line break.
                if(replaceLine.Contains(placeholderLineFeed)) {
                    if(sendAsHtml) {
                        returnString.Append(replaceLine.Replace(placeholderLineFeed, "<br/>"));
                    } else {
                        // In plain text "A[LF]B" becomes two lines "A" and "B"; a code at the
                        // line's end leaves an extra empty line.
                        var lines = replaceLine.Replace(placeholderLineFeed, "\n").Split('\n');
                        foreach(var line in lines) {
                            returnString.AppendLine(line);
                        }
                    }
                } else {
                    returnString.AppendLine(replaceLine);
                }
            }
            return returnString.ToString();
        }

        private static object GetPropertyValue(Placeholder placeholder, object source) {
            // Looks up a public instance property named by the placeholder; a null source or
            // missing property gives null.
            var memberInfo = source?.GetType().GetProperty(placeholder.Property);
            return memberInfo?.GetValue(source, null);
        }

        /// <summary>
        /// Returns false only for a null source or missing property; a present property's value is
        /// unboxed to T, so a value of another type, or null for a non-nullable T such as DateTime,
        /// throws and ends the template fill.
        /// </summary>
        private static bool TryGetPropertyValue<T>(Placeholder placeholder, object source, out T destination) {
            var memberInfo = source?.GetType().GetProperty(placeholder.Property);
            if(memberInfo == null) {
                destination = default(T);
                return false;
            }
            destination = (T)memberInfo.GetValue(source, null);
            return true;
        }

        private bool TryGetPlaceholderReplaceText(Placeholder placeholder, object source, out string placeholderReplaceText) {
            // A null source never supplies text, so it is skipped by the caller's source loop.
            if(source == null) {
                placeholderReplaceText = string.Empty;
                return false;
            }

            object replaceText;
            switch(placeholder.Type) {
                case PlaceholderType.Salutation:
                    int? genderType;
                    // The gender property is read as a nullable int; a property that exists but
                    // holds null makes .Value throw below.
                    if(TryGetPropertyValue(placeholder, source, out genderType)) {
                        // Each known gender maps to its configured salutation, and Undetermined as
                        // well as any unknown number map to SalutationEmpty.
                        switch(genderType.Value) {
                            case (int)Customer.GenderType.Male:
                                placeholderReplaceText = _configuration.SalutationMale;
                                break;
                            case (int)Customer.GenderType.Female:
                                placeholderReplaceText = _configuration.SalutationFemale;
                                break;
                            case (int)Customer.GenderType.Divers:
                                placeholderReplaceText = _configuration.SalutationDiverse;
                                break;
                            case (int)Customer.GenderType.Undetermined:
                                placeholderReplaceText = _configuration.SalutationEmpty;
                                break;
                            default:
                                placeholderReplaceText = _configuration.SalutationEmpty;
                                break;
                        }
                        return true;
                    } else {
                        placeholderReplaceText = string.Empty;
                        return false;
                    }
                case PlaceholderType.TrainerName:
                    // The trainer name ignores the source's content, so the first non-null source
                    // always fills this placeholder.
                    placeholderReplaceText = _currentUserName;
                    return true;
                case PlaceholderType.TrainerEmail:
                    // The team member's email is used, falling back to the license email when
                    // blank; false is returned only when both are blank.
                    placeholderReplaceText = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).Email;

                    if(string.IsNullOrEmpty(placeholderReplaceText.Trim())) {
                        placeholderReplaceText = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Email;
                    }

                    return !string.IsNullOrEmpty(placeholderReplaceText.Trim());
                case PlaceholderType.Birthday:
                    DateTime birthday;
                    if(TryGetPropertyValue(placeholder, source, out birthday)) {
                        // The birthday is formatted with the localized short date pattern rather
                        // than the default ToString.
                        placeholderReplaceText = birthday.ToString(LocalizationProperties.LocalizedShortDatePattern);
                        return true;
                    } else {
                        placeholderReplaceText = string.Empty;
                        return false;
                    }
                case PlaceholderType.Date:
                    DateTime date;
                    if(TryGetPropertyValue(placeholder, source, out date)) {
                        // Date and time are formatted separately and inserted into a pattern that
                        // receives the date as the first and the time as the second argument.
                        placeholderReplaceText = string.Format(
                                SystemStrings.AppointmentEmailDatePattern,
                                date.ToString(LocalizationProperties.LocalizedShortDatePattern),
                                date.ToString(LocalizationProperties.LocalizedShortTimePattern)
                              );
                        return true;
                    }
                    // When the source has no such property, control falls to the generic lookup
                    // below, which then also finds no property and returns false.
                    break;
            }

            // The remaining types use the property value's ToString, so, for example, the old date
            // is not formatted with the localized patterns, and a null value counts as not found.
            replaceText = GetPropertyValue(placeholder, source);
            if(replaceText != null) {
                placeholderReplaceText = replaceText.ToString();
                return true;
            } else {
                placeholderReplaceText = string.Empty;
                return false;
            }
        }
    }
}
