/*
 * Chat data in the sync API: a feed of messages between start and end timestamps, sync signals
 * naming the sender, license and message type, chat users, and quick-reply choices.
 */
#region

using System;

#endregion

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class ChatFeedDTO
    {
        public DateTime TimestampStart { get; set; }
        public DateTime TimestampEnd { get; set; }
        public ChatMessageDTO[] Messages { get; set; }
    }

    public class ChatSyncSignalDTO
    {
        public Guid Id { get; set; }
        public DateTime Timestamp { get; set; }
        public MessageType Type { get; set; }
        public Guid UserId { get; set; }

        public Guid SenderLicenseId { get; set; }
        /// <summary>
        /// Lower-case names such as senderUserId are written to JSON exactly as spelled; when
        /// reading, Newtonsoft matches names case-insensitively by default.
        /// </summary>
        public Guid senderUserId { get; set; }
        public Guid licenseId { get; set; }
        public string senderName { get; set; }
    }

    public class ChatUserDTO
    {
        public Guid Id { get; set; }
        public string Avatar { get; set; }
        public string Name { get; set; }
    }

    public class QuickReplyDTO
    {
        public MessageType Type { get; set; }
        public bool KeepIt { get; set; }
        public QuickReplyValueDTO[] Values { get; set; }
    }

    public class QuickReplyValueDTO
    {
        public string Title { get; set; }
        public string value { get; set; }
        public string messageId { get; set; }
    }
}
