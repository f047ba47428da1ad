/*
 * Exposes a customer record through AccountData; the two flag properties have no modifier, so they
 * are private.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

    public class CheckAccountResultDTO
    {
        bool AccountExists { get; set; }
        bool invitationSend { get; set; }
        public CustomerDTO AccountData { get; set; }
    }
}
