/*
 * Turns chat messages received from the online service into ChatMessage records tied to a local
 * customer, and also declares ChatEntry, a plain holder for one chat line.
 * ChatMessageDTOToChatMessage needs the matched customer; without one it logs and returns null.
 * Otherwise it copies the sender, text, media and timestamps, builds an image link carrying the
 * sync token through GetImageLink, and finally calls GenerateHash on the finished record.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;

using EvmeVio.Localization;

using EvmeVio.Application.CustomerRelationManagement;
using System;
using System.Drawing;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using log4net;

namespace EvmeVio.Application.SyncServices.Chat
{
    /// <summary>
    /// Plain property holder with no behaviour of its own.
    /// </summary>
    public class ChatEntry
    {
        public ChatEntry() { }
        public Guid Id { get; set; }
        public string Message { get; set; }
        public DateTime SendOn { get; set; }
        public DateTime ReceivedOnServer { get; set; }
        public bool FromMe { get; set; }
        public string Name { get; set; }
    }

    public static class ChatItemConverters
    {
        internal static ChatMessage ChatMessageDTOToChatMessage(ChatMessageDTO chatMessageDTO, Customer evmeVioCustomer, Guid onlineServiceUserId)
        {
            // With no matching customer, the sender id and text are logged and null is returned,
            // so callers must expect null.
            if (evmeVioCustomer == null)
            {
                ILog logger = LogManager.GetLogger(typeof(ChatItemConverters));
                logger.Error("Received chat message for unknown customer with OnlineServiceUserId=" + onlineServiceUserId.ToString() + "\r\nContent:" + chatMessageDTO.Text);

                return null;
            }
            // True only when the customer has an OnlineServiceUserId equal to the DTO sender's id,
            // meaning the customer wrote the message. A customer without that id always yields
            // false.
            var isReceivedMessage = evmeVioCustomer.OnlineServiceUserId.HasValue && evmeVioCustomer.OnlineServiceUserId.HasValue && evmeVioCustomer.OnlineServiceUserId.Value == chatMessageDTO.User.Id;

            // Created, SendOnDateTime and ServerTimestamp all come from the same CreatedAt
            // converted to local time, and both audit names are fixed to "system".
            var chatMessage = new ChatMessage
            {
                CreatedBy = "system",
                ChangedBy = "system",

                CustomerId = evmeVioCustomer.Internal.InternalId,
                ExternalMessageId = chatMessageDTO.Id.ToString(),
                IsReceivedMessage = isReceivedMessage,
                LocationId = EvmeVioApplication.Instance.CRM.CurrentLocation?.Id,
                Lanvario3CustomerId = evmeVioCustomer.OnlineServiceUserId,
                SenderName = chatMessageDTO.User.Name,
                SendOnDateTime = chatMessageDTO.CreatedAt.ToLocalTime(),
                Text = chatMessageDTO.Text,
                MessageType = (int)chatMessageDTO.Type,
                Avatar = chatMessageDTO.User?.Avatar,
                Image = GetImageLink(chatMessageDTO.Image, chatMessageDTO.Type),
                Video = chatMessageDTO.Video,
                ServerTimestamp = chatMessageDTO.CreatedAt.ToLocalTime(),
                Created = chatMessageDTO.CreatedAt.ToLocalTime(),
            };

            // Runs after every field is assigned, so it works on the final values.
            chatMessage.GenerateHash();

            return chatMessage;
        }

        /// <summary>
        /// Null or empty input gives null. Otherwise the result is the API base URL, then the
        /// relative path, then a token query: "/img/1.png" becomes base + "/img/1.png?token=" + the
        /// decoded sync token.
        /// </summary>
        private static string GetImageLink(string imageLink, MessageType type)
        {
            if (string.IsNullOrEmpty(imageLink))
            {
                return null;
            }

            return MCSyncServiceConfiguration.LanvaRioApiUrl + imageLink + "?token=" + ApplicationHelperTools.DecodeConnectionString(SyncTools.GetSyncToken());
        }
    }
}
