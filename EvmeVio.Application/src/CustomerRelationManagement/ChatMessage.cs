/*
 * Database record of one chat message of a customer, mapped to the ChatMessage table through the
 * DataField attributes. The Text property keeps text in the ISOText column as marked Base64 of its
 * UTF-8 bytes, and reads both marked and unmarked values. GenerateHash derives a value from text,
 * type, hour and customer id, which GetMessageByHash can look up. The static getters build filter
 * strings, with quotes doubled by EscapeSqlValue, and run them in a given session. The timestamp
 * helpers return a fixed early date when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [Serializable]
    [DataTable("ChatMessage")]
    public class ChatMessage : Database.AbstractDataObject
    {
        [DataField("CustomerId", false, Database.DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId;

        [DataField("ExternalMessageId", false, Database.DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string ExternalMessageId;

        [DataField("IsReceivedMessage", false, Database.DataFieldTypes.Boolean)]
        public bool IsReceivedMessage;

        [DataField("SenderName", false, Database.DataFieldTypes.VarChar, 128)]
        public string SenderName;

        [DataField("SendOnDateTime", false, Database.DataFieldTypes.Date)]
        [DataFieldIndex(false)]
        public DateTime SendOnDateTime;

        [DataField("Text", false, Database.DataFieldTypes.Text)]
        public string ISOText;

        [DataField("SendSate", false, Database.DataFieldTypes.Integer)]
        public int SendState;

        [DataField("ServerTimeStamp", false, Database.DataFieldTypes.Date)]
        [DataFieldIndex(false)]
        public DateTime ServerTimestamp;

        /// <summary>
        /// A nullable Guid stored in a 36-character text column, which fits a Guid in its
        /// hyphenated form.
        /// </summary>
        [DataField("Lanvario3CustomerId", false, Database.DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public Guid? Lanvario3CustomerId;

        [DataField("MessageType", false, Database.DataFieldTypes.Integer)]
        public int MessageType;

        [DataField("Image", false, Database.DataFieldTypes.Text)]
        public string Image;

        [DataField("Avatar", false, Database.DataFieldTypes.VarChar, 250)]
        public string Avatar;

        [DataField("Video", false, Database.DataFieldTypes.VarChar, 250)]
        public string Video;

        /// <summary>
        /// 64 characters matches the truncation done in GenerateHash.
        /// </summary>
        [DataField("Hash", false, Database.DataFieldTypes.VarChar, 64)]
        [DataFieldIndex(false)]
        public string Hash;

        /// <summary>
        /// The getter decodes values that start with Base64Header and returns any other value
        /// unchanged. The setter always writes the marked form.
        /// </summary>
        public string Text
        {
            get
            {
                if (ISOText.StartsWith(Base64Header))
                {
                    // The 7 skips the prefix and must stay equal to the length of Base64Header, or
                    // decoding starts at the wrong character.
                    return Utf8.GetString(Convert.FromBase64String(ISOText.Substring(7)));
                }
                else
                {
                    return ISOText;
                }
            }
            set
            {
                // Each write is encoded, so even plain ASCII text is stored with the prefix and in
                // Base64.
                ISOText = Base64Header + Convert.ToBase64String(Utf8.GetBytes(value));
            }
        }

        public string GenerateHash()
        {
            // The timestamp is cut to the hour, so the same text and type within the same hour of
            // the same customer give the same hash. The "HH" pattern is a 24-hour clock, so 09:00
            // and 21:00 differ.
            var hashString = Text + MessageType.ToString() + ServerTimestamp.ToString("yyyyMMddHH");
            // The customer id is the second input to the HMAC; the result is cut to 64 characters
            // so it fits the Hash column.
            Hash = Tools.Cryptography.HMACCreator.CreateHMAC(hashString, CustomerId);
            if (Hash.Length > 64)
            {
                Hash = Hash.Substring(0, 64);
            }

            return Hash;
        }

        public static IEnumerable<ChatMessage> GetMessages(string customerId)
        {
            using (var session = new Database.DatabaseSession())
            {
                return GetMessages(customerId, session.SessionId);
            }
        }

        public static IEnumerable<ChatMessage> GetMessages(string customerId, int session)
        {
            // The filter is a raw condition string; EscapeSqlValue doubles single quotes so a
            // value like a'b stays inside the quoted literal. The result is the data layer's
            // objects cast to ChatMessage.
            var messageObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(ChatMessage), "CustomerId = '" + EscapeSqlValue(customerId) + "'", false);
            return (from message
                        in messageObjects
                    select (ChatMessage)message);
        }

        public static ChatMessage GetLastMessage(string customerId, int session)
        {
            // Sorted by SendOnDateTime descending and limited to one row, so this is the newest by
            // send time. A null list or no rows gives null.
            var messageObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(ChatMessage), "CustomerId = '" + EscapeSqlValue(customerId) + "'", "SendOnDateTime DESC", 1, false);
            return (messageObjects?.FirstOrDefault() as ChatMessage);
        }

        public static ChatMessage GetLastMessageByLanvario3UserId(string lanvario3UserId, int session)
        {
            // The column name goes through the connector's FieldName before being placed in the
            // filter.
            var messageObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(ChatMessage), EvmeVioApplication.Instance.Datalayer.Connector.FieldName("Lanvario3CustomerId") + " = '" + EscapeSqlValue(lanvario3UserId) + "'", "SendOnDateTime DESC", 1, false);
            return (messageObjects?.FirstOrDefault() as ChatMessage);
        }

        /// <summary>
        /// Returns a fixed early date instead of null when there is no message, so callers always
        /// get a DateTime to compare against.
        /// </summary>
        public static DateTime GetTimeStampOfLatestMessageByLanvaRio3UserId(string lanvario3UserId, int session)
        {
            var lastMessage = GetLastMessageByLanvario3UserId(lanvario3UserId, session);
            if (lastMessage == null)
            {
                return new DateTime(2000, 1, 1);
            }
            else
            {
                return lastMessage.SendOnDateTime;
            }
        }

        public static ChatMessage GetChatMessageById(string externalMessageId, int sessionId)
        {
            var dataFilter = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("ExternalMessageId") + "='" + EscapeSqlValue(externalMessageId) + "'";
            // At most one row is fetched. If several messages share an external id, only the first
            // one returned is used, and null or empty results give null.
            var list = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(ChatMessage), dataFilter, 1, true);
            if (list == null)
            {
                return null;
            }
            else
            {
                return (ChatMessage)list.FirstOrDefault();
            }
        }

        public static ChatMessage GetMessageByHash(string hash, int sessionId)
        {
            var dataFilter = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("Hash") + "='" + EscapeSqlValue(hash) + "'";
            var list = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(ChatMessage), dataFilter, 1, true);
            if (list == null)
            {
                return null;
            }
            else
            {
                return (ChatMessage)list.FirstOrDefault();
            }
        }

        public static DateTime GetTimeStampOfLatestMessage(string customerId, int sessionId)
        {
            var lastMessage = GetLastMessage(customerId, sessionId);
            if (lastMessage == null)
            {
                return new DateTime(2000, 1, 1);
            }
            else
            {
                return lastMessage.SendOnDateTime;
            }
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s. Null stays null, and string
        /// concatenation then turns it into an empty literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private System.Text.Encoding Iso = System.Text.Encoding.GetEncoding("ISO-8859-1");
        private System.Text.Encoding Utf8 = System.Text.Encoding.UTF8;
        private static readonly string Base64Header = "\u0008ase64:";
    }
}
