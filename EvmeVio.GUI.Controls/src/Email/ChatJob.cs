/*
 * Sends one chat message to each customer in a list on a background worker and builds a text
 * protocol of the outcome. The constructor fixes the headline, message body and sender identity.
 * StartJob connects the caller's progress and completion handlers to a new BackgroundWorker whose
 * DoWork is DoJob. DoJob builds each customer's text, hands it to SendMessage, and appends
 * delivery, timeout or failure lines to Protocol. At the end the protocol may be mailed, and it is
 * returned as the worker's result.
 */
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.Chat;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Email;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace EvmeVio.GUI.Controls.Email
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public class ChatJob
    {
        UserConfiguration MailConfig;
        EmailTemplate Template;
        List<Customer> LanvaRioRecipients;
        string MessageContent;
        string HeadLine;
        string TrainerName;
        string TrainerEmail;

        public string ProtocolEmailRecipient { get; }

        public bool Sending { get; set; }

        public string Protocol { get; private set; }

        #region JobManagment

        /// <summary>
        /// Internal thread object to send messages.
        /// </summary>
        BackgroundWorker _chatJobWorker;

        public ChatJob(UserConfiguration mailConfig, List<Customer> lanvaRioRecipients, string messageContent, string messageSubject, string protocolEmailRecipient)
        {
            MailConfig = mailConfig;
            ProtocolEmailRecipient = protocolEmailRecipient;
            // Picks the first template in the messaging category; its Subject supplies the
            // headline for every recipient.
            Template = MailConfig.Templates.FirstOrDefault(template => template.CategoryId == SystemStrings.IDs_EmailTemplateMessagingTemplate);
            LanvaRioRecipients = lanvaRioRecipients;
            MessageContent = string.Copy(messageContent);
            // The headline is built once: the subject token between [$ and $] in the template
            // subject is replaced by messageSubject, so all recipients share it.
            HeadLine = Template.Subject.Replace("[$" + SystemStrings.EmailPlaceholder_MessageSubject + "$]", messageSubject);
            TrainerName = EvmeVioApplication.Instance.UserManager?.GetCurrentTeamMember(false)?.Name;
            TrainerEmail = EvmeVioApplication.Instance.UserManager?.GetCurrentTeamMember(false)?.Email;

            // When there is no current team member, or it has no email, the license email is used
            // as the sender address.
            if (string.IsNullOrEmpty(TrainerEmail))
            {
                TrainerEmail = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Email;
            }
        }

        public void StartJob(ProgressChangedEventHandler reportProgress, RunWorkerCompletedEventHandler completedHandler)
        {
            _chatJobWorker = new BackgroundWorker();
            // This must be true before RunWorkerAsync, or each ReportProgress call in DoJob throws
            // InvalidOperationException.
            _chatJobWorker.WorkerReportsProgress = true;
            _chatJobWorker.DoWork += new DoWorkEventHandler(DoJob);
            _chatJobWorker.ProgressChanged += reportProgress;
            _chatJobWorker.RunWorkerCompleted += completedHandler;

            _chatJobWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and reports through _chatJobWorker, so it relies on StartJob
        /// having created the worker. A null or empty recipient list reports 100% and yields a null
        /// result.
        /// </summary>
        public void DoJob(object sender, DoWorkEventArgs e)
        {
            if (LanvaRioRecipients == null || LanvaRioRecipients.Count() == 0)
            {
                _chatJobWorker.ReportProgress(100);
                e.Result = null;
                return;
            }

            if (!EvmeVio.Application.SyncServices.MCSyncService.Config.Enabled)
            {
                ApplicationHelperTools.ShowWarning(Localization.Application.Support_APINotConnectedMessage, Localization.Application.Support_APINotConnectedInfo, false, false);
                return;
            }

            string content = "";
            content = MessageContent;

            if (MailConfig.ServerConfiguration.SendAsHtml)
            {
                // Tags are stripped and entities decoded so the chat gets plain text, e.g. "<p>A
                // &amp; B</p>" becomes "A & B".
                content = HttpUtility.HtmlDecode(Regex.Replace(content, "<(.|\n)*?>", ""));
            }

            int customerCount = LanvaRioRecipients.Count();
            int customerIndex = 0;

            foreach (Customer recipient in LanvaRioRecipients)
            {
                // Progress is the share of recipients already handled, with a floor of 5. With 4
                // recipients the steps are 5, 25, 50 and 75, then 100 after the loop.
                _chatJobWorker.ReportProgress(Math.Max(customerIndex * 100 / customerCount, 5));
                Recipient recipientData = MessagingJob.CustomerToRecipient(recipient, ref MailConfig, TrainerName, TrainerEmail);

                string message = HeadLine + "\r\n" + content;

                // The [$Zeilenwechsel$] token becomes CRLF before the recipient variables are
                // substituted.
                message = message.Replace("[$Zeilenwechsel$]", "\r\n");

                // Variables are substituted after the headline is prepended, so tokens in the
                // headline are filled per recipient too.
                foreach (KeyValuePair<string, string> variable in recipientData.Variables)
                {
                    message = message.Replace(variable.Key, variable.Value);
                }

                int waitCount = 0;
                // Waits while a send is still flagged, polling every 200 ms for at most 75 rounds,
                // or 15 seconds. On the 75th round a timeout line is logged, but the message is
                // still sent afterwards.
                while (Sending && waitCount < 75)
                {
                    Thread.Sleep(200);
                    waitCount++;

                    if (waitCount == 75)
                    {
                        Protocol += string.Format(Localization.Application.Messaging_ChatTimeoutErrorMessage, recipient.Name, recipient.GivenName, recipient.Contact.Email);
                    }
                }

                string protocolBeforeSend = Protocol;
                SendMessage(message, recipient);
                // A delivery line is written only when there was no timeout and SendMessage
                // logged no failure.
                if (waitCount < 75 && Protocol == protocolBeforeSend)
                {
                    Protocol += string.Format(Localization.Application.Messaging_ChatMessageDelivered, recipient.Name, recipient.GivenName, recipient.Contact.Email);
                }
                customerIndex++;
            }
            _chatJobWorker.ReportProgress(100);

            MailMessenger mail = new MailMessenger();

            // The report mail goes out only when mail is configured and the protocol address is
            // valid. The entry noting this mail is appended after sending, so it is not part of
            // the mailed text.
            if (MailMessenger.IsConfigured && ApplicationHelperTools.IsValidEmail(ProtocolEmailRecipient))
            {
                mail.SendMessage(MailConfig.ServerConfiguration, ProtocolEmailRecipient, string.Format(Localization.Application.Messaging_ChatReportMailHeader, HeadLine), Protocol);
                Protocol += "\r\n" + string.Format(Localization.Application.Messaging_ChatReportReportMailProtocolEntry, ProtocolEmailRecipient);
            }

            e.Result = Protocol;
        }

        private void SendMessage(string text, Customer customer)
        {
            if (EvmeVioApplication.Instance.TrackDatabase)
            {
                ApplicationHelperTools.SvensDebugs("ChatJob.SendMessage.");
            }

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            ChatMessage message = new ChatMessage()
            {
                CustomerId = customer.Internal.InternalId,
                SendOnDateTime = DateTime.Now,
                IsReceivedMessage = false,
                SenderName = EvmeVioApplication.Instance.UserManager?.GetCurrentTeamMember(false)?.DisplayName,
                ServerTimestamp = DateTime.Now,
                Text = text,
                MessageType = (int)EvmeVio.Application.SyncServices.ApiConnector.DTOs.MessageType.text
            };

            message.GenerateHash();

            try
            {
                // Both the success path and the catch path reset Sending, so DoJob's wait loop is
                // released either way.
                Sending = true;
                // Value throws InvalidOperationException for a customer without an online service
                // id; the catch below then logs it as a failure.
                ChatService.Instance.SendMessage(message, customer.OnlineServiceUserId.Value);
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(customer);
                Sending = false;
            }
            catch (Exception e)
            {
                EvmeVioUI.Instance.ShowError(Localization.Application.ChatControl_SendMessageErrorHeadline, Localization.Application.ChatControl_SendMessageError, e, true);
                Protocol += string.Format(Localization.Application.Messaging_SendFailProtocolEntry, customer.Name, customer.GivenName, customer.Name, customer.Contact.Email, customer.CustomerCode, e.Message) + "\r\n";
                Sending = false;
            }
        }
        #endregion
    }
}
