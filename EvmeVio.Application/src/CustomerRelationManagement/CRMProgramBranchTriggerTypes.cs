namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// This enumeration describes the types of CRM program branch triggers.
    /// </summary>
    public enum CRMProgramBranchTriggerTypes
    {
        /// <summary>
        /// Trigger is activated if the customer has a number of check-ins since he has entered.
        /// </summary>
        CheckInCountTriggered = (int)CRMProgramTriggerTypes.CheckInCountTriggered,
        /// <summary>
        /// Trigger is activated if the customer reachs a number of check-ins within a given time span.
        /// </summary>
        TriggeredIfCheckInCountReachedInTime = (int)CRMProgramTriggerTypes.TriggeredIfCheckInCountReachedInTime,
        /// <summary>
        /// Trigger is activated when evaluated on a specified date if the customer has a number of check-ins.
        /// </summary>
        TestCheckInCountOnTriggerDate = (int)CRMProgramTriggerTypes.TestCheckInCountOnTriggerDate,
        /// <summary>
        /// Trigger is activated if the customer reachs a number of check-ins within a given time span or ends after a fix time within a CRM schema.
        /// </summary>
        AbsoluteCheckInCountTriggerWithTimeOut = (int)CRMProgramTriggerTypes.AbsoluteCheckInCountTriggerWithTimeOut,
        /// <summary>
        /// Trigger is activated as soon as a new appointment to be expected is made for the customer, but before a maximum spent of time expires.
        /// </summary>
        WaitForAppointmentOrTimespan = (int)CRMProgramTriggerTypes.WaitForAppointmentOrTimespan,
        /// <summary>
        /// Trigger is activated as soon as a new appointment to be expected is made for the customer, but before a maximum spent of visits to the studio.
        /// </summary>
        WaitForAppointmentOrCheckin = (int)CRMProgramTriggerTypes.WaitForAppointmentOrCheckin,
    }
}
