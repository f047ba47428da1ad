/*
 * Event data carrying a username and user id, plus Cancel and Text, which handlers set and the
 * raiser reads back; Text starts empty.
 */
using System;

namespace EvmeVio.Application
{
    public class QueryEventArgs : EventArgs
    {
        #region Constructors

        public QueryEventArgs(string username, string userId)
        {
            Username = username;
            UserId = userId;
        }

        #endregion

        public string Username { get; }
        public string UserId { get; }
        public bool Cancel { get; set; }
        public string Text { get; set; } = string.Empty;
    }
}
