/*
 * Builds sync items of type "Appointment", with three thin subclasses fixing the Create, Update or
 * Delete action. The shared constructor picks the created-by name and lets the appointment's own
 * state override the requested action. It then sets payload, entity id, type and action through
 * the builder's fluent calls. SerializePayload converts the appointment to a DTO inside a new
 * DatabaseSession and returns it as a JObject, or null when the converter gives nothing.
 * AppointmentSyncItem only keeps a reference to an appointment.
 */
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Messaging;

using EvmeVio.Localization;

using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System;

namespace EvmeVio.Application.SyncServices.SyncItemBuilder
{
    public class AppoinmentUpdateSyncItemBuilder : AppointmentSyncItemBuilder
    {
        public AppoinmentUpdateSyncItemBuilder(Appointment appointment) : base(ref appointment, SyncActionType.Update) { }
    }

    public class AppoinmentDeleteSyncItemBuilder : AppointmentSyncItemBuilder
    {
        public AppoinmentDeleteSyncItemBuilder(Appointment appointment) : base(ref appointment, SyncActionType.Delete) { }
    }

    public class AppoinmentCreateSyncItemBuilder : AppointmentSyncItemBuilder
    {
        public AppoinmentCreateSyncItemBuilder(Appointment appointment) : base(ref appointment, SyncActionType.Create) { }
    }

    public class AppointmentSyncItemBuilder : AbstractSyncItemBuilder<Appointment>
    {
        public const string TypeId = "Appointment";

        public AppointmentSyncItemBuilder(ref Appointment appointment, SyncActionType syncAction)
        {

            ITeamMember currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // Falls back to "System" when no team member is signed in.
            string createdBy = currentTeamMember != null ? currentTeamMember.DisplayName : "System";

            // A deleted appointment is always sent as Delete, whatever action the caller asked
            // for.
            if (appointment.IsDeleted)
            {
                syncAction = SyncActionType.Delete;
            }

            Guid? teamMemberExternalCalendarId = null;
            Guid? resourceExternalCalendarId = null;

            // External calendar ids are looked up only for ids that are set; an empty id leaves
            // its value null.
            if (!String.IsNullOrEmpty(appointment.TeamMemberId))
            {
                teamMemberExternalCalendarId = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForTeamMember(appointment.TeamMemberId);
            }
            if (!String.IsNullOrEmpty(appointment.ResourceId))
            {
                resourceExternalCalendarId = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForResource(appointment.ResourceId);
            }

            // Delete is forced only when neither lookup found a calendar and at least one V5
            // calendar id is present. Both inner branches set the same action, so either id is
            // enough. Example: TeamMemberId is set but not in the cache, ResourceId is empty, and
            // the V5 team member calendar id is set; both lookups give null and an Update becomes
            // Delete.
            if (!teamMemberExternalCalendarId.HasValue && !resourceExternalCalendarId.HasValue)
            {
                if ((!string.IsNullOrEmpty(appointment.EvmevioV5TeamMemberCalendarId) || !string.IsNullOrEmpty(appointment.EvmevioV5ResourceCalendarId)))
                {
                    // Convert transferred appointment to delete on lanvario side
                    if (!string.IsNullOrEmpty(appointment.EvmevioV5ResourceCalendarId))
                    {
                        syncAction = SyncActionType.Delete;
                    }
                    if (!string.IsNullOrEmpty(appointment.EvmevioV5TeamMemberCalendarId))
                    {
                        syncAction = SyncActionType.Delete;
                    }
                }
            }

            // The appointment id becomes the entity id of the sync item.
            this.WithPayload(appointment)
                .WithPayloadEntityId(appointment.AppointmentId)
                .WithType(TypeId)
                .WithAction(syncAction)
                .WithCreatedByDisplayName(createdBy);
        }

        /// <summary>
        /// The session lives only for the conversion and is disposed before the JObject reaches the
        /// caller.
        /// </summary>
        protected override JObject SerializePayload(Appointment payload)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                var dto = ItemConverters.AppointmentToAppointmentDTO(payload, session);
                if(dto == null)
                {
                    return null;
                } else
                {
                    return JObject.FromObject(dto);
                }
                
            }
        }
    }

    public class AppointmentSyncItem : SyncItem
    {
        private Appointment Appointment;

        public AppointmentSyncItem(ref Appointment appointment)
        {
            this.Appointment = appointment;
        }
    }
}
