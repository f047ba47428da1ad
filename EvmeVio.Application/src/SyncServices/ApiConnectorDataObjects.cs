/*
 * Lists sync data object types, sync item states and sync actions, all with explicit values;
 * SyncItemStatus begins at Offline = -1.
 */
namespace EvmeVio.Application.SyncServices
{
    public enum DTOTypes
    {
        Undefined=0,
        Appointment=1,
        Attendee=2,
        RawData=3,
        Customer=4,
        TeamMember=5,
        Category=6

    }
    
    public enum SyncItemStatus
    {
         Offline=-1,
        IsSending=0,
        Sent=1,
        ToSend=2,
        Error=3,
        Invalid=4,
        Discarded=5,
        NonSyncableInternalOrDiscontinued=6
    }


    public enum SyncActionType
    {
        Create=0,
        Update=1,
        Delete=2,
        Upsert=3,
        Discard=4
    }

}
