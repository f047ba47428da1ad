/*
 * Collects the fields of a sync item through chained With... calls and turns them into a SyncItem
 * whose Payload is the JSON that a subclass produces. Each setter stores one value and returns the
 * same builder, so the calls can come in any order before Build. Build drops items whose action is
 * Discard, serializes the payload through the abstract SerializePayload, and adds Delete or Upsert
 * to the type name. Fields that are never set keep their initial values: a fresh Guid string for
 * Id, DateTimeMinValue for both timestamps, and Invalid for Status.
 */
using System;
using Newtonsoft.Json.Linq;

namespace EvmeVio.Application.SyncServices
{
    public abstract class AbstractSyncItemBuilder<TAbstractSyncItem> : ISyncItemBuilder
    {
        /// <summary>
        /// Holds the integer value of a SyncActionType; Build compares it against Discard and
        /// Delete.
        /// </summary>
        public int SyncAction;

        public TAbstractSyncItem Payload { get; private set; }

        /// <summary>
        /// Every builder starts with its own random Guid string, so items get distinct ids unless
        /// WithId replaces it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        
        public string Id { get { return _id; } private set { _id = value; } }

        private DateTime _syncTimestamp = ApplicationHelperTools.DateTimeMinValue;
        public DateTime SyncTimestamp { get { return _syncTimestamp; } private set { _syncTimestamp = value; } }

        private DateTime _enqueueTimestamp = ApplicationHelperTools.DateTimeMinValue;
        public DateTime EnqueueTimestamp { get { return _enqueueTimestamp; } private set { _enqueueTimestamp = value; } }
        
        public string Type { get; private set; }

        private SyncItemStatus _status = SyncItemStatus.Invalid;
        public SyncItemStatus Status { get { return _status; } private set { _status = value; } }

        public Guid CreatedById { get; private set; }
        public string CreatedByDisplayName { get; private set; }

        public string PayloadEntityId { get; private set; }


        public AbstractSyncItemBuilder<TAbstractSyncItem> WithAction(SyncActionType action)
        {
            SyncAction = (int) action;
            return this;
        }

        public AbstractSyncItemBuilder<TAbstractSyncItem> WithPayload(TAbstractSyncItem payload)
        {
            Payload = payload;
            return this;
        }

        public AbstractSyncItemBuilder<TAbstractSyncItem> WithPayloadEntityId(string id)
        {
            PayloadEntityId = id;
            return this;
        }
        
        public AbstractSyncItemBuilder<TAbstractSyncItem> WithId(String id)
        {
            Id = id;
            return this;
        }

        public AbstractSyncItemBuilder<TAbstractSyncItem> WithType(String type)
        {
            Type = type;
            return this;
        }

        public AbstractSyncItemBuilder<TAbstractSyncItem> WithEnqueueTimeStamp(DateTime enqueueTimestamp)
        {
            EnqueueTimestamp = enqueueTimestamp;
            return this;
        }
        public AbstractSyncItemBuilder<TAbstractSyncItem> WithSyncTimestamp(DateTime syncTimestamp)
        {
            SyncTimestamp = syncTimestamp;
            return this;
        }
        public AbstractSyncItemBuilder<TAbstractSyncItem> WithStatus(SyncItemStatus status)
        {
            Status = status;
            return this;
        }
        public AbstractSyncItemBuilder<TAbstractSyncItem> WithCreatedByDisplayName(String createdByDisplayName)
        {
            CreatedByDisplayName = createdByDisplayName;
            return this;
        }

        /// <summary>
        /// Returns null for a Discard action, so callers must handle a null result instead of a
        /// SyncItem.
        /// </summary>
        public SyncItem Build()
        {
            if (SyncAction == (int) SyncActionType.Discard)
                return null;

            var syncItemJSON = SerializePayload(Payload);

            if(EvmeVioApplication.Instance.RESTLogging)
                ApplicationHelperTools.FastLog("AbstractSyncItemBuilder", "DTO To send:" + syncItemJSON);

            // An empty CreatedById makes the display name "System", which overrides anything
            // passed to WithCreatedByDisplayName.
            if (CreatedById == Guid.Empty)
                CreatedByDisplayName = "System";

            //Action Type

            var syncActionType = (SyncAction == (int)SyncActionType.Delete) ? "Delete" : "Upsert";

            // The type suffix is ".Delete" only for Delete; every other action that reaches this
            // point gets ".Upsert", so Type "Customer" with Delete becomes "Customer.Delete". A
            // null JObject from SerializePayload leaves Payload null.
            return new SyncItem
            {
                Id = Id,
                PayloadEntityId = PayloadEntityId,
                Payload = syncItemJSON?.ToString(),
                SyncTimestamp = SyncTimestamp,
                EnqueueTimestamp = EnqueueTimestamp,
                Status = Status,
                Type = Type + "." + syncActionType,
                CreatedById = Guid.Empty.ToString(), // reserved for later user enhancements
                CreatedByDisplayName = CreatedByDisplayName,
            };
        }


        /// <summary>
        /// Subclasses turn the typed payload into a JObject; Build calls this once and stores the
        /// string form of the result.
        /// </summary>
        protected abstract JObject SerializePayload(TAbstractSyncItem payload);

    }
}
