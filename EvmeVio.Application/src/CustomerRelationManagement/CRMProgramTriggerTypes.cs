namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// This enumeration describes the types of CRM program triggers.
    /// </summary>
    public enum CRMProgramTriggerTypes
    {
        /// <summary>
        /// Program is not waiting for a trigger.
        /// </summary>
        Immidiate = -1,
        /// <summary>
        /// Trigger is activated if current date or datetime reach an date or datetime.
        /// </summary>
        TimeTriggered = 1,
        /// <summary>
        /// Trigger is activated if the customer has a number of check-ins since he has entered.
        /// </summary>
        CheckInCountTriggered = 2,
        /// <summary>
        /// Trigger is activated if the customer reachs a number of check-ins within a given time span.
        /// </summary>
        TriggeredIfCheckInCountReachedInTime = 3,
        /// <summary>
        /// Trigger is activated when evaluated on a specified date if the customer has a number of check-ins.
        /// </summary>
        TestCheckInCountOnTriggerDate = 4,
        /// <summary>
        /// Trigger is activated if the customer reached a number of check-ins within a given time span.
        /// </summary>
        AbsoluteCheckInCountTrigger,
        /// <summary>
        /// Trigger is activated if the customer reachs a number of check-ins within a given time span or ends after a fix time within a CRM schema.
        /// </summary>
        AbsoluteCheckInCountTriggerWithTimeOut = 6,
        /// <summary>
        /// Trigger is activated as soon as a new appointment to be expected is made for the customer, but before a maximum spent of time expires.
        /// </summary>
        WaitForAppointmentOrTimespan = 7,
        /// <summary>
        /// Trigger is activated as soon as a new appointment to be expected is made for the customer, but before a maximum spent of visits to the studio.
        /// </summary>
        WaitForAppointmentOrCheckin = 8,
        /// <summary>
        /// Gets the value 9 implicitly, following WaitForAppointmentOrCheckin = 8.
        /// AbsoluteCheckInCountTrigger above is implicitly 5. Inserting a member before either of
        /// them would shift these values.
        /// </summary>
        WaitForAnyTrigger,
        None = 0,
        TimeSpanFromPrevious = 16,
        AppointmentCountMonthlyBased = 32,
        AppointmentCountWeeklyBased = 64,
        SuccessCondition = 128,
    }

    /// <summary>
    /// Direction of a recorded access event.
    /// </summary>
    public enum CheckInOutType
    {
        Nothing = 0,
        CheckIn = 1,
        CheckOut = 2
    }
}
