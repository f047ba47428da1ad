/*
 * Holds one timestamp, ChangedAfter, as plain data with no logic.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using System;

    public class AccountUpdateDTO
    {
        public DateTime ChangedAfter { get; set; }
    }
}
