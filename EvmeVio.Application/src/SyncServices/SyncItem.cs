using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;

namespace EvmeVio.Application.SyncServices
{
    /// <summary>
    /// One queued sync event: the serialized payload (JSON) of an entity change, its event type
    /// ("Customer.Upsert", "Appointment.Delete", ...) and its sending status. MCSyncService stores
    /// the queue in this table and posts each item as a SyncItemDTO.
    /// </summary>
    [Serializable]
    [DataTable("SyncItems")]
    public class SyncItem : AbstractDataObject
    {
        [DataField("SyncItemId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string Id;

        [DataField("PayloadEntityId", false, DataFieldTypes.VarChar, 36)]
        public string PayloadEntityId;

        [DataField("Payload", false, DataFieldTypes.Text)]
        public string Payload;

        [DataField("SyncTimestamp", false, DataFieldTypes.Date)]
        public DateTime SyncTimestamp = ApplicationHelperTools.DateTimeMinValue;

        [DataField("EnqueueTimestamp", false, DataFieldTypes.Date)]
        public DateTime EnqueueTimestamp = ApplicationHelperTools.DateTimeMinValue;

        /// <summary>
        /// Stored value of <see cref="Status"/>.
        /// </summary>
        [DataField("status", false, DataFieldTypes.Integer)]
        [DataFieldIndex(false)]
        public int StatusValue = (int)SyncItemStatus.ToSend;

        [DataField("Type", false, DataFieldTypes.VarChar, 100)]
        public string Type;

        [DataField("CreatedById", false, DataFieldTypes.VarChar, 36)]
        public string CreatedById;

        [DataField("CreatedByDisplayName", false, DataFieldTypes.VarChar, 255)]
        public string CreatedByDisplayName;

        public SyncItemStatus Status
        {
            get { return (SyncItemStatus)StatusValue; }
            set { StatusValue = (int)value; }
        }

        /// <summary>
        /// The event as the sync API takes it: the item id becomes the event id, the entity id
        /// the entity id, the payload is parsed back into JSON.
        /// </summary>
        public SyncItemDTO ToDTO()
        {
            var dto = new SyncItemDTO
            {
                EventType = Type,
                CreatedById = CreatedById,
                CreatedByName = CreatedByDisplayName,
                Payload = string.IsNullOrEmpty(Payload) ? null : JObject.Parse(Payload)
            };

            Guid guid;
            if (Guid.TryParse(Id, out guid))
                dto.EventId = guid;
            if (Guid.TryParse(PayloadEntityId, out guid))
                dto.EntityId = guid;

            return dto;
        }
    }
}
