/*
 * Holds a success flag and an account id as plain data.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using System;

    public class ChangeScopesResultDTO
    {
        public bool Success { get; set; }
        public Guid AccountId { get; set; }
    }
}
