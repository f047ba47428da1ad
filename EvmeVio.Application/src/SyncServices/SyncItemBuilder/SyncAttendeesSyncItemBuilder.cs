/*
 * Wraps a SyncAttendeesDTO as a "SyncAttendees" sync item with the action the caller chooses,
 * keyed by the appointment instance or series id. The DTO is serialised directly to a JObject.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;

namespace EvmeVio.Application.SyncServices.SyncItemBuilder
{
    public class SyncAttendeesSyncItemBuilder : AbstractSyncItemBuilder<SyncAttendeesDTO>
    {
        public const string TypeId = "SyncAttendees";

        public SyncAttendeesSyncItemBuilder(ref SyncAttendeesDTO appointmentChangeDTO, SyncActionType syncAction)
        {
            ITeamMember currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            string createdBy = currentTeamMember != null ? currentTeamMember.DisplayName : "System";

            // InstanceId wins when set; otherwise SeriesId is used. If neither has a value, the
            // .Value access throws InvalidOperationException.
            var entityId = appointmentChangeDTO.InstanceId.HasValue ? appointmentChangeDTO.InstanceId.Value : appointmentChangeDTO.SeriesId.Value;
            this.WithPayload(appointmentChangeDTO)
                .WithPayloadEntityId(entityId.ToString())
                .WithType(TypeId)
                .WithAction(syncAction)
                .WithCreatedByDisplayName(createdBy);
        }

        protected override JObject SerializePayload(SyncAttendeesDTO payload)
        {
            using (new DatabaseSession())
            {
                // There is no conversion step: a null payload gives null, and anything else is
                // serialised as it is.
                if (payload == null)
                {
                    return null;
                }
                else
                {
                    return JObject.FromObject(payload);
                }
            }
        }
    }

    /// <summary>
    /// Only stores the DTO it is given.
    /// </summary>
    public class SyncAttendeesSyncItem : SyncItem
    {
        private SyncAttendeesDTO AppointmentChange;

        public SyncAttendeesSyncItem(ref SyncAttendeesDTO appointmentChange)
        {
            this.AppointmentChange = appointmentChange;
        }
    }
}
