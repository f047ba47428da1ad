/*
 * Request body for setting or clearing a kiosk flag: user id, account id and an RFID string.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using System;

    public class KioskFlagDTO
    {
        public Guid UserId { get; set; }
        public Guid AccountId { get; set; }
        public string RfId { get; set; }
    }
}
