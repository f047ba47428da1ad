/*
 * Request body for setinbodydata: the device serial EId, the user Id, and the measurement records.
 */
using System.Collections.Generic;

namespace EvmeVio.Inbody.Domain.Models
{
    public class SetInbodyDataRequestModel
    {
        public string EId { get; set; }

        public string Id { get; set; }

        public string DateTimes { get; set; }

        public List<InbodyData> InBodyData { get; set; }
    }
}
