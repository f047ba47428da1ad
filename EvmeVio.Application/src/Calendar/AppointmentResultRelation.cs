/*
 * Stores one result value for each appointment and result type in the AppointmentResultRelation
 * table, indexed on the appointment id, the result type id, the appointment date, the team member
 * and the CRM location. The two-argument constructor copies these keys from an appointment, sets
 * the value to -1 and stamps the current time as created and last changed. Result titles are
 * looked up through the shared AppointmentResultConfiguration.
 */
namespace EvmeVio.Application.Calendar
{
    using System;
    using Database;
    using Database.Attributes;

    /// <summary>
	/// This class represents the link between an appointment and an appointment result.
	/// </summary>
	[DataTable("AppointmentResultRelation")]
    public class AppointmentResultRelation : AbstractDataObject
    {
        [DataField("AppointmentResultId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("AppointmentResultIdIdx", false)]
        public string AppointmentResultId;

        [DataField("AppointmentId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("AppointmentIdIdx", false)]
        public string AppointmentId;

        /// <summary>
        /// This is the DATE of the value representation.
        /// </summary>
        [DataField("AppointmentDate", false, DataFieldTypes.Date)]
        [DataFieldIndex("AppointmentDateIdx", false)]
        public DateTime Date;

        [DataField("Value", false, DataFieldTypes.Integer)]
        public int Value;

        [DataField("TeamMemberId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("TeamMemberIdIdx", false)]
        public string TeammemberId;

        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("LocationIdIdx", false)]
        public string CRMLocationId;


	    public AppointmentResultRelation()
	    {
	    }

	    public AppointmentResultRelation(AppointmentResultType type , Appointment appointment)
		{
			AppointmentId = appointment.AppointmentId;
			AppointmentResultId = type.AppointmentResultTypeId;
			// Only the date part of ActualBegin is kept; an appointment beginning at 14:30 is
			// stored as midnight of that same day.
			this.Date = appointment.ActualBegin.Date;
			this.Value = -1;
            this.TeammemberId = appointment.TeamMemberId;
		    this.CRMLocationId = appointment.CRMLocationId;
            this.Created = DateTime.Now;
            this.LastChange = DateTime.Now;
            // Takes the application's current CRM location, which can differ from the
            // appointment's CRMLocationId copied above; it is null when the application instance
            // or its current location is null.
            this.LocationId = EvmeVioApplication.Instance?.CRM.CurrentLocation?.Id;
        }

        /// <summary>
        /// This method returns the title of this appointment result.
        /// </summary>
		public String ResultName(string resultId)
		{
            // Looks up the title for the resultId passed in, which need not be this row's
            // AppointmentResultId, and yields null when no type has that id.
            if (AppointmentResultConfiguration.Instance == null)
            {
                return "";
            }

			return AppointmentResultConfiguration.Instance.GetResultName(resultId);
		}
    }
}
