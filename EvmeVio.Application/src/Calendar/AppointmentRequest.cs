/*
 * Maps appointment requests to the AppointmentRequest table through the attribute-driven data
 * layer and offers static lookups that build their SQL conditions by hand. Each lookup doubles
 * single quotes in its string argument and turns null into an empty string, so a null customer or
 * message id matches only rows whose column is empty. The two customer lookups sort by DateBegin,
 * while the external-id lookup passes no sort column.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.Application.Calendar
{
    using System.Collections.Generic;
    using System.Linq;
    using Database;
    using Database.Attributes;


	/// <summary>
	/// This class represents an appointment request from the customer portal.
	/// </summary>
	[Serializable]
    [DataTable("AppointmentRequest")]
    public class AppointmentRequest : AbstractDataObject
    {
        [DataField("DateBegin", false, DataFieldTypes.Date)]
        public DateTime Begin;

        [DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        public String CustomerId;

        [DataField("RequestText", false, DataFieldTypes.VarChar, 128)]
        public String RequestText;

        [DataField("CategoryId", false, DataFieldTypes.VarChar, 36)]
        public String CategoryId;

        /// <summary>
        /// A daytime from -1 up to 4 (which is the amount of defined daytimes always)
        /// </summary>
        [DataField("RequestedDaytimeId", false, DataFieldTypes.VarChar, 36)]
        public String RequestedDaytimeId;


        [DataField("ExternalMessageId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public String ExternalMessageId;


        /// <summary>
        /// GetOpenRequests counts only rows with status 0 as open; no other status value is
        /// interpreted in this file.
        /// </summary>
        [DataField("RequestStatus", false, DataFieldTypes.Integer)]
        public int RequestStatus;

        public static IEnumerable<AppointmentRequest> GetOpenRequests(string customerId, int session)
        {
            // The null-conditional Cast passes a null result from the data layer through as null
            // rather than an empty sequence, so callers must check for null.
            return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(AppointmentRequest), "CustomerId = '" + (customerId ?? string.Empty).Replace("'", "''") + "' AND RequestStatus=0", "DateBegin", false)?.Cast<AppointmentRequest>();
        }

        public static AppointmentRequest GetByExternalId(string id, int session)
        {
            var col = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (AppointmentRequest), "ExternalMessageId = '" + (id ?? string.Empty).Replace("'", "''") + "'", null, false);
            // When several rows share the same external message id, only the first one returned is
            // used; since no sort column is given, that order is up to the data layer.
            return col!=null ? col.FirstOrDefault() as AppointmentRequest : null;
        }

        /// <summary>
        /// Returns all requests of the given customer
        /// </summary>
        public static IEnumerable<AppointmentRequest> GetRequests(string customerId, int sessionId)
        {
            return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(AppointmentRequest), "CustomerId = '" + (customerId ?? string.Empty).Replace("'", "''") + "'", "DateBegin", false)?.Cast<AppointmentRequest>();
        }
    }
}
