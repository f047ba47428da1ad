/*
 * Check record returned by the service; Id drives polling, MeasureId addresses the PDF.
 */
using System;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public class Measure
    {
        public string Id { get; set; }
        public string MeasureId { get; set; }
        public string InBodyUserId { get; set; }
        public DateTime MeasureTimestamp { get; set; }
        public DateTime SendToServer { get; set; }
        public InbodyData MeasureData { get; set; }
    }
}
