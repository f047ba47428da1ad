/*
 * Describes an account's state: nullable ids, status, scopes, kiosk access, email, names and a
 * short id.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using System;

    public class CheckAccountDTO
    {
        /// <summary>
        /// SetKioskFlag and ClearKioskFlag cast both ids to Guid, so a null id makes those calls
        /// throw.
        /// </summary>
        public Guid? AccountId { get; set; }
        public Guid? UserId { get; set; }

        public AccountStatus Status { get; set; }
        public string[] Scopes { get; set; }
        public bool KioskAccess { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ShortId { get; set; }
    }
}
