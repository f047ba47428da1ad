/*
 * Wraps an attendee change in a sync item by handing the DTO to the base builder, always marked as
 * an Update action.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

namespace EvmeVio.Application.SyncServices.SyncItemBuilder {
    public class SyncAttendeesStoreSyncItemBuilder : SyncAttendeesSyncItemBuilder {
        public SyncAttendeesStoreSyncItemBuilder(SyncAttendeesDTO appointmentChangeDTO)
            : base(ref appointmentChangeDTO, SyncActionType.Update) {

        }
    }
}
