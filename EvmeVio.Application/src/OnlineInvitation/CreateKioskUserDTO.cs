/*
 * Request body that CreateKioskAccount posts, built from a customer record, an RFID token and an
 * optional email.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

    using System;

    public class CreateKioskUserDTO
    {
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// CreateKioskAccount writes this as its enum name, not as a number.
        /// </summary>
        public Gender Gender { get; set; }
        public string RfIdToken { get; set; }
    }
}
