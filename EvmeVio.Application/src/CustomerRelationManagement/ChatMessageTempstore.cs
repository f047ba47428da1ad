/*
 * Keeps the latest text per customer id in a static dictionary shared by all instances, for about
 * ten minutes. SetMessage replaces any earlier text and then purges expired entries.
 * GetLastMessage returns the stored text or an empty string, and purges only on a miss.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class ChatMessageTempstore
    {
        private static Dictionary<string, Message> Messages = new Dictionary<string, Message>();

        public void SetMessage(string customerId, string text)
        {
            if (Messages.ContainsKey(customerId))
            {
                Messages[customerId] = new Message(text);
            }
            else
            {
                Messages.Add(customerId, new Message(text));
            }

            DeleteOldMessages();
        }

        /// <summary>
        /// A hit returns the text even after ten minutes: stored at 10:00 and read at 10:15 with no
        /// calls in between, it is still returned.
        /// </summary>
        public string GetLastMessage(string customerId)
        {
            if (Messages.ContainsKey(customerId))
            {
                return Messages[customerId].Text;
            }
            else
            {
                DeleteOldMessages();
                return string.Empty;
            }
        }

        /// <summary>
        /// Expired keys are collected first and removed afterwards, because removing from a
        /// Dictionary while enumerating it throws.
        /// </summary>
        private void DeleteOldMessages()
        {
            var deletedClientIds = new List<string>(); 
            foreach (var messageItem in Messages)
            {
                // Uses local DateTime.Now on both sides; an entry expires only when strictly more
                // than ten minutes old.
                if (DateTime.Now.Subtract(messageItem.Value.Timestamp).TotalMinutes > 10)
                {
                    deletedClientIds.Add(messageItem.Key);
                }
            }

            foreach(var clientId in deletedClientIds)
            {
                Messages.Remove(clientId);
            }
        }

        private class Message
        {
            public DateTime Timestamp;
            public string Text;

            public Message(string text)
            {
                Timestamp = DateTime.Now;
                Text = text;
            }
        }
    }
}
