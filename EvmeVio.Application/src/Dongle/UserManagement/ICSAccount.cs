/*
 * Holds a link, username and password, plus a last-offline time that starts at 1 January 1980.
 */
using System;

namespace EvmeVio.Application.Dongle.UserManagement
{
    public class ICSAccount
    {
        public string Link;
        public string Username;
        public string Password;
        public DateTime LastOfflineOn { get; set; } = new DateTime(1980, 1, 1);
    }
}
