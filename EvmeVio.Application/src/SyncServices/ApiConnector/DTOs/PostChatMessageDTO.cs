/*
 * Body for posting a chat message: Id, text, MessageType, and a value and a media file, both as
 * strings.
 */
using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class PostChatMessageDTO
    {
        public Guid Id { get; set; }
        public string Text { get; set; }
        public MessageType Type { get; set; }
        public string Value { get; set; }
        public string MediaFile { get; set; }
    }
}
