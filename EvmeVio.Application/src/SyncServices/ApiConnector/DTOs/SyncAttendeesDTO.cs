/*
 * Lists attendees added to and removed from an appointment instance or series; both ids are
 * nullable and the start and end times are plain strings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class SyncAttendeesDTO
    {
        public Guid? InstanceId { get; set; }
        public Guid? SeriesId { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public List<AttendeeDTO> AddedAttendees { get; set; }
        public List<AttendeeDTO> RemovedAttendees { get; set; }

    }
}
