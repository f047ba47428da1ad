/*
 * Keeps the local chat history in step with the remote chat API and sends new messages to it. An
 * incoming sync signal is matched to a customer, the feed since the newest stored message is
 * fetched, and each converted message is stored unless a message with the same hash exists; then
 * IncomingMessage is raised and reminders are refreshed. Outgoing messages go through
 * SendMessageAsync, which queues RunSendMessage on the thread pool; that opens its own
 * DatabaseSession, and DoSendMessage posts the text, stores the message locally and reports a
 * timestamp to the caller's callback. The lazily created Instance and the IncomingMessage handler
 * are the state shared between callers.
 */
using log4net;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using EvmeVio.Localization;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace EvmeVio.Application.SyncServices.Chat
{
    public class ChatService
    {

        /// <summary>
        /// Used only by RunSendMessage; the other methods fetch a logger at each call.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ChatService));


        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static ChatService _instance = null;
        public static ChatService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ChatService();
                }
                return _instance;
            }
        }

        internal bool ChatMessageIsValid(ChatMessage chatMessage)
        {
            return true;
        }

        /// <summary>
        /// Returns true on every path, so the return value never reports a failure; a null DTO, an
        /// empty UserId or an unknown customer are only logged.
        /// </summary>
        internal bool ProcessIncomingChatSignal(ChatSyncSignalDTO chatSyncSignalDTO, int sessionId)
        {
            string errorInfo;

            if (chatSyncSignalDTO?.UserId == Guid.Empty || chatSyncSignalDTO?.UserId == null)
            {
                LogManager.GetLogger(typeof(ChatService)).Error("Received ChatSyncSignal with empty userId.");
                return true;
            }
            // Falls back to the sender's user id when no customer matches UserId, but the feed
            // below is still requested for UserId.
            var customer = Customer.GetCustomerByOnlineServiceUserId(chatSyncSignalDTO.UserId, sessionId);
            if (customer == null)
            {
                customer = Customer.GetCustomerByOnlineServiceUserId(chatSyncSignalDTO.senderUserId, sessionId);

            }
            if (customer == null)
            {
                LogManager.GetLogger(typeof(ChatService)).Error("Received chat message for unknown customer. Tried to get customer by UserID " + chatSyncSignalDTO.UserId.ToString() + " and SenderUserId " + chatSyncSignalDTO.senderUserId.ToString());
                return true;
            }

            // On failure an empty feed is used, so no messages are stored but the event and
            // reminder refresh below still run.
            var chatFeedDTO = GetChatFeed(chatSyncSignalDTO.UserId, sessionId, out errorInfo);
            if (chatFeedDTO == null)
            {
                LogManager.GetLogger(typeof(ChatService)).Error("Error getting ChatFeed for incoming SyncEvent(" + errorInfo + "):" + chatSyncSignalDTO.Id);
                chatFeedDTO = new ChatFeedDTO()
                {
                    TimestampEnd = DateTime.Now,
                    TimestampStart = DateTime.Now.AddYears(-1),
                    Messages = new ChatMessageDTO[]
                {

                }
                };
            }
            foreach (var chatMessageDTO in chatFeedDTO.Messages)
            {
                // Messages the converter cannot map come back as null and are skipped.
                var chatMessage = ChatItemConverters.ChatMessageDTOToChatMessage(chatMessageDTO, customer, chatSyncSignalDTO.UserId);
                if (chatMessage == null)
                {
                    continue;
                }
                UpsertChatMessage(chatMessage, sessionId);
                
            }
           
            // fire event
            IncomingMessage?.Invoke(this, new IncomingMessageEventArgs()
            {
                OnlineServiceUserId = chatSyncSignalDTO.UserId
            });

            // Runs even when the feed had no new messages.
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(sessionId, customer);
            return true;
        }

        /// <summary>
        /// Builds the request from the newest locally stored message for this user.
        /// </summary>
        private ChatFeedDTO GetChatFeed(Guid userId, int sessionId, out string errorInfo)
        {
            var api = TrainingFeedbackService.CreateLanvaRioAPIClient();
            var getFeedRequest = new RestRequest("/chat/feed");
            // should get the latest message from the local database, 

            var timestampLastMessage = ChatMessage.GetTimeStampOfLatestMessageByLanvaRio3UserId(userId.ToString(), sessionId);
            
            // Steps back five minutes so messages near the boundary are not missed: a newest local
            // message at 10:00 asks for everything since 09:55, sent as UTC in round-trip "o"
            // format. Messages already stored come back again and are dropped by the hash check in
            // UpsertChatMessage.
            getFeedRequest.AddParameter("timestamp", timestampLastMessage.AddMinutes(-5).ToUniversalTime().ToString("o"));

           
            getFeedRequest.AddParameter("userId", userId);

            var response = api.Execute(getFeedRequest);
            ApplicationHelperTools.RestLogger(getFeedRequest, response);
            // A null response yields the offline text from the localized resources as errorInfo.
            if (response == null)
            {
                LogManager.GetLogger(typeof(ChatService)).Error("GetChatFeed: Got no response, endpoint unreachable?");
                errorInfo = Localization.Application.OnlineServicePopup_V3AccountStatusOffline;
                return null;
            }
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // A 200 whose body does not parse as a ChatFeedDTO does not return here; it falls
                // through to the error parsing below.
                try
                {
                    var chatFeedDTO = JsonConvert.DeserializeObject<ChatFeedDTO>(response.Content);
                    errorInfo = String.Empty;
                    return chatFeedDTO;
                }
                catch (Exception ex) // Did not get the response we wanted...
                {
                    LogManager.GetLogger(typeof(ChatService)).Error("GetChatFeed: Could not parse ChatFeedDTO:" + ex.ToString());
                }
            }

            // in other cases parse response content for error, see what happened
            if (!string.IsNullOrEmpty(response.Content))
            {
                // With a body present, errorInfo becomes the server's error message, or null if
                // the body is not an ErrorResponseDTO.
                ErrorResponseDTO errorResponse = null;
                try
                {
                    errorResponse = JsonConvert.DeserializeObject<ErrorResponseDTO>(response.Content);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(ChatService)).Error("GetChatFeed: Could not parse ErrorResponseDTO:" + ex.ToString());
                }
                LogManager.GetLogger(typeof(ChatService)).Error("GetChatFeed: Got no response, endpoint unreachable?");
                errorInfo = errorResponse?.Message;
                return null;
            }
            else
            {
                var httpStatus = response.StatusCode;
                // An empty body leaves only the status name, e.g. 404 gives "NotFound".
                errorInfo = Enum.GetName(typeof(System.Net.HttpStatusCode), httpStatus);
                return null;
            }

        }

        /// <summary>
        /// Sends one message as a multipart form to the batch endpoint; "userIds[0]" is the indexed
        /// field name for the single recipient. Returns true on upload success; otherwise shows a
        /// warning, logs the error and returns false.
        /// </summary>
        public bool PostChatMessage(Guid userId, PostChatMessageDTO message)
        {
            var api = MCSyncServiceConfiguration.LanvaRioApiUrl+"/chat/message/batch";
            var clientIdentifier = "evmevio " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            var postChatMessageParameter = new Dictionary<string, object>();
            postChatMessageParameter.Add("userIds[0]", userId);
            postChatMessageParameter.Add("text", message.Text);
            postChatMessageParameter.Add("value", message.Value);
            postChatMessageParameter.Add("type", message.Type);
            // Null when there is no current team member.
            postChatMessageParameter.Add("SenderName", EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false)?.DisplayName);

            if (message.MediaFile != null)
            {
                // The media file is read into memory only when one is set.
                postChatMessageParameter.Add("mediaFile", new MultiPartFormUpload.FileParameter(ApplicationHelperTools.FileToByteArray(message.MediaFile)));
            }
            string errorMsg = String.Empty;
            if (MultiPartFormUpload.Instance.Upload(api, userId, postChatMessageParameter, out errorMsg))
            {
                return true;
            }
            ApplicationHelperTools.ShowWarning(Localization.Application.ChatControl_SendMessageError, errorMsg);
            LogManager.GetLogger(typeof(ChatService)).Error("Error posting chat-message:" + errorMsg);
            return false;
        }

        /// <summary>
        /// When the message has no local CustomerId but a remote customer id, the customer is
        /// looked up by that id and its internal id is written back into the message before
        /// hashing.
        /// </summary>
        internal void UpsertChatMessage(ChatMessage chatMessage, int sessionId) {
            Customer customer;
            if (String.IsNullOrEmpty(chatMessage.CustomerId) && chatMessage.Lanvario3CustomerId != null)
            {
                customer = Customer.GetCustomerByOnlineServiceUserId(chatMessage.Lanvario3CustomerId.Value, sessionId);
                chatMessage.CustomerId = customer.Internal.InternalId;
            }
            else
            {
                customer = Customer.GetCustomerById(chatMessage.CustomerId);
            }
            // if chatmessage is new to the system, add it to the database
            chatMessage.GenerateHash();
            // The hash is generated before the lookup, so a message delivered again is recognised
            // and not inserted twice; reminders refresh only when a new row was inserted.
            var chatMessageFromDatabase = ChatMessage.GetMessageByHash(chatMessage.Hash, sessionId);
            if (chatMessageFromDatabase == null)
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, chatMessage);
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(sessionId, customer);
            }
        }



        /// <summary>
        /// Ignores the bool from PostChatMessage and returns the local clock time after the call.
        /// </summary>
        public DateTime SendMessage(ChatMessage message, Guid userId)
        {
            PostChatMessage(userId, MessageToMessageDTO(message));
            return DateTime.Now;
        }

        /// <summary>
        /// Carries only the text and sets the type to text; no value or media file is passed.
        /// </summary>
        private PostChatMessageDTO MessageToMessageDTO(ChatMessage message)
        {
            return new PostChatMessageDTO()
            {
                Text = message.Text,
                Type = MessageType.text
            };
        }


        /// <summary>
        /// A customer who is not a LanvaRio3 user gets a warning and the method returns without
        /// ever calling sendComplete.
        /// </summary>
        public void SendMessageAsync(ChatMessage message, Customer customer, Action<DateTime> sendComplete)
        {
            using (new DatabaseSession())
            {
                if (!customer.IsLanvaRio3User)
                {
                    ApplicationHelperTools.ShowWarning("Keine Verbindung zum Kunden",
                        "Sie haben nicht die Berechtigung, " + customer.GivenName + " " + customer.Name + " eine Chatnachricht zu senden.");
                    return;
                }

                // The argument order message, user id, callback must match the indexes unpacked in
                // RunSendMessage.
                ThreadPool.QueueUserWorkItem(RunSendMessage, new object[] { message, customer.OnlineServiceUserId, sendComplete });
            }
        }

        private void RunSendMessage(object state)
        {
            if (EvmeVioApplication.Instance.TrackDatabase)
            {

                ApplicationHelperTools.SvensDebugs("CrmApiFacade.RunSendMessage.");
            }

            // A boxed Guid unboxes to Guid? here; a null user id stays null.
            object[] args = state as object[];
            try
            {
                // This is a new Threadpool thread. Database() is Thread-bound. We need to open a new Database for the scope of this Thread.
                using (var session = new DatabaseSession())
                {
                    DoSendMessage(args[0] as ChatMessage, args[1] as Guid?, args[2] as Action<DateTime>, session);
                }
            }
            catch (Exception exp)
            {
                // Any exception, including one thrown by the callback, is logged and swallowed,
                // and sendComplete is then not called.
                Logger.Error(exp);
            }
        }

        private static void DoSendMessage(ChatMessage message, Guid? OnlineServiceUserId, Action<DateTime> sendComplete, DatabaseSession session)
        {
            if (EvmeVioApplication.Instance.TrackDatabase)
            {
                ApplicationHelperTools.SvensDebugs("CrmApiFacade.DoSendMessage.");
            }
            // The entry only gathers the timestamps used below.
            var entry = new ChatEntry();

            entry.Id = Guid.NewGuid();
            entry.Message = message.Text;

            // The 1970 default stands for "not sent"; the year check below separates it from a
            // real send time.
            var serverTime = new DateTime(1970, 1, 1);
            if (OnlineServiceUserId != null)
            {
                serverTime = ChatService.Instance.SendMessage(message, (Guid)OnlineServiceUserId);
                if (serverTime.Year > 2000)
                {
                    entry.ReceivedOnServer = serverTime;
                    entry.SendOn = message.SendOnDateTime.ToUniversalTime();
                    entry.Name = message.SenderName;
                }
            }
            // Without a send, ReceivedOnServer keeps its default value.
            message.ServerTimestamp = entry.ReceivedOnServer;
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, message);
            // After a send both values equal the send time; without one, the 1970 default is
            // larger than the default ReceivedOnServer and is what the callback receives.
            var dt = new DateTime(Math.Max(serverTime.Ticks, entry.ReceivedOnServer.Ticks));

            // Called on the thread-pool thread that runs RunSendMessage.
            sendComplete(dt);
        }


       

        // event that gets fired when a new chatmessage arrives
        public EventHandler<IncomingMessageEventArgs> IncomingMessage;


    }
    /// <summary>
    /// Holds the UserId from the sync signal whose feed was processed.
    /// </summary>
    public class IncomingMessageEventArgs: EventArgs
    {
        public Guid OnlineServiceUserId { get; set; }
        
    }


}    
