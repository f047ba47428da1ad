/*
 * Response shape that GetAccountUpdates deserializes: a credit count plus the changed customer
 * records.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

    public class AccountUpdateResultDTO
    {
        public int CreditsLeft { get; set; }
        public CustomerDTO[] UpdatedAccounts { get; set; }
    }
}
