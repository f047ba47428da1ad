/*
 * Envelope for one sync event with its type, creator and raw JSON Payload; EventId and EntityId
 * start as fresh Guids, which JSON values overwrite on reading.
 */
#region

using System;
using Newtonsoft.Json.Linq;

#endregion

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class SyncItemDTO
    {
        public Guid EventId { get; set; } = Guid.NewGuid();
        public Guid EntityId { get; set; } = Guid.NewGuid();
        public string EventType { get; set; }
        public string CreatedByName { get; set; }
        public string CreatedById { get; set; }
        public JObject Payload { get; set; }
    }
}
