/*
 * Persists the metadata of a stored measurement: its measure id, the owning user's id, the
 * measurement time and the time it was sent to the server, keyed by a string id, together with its
 * column mapping.
 */
using System;
using System.Linq.Expressions;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Database;

namespace EvmeVio.Inbody.Domain.Entities
{
    public class InbodyDataEntity : Entity<string>
    {
        public virtual string MeasureId { get; set; }
        public virtual string InBodyUserId { get; set; }
        public virtual DateTime MeasureTimestamp { get; set; }
        public virtual DateTime SendToServer { get; set; }
    }

    public class InbodyDataEntityMapping : DatabaseMapping<InbodyDataEntity, string>
    {
        public InbodyDataEntityMapping()
        {
            // MeasureId and InBodyUserId are capped at 20 characters and indexed, as is
            // SendToServer; MeasureTimestamp gets a plain column.
            Map(m => m.MeasureId).Length(20).Index("InbodyData_MeasureId");
            Map(m => m.InBodyUserId).Length(20).Index("InbodyData_InBodyUserId");
            Map(m => m.SendToServer).Index("InbodyData_SendToServer");
            Map(m => m.MeasureTimestamp);
        }
    }
}
