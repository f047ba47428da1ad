/*
 * Holds an email, a scope list and a contact id as plain data.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    public class OnlineInvitationDTO
    {
        public string Email { get; set; }
        public string[] Scopes { get; set; }
        public string ContactId { get; set; }

    }
}
