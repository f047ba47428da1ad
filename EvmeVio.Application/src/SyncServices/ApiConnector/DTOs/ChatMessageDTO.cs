using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    /// <summary>
    /// One chat message of a chat feed as the sync API sends it.
    /// </summary>
    public class ChatMessageDTO
    {
        public Guid Id { get; set; }
        public string Text { get; set; }
        public DateTime CreatedAt { get; set; }
        public MessageType Type { get; set; }
        public ChatUserDTO User { get; set; }
        public string Image { get; set; }
        public string Video { get; set; }
    }
}
