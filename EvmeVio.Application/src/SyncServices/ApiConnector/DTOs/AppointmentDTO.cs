/*
 * Defines JSON shapes for appointments in the sync API: AppointmentDTO holds the main fields, its
 * attendees and an AppointmentRawDTO with recurrence, course and attendee-limit data.
 * FromPayloadString reads a payload that is a JSON array of appointments.
 */
#region

using System;
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;
using Newtonsoft.Json;

#endregion

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class AppointmentRawDTO
    {
        public Guid? ServiceId { get; set; }
        public Guid? RelatedAppointmentId { get; set; }
        public string RRule { get; set; }
        public string ExRule { get; set; }
        public string ExDates { get; set; }
        public int CreatedWithUtcOffset { get; set; }
        public Guid? CourseId { get; set; }
        public int? MinAttendees { get; set; }
        public int? MaxAttendees { get; set; }
        public string AppointmentType { get; set; }
        public DateTime? DTStart { get; set; }
        public DateTime? DTEnd { get; set; }
        public string Status { get; set; }
    }

    public class AppointmentDTO
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Start and End keep ApplicationHelperTools.DateTimeMinValue when the JSON omits them, and
        /// Attendees starts as an empty list for the same case.
        /// </summary>
        public DateTime Start { get; set; } = ApplicationHelperTools.DateTimeMinValue;
        public DateTime End { get; set; } = ApplicationHelperTools.DateTimeMinValue;

        public Guid CalendarId { get; set; }
        public List<Guid> ResourceIds { get; set; }

        public string Title { get; set; }
        public string Body { get; set; }
        public string PublicNotes { get; set; }

        public double GoingDuration { get; set; }
        public double ComingDuration { get; set; }

        public List<AttendeeDTO> Attendees { get; set; } = new List<AttendeeDTO>();

        public bool IsAllDay { get; set; }
        public string Category { get; set; }
        public string RecurrenceRule { get; set; }

        public AppointmentRawDTO Raw { get; set; }

        public static AppointmentDTO FromPayloadString(string payload)
        {
            JsonSerializer serializer = new JsonSerializer();
            // The payload must be a JSON array; only its first element is returned, and an empty
            // array gives null.
            AppointmentDTO[] appointments = serializer.Deserialize<AppointmentDTO[]>(new JsonTextReader(new System.IO.StringReader(payload)));

            if (appointments.Length > 0)
                return appointments[0];

            return null;
        }

        private string CategoryIdTranslator(string categoryId)
        {
            // Looks the category up through the application's CalendarManager and returns its
            // Title.
            return EvmeVioApplication.Instance.CalendarManager.GetCategory(categoryId).Title;
        }
    }

    public class AttendeeDTO
    {
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Email { get; set; }
        public string MobilePhone { get; set; }
        public Guid? RelatedContactId { get; set; }
        public Guid? RelatedUserId { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of JSON. It is true when RelatedContactId is null or
        /// Guid.Empty and RelatedUserId is null, so an attendee whose RelatedUserId is Guid.Empty
        /// still counts as linked.
        /// </summary>
        [JsonIgnore]
        public bool IsProspect{ get { return (RelatedContactId == null || RelatedContactId == Guid.Empty) && RelatedUserId == null; } }
    }
}
