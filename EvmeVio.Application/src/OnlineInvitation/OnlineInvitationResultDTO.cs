/*
 * Invitation outcome: a success flag, a numeric error code with its message, a role, an account
 * type and a nullable account id.
 */
namespace EvmeVio.Application.OnlineInvitation
{
   using System;
   
    public class OnlineInvitationResultDTO
    {
        public string Email { get; set; }
        public int Error { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public int Role { get; set; }
        public string AccountType { get; set; }
        public Guid? AccountId { get; set; }

    }
}
