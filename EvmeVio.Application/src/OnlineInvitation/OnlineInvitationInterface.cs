namespace EvmeVio.Application.OnlineInvitation
{
    /// <summary>
    /// Values below zero mean the online account could not be determined, and values from zero up
    /// are states of an existing invitation, so ordering comparisons depend on these fixed numbers.
    /// </summary>
    public enum AccountStatus
    {

        /// <summary>
        /// Keep these numbers unchanged, because stored or transmitted states are read back by
        /// value.
        /// </summary>
        Offline = -3,           //No connection to the invitation server
        Unchecked = -2,        // Unchecked
        NotFound = -1,        // no Online Account
        Incoming = 0,          // waiting for confirmation
        Pending = 1,           // waiting for begin
        Created = 2,           // Customer has been created
        Revoked = 3,          // Invitation has been revoked
        Deleted = 4,           // Invitation has been deleted
        Confirmed = 5,         // Customer has been accepted Invitation
        InProgress = 6,        // In progress
        AlreadyInUse = 7,      // Account is already in use regarding other data   
        UnsavedChanges = 8,     // Unsaved Changes
        NoEmail = 9,            // no Email
        Active = 10,
        InvitationPending = 11,
        Invited = 12,
        SignupCompleted = 13,
        Sent = 14,
        AccountUnknown = -4,    // account could not be determined
        WrongEmail = 16,
        Checksum = 17
    }

    public enum CustomerOnlineStatus
    {
        /// <summary>
        /// Zero is also the default of this enum, so an uninitialised value reads as connected.
        /// </summary>
        HasOnlineIdToken = 0,   // Customer is connected to Online Account
        NoToken = 1             // No Online Account
    }


    public enum InvitationType
    {
        /// <summary>
        /// The order gives CommonScope the value zero, which is the default of this enum.
        /// </summary>
        CommonScope,
        LanvaRio
    }

}
