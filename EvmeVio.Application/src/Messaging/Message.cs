/*
 * Plain data for one message, defaulting to the current time, Normal priority and empty strings.
 */
using System;
using System.Drawing;

namespace EvmeVio.Application.Messaging
{
    public class Message
    {
        public Image Icon;
        public DateTime DateTime = DateTime.Now;
        public string Description = "";
        public MessageType MessageType;
        public string MessageText = "";
        public Priority Priority = Priority.Normal;
        public string Url = "";
    }
}
