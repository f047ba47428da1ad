/*
 * Carries one stored measurement back to callers: its identifiers, timestamps and the optionally
 * loaded measurement data, plus a one-line text summary.
 */
using System;
using com.evmevio.applicationframework;

namespace EvmeVio.Inbody.Domain.Models
{
    public class GetInbodyDataResponseModel : Dto<string>
    {
        public String MeasureId { get; set; }
        public String InBodyUserId { get; set; }

        public DateTime MeasureTimestamp { get; set; }
        public DateTime SendToServer { get; set; }
        public InbodyData MeasureData { get; set; }

        /// <summary>
        /// Without loaded MeasureData, only Id and the receive time in sortable "s" format are
        /// shown. Otherwise the data's timestamp, name, user id and device are appended.
        /// </summary>
        public override String ToString()
        {
            if (MeasureData == null)
            {
                return "Id: " + Id + ", Received: " + SendToServer.ToString("s");
            }
            return "Id: " + Id + ", Received: " + SendToServer.ToString("s") + ", MeasureId: " + MeasureData.DateTimes +  ", " + MeasureData.Name + "(Id: " + MeasureData.User_id + ") from Inbody " + MeasureData.EQUIP;
        }
    }
}
