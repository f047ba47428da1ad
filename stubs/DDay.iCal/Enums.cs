// Stand-in for DDay.iCal (not served): the value kinds of events, alarms and recurrence rules.
namespace DDay.iCal
{
    public enum FrequencyType
    {
        None,
        Secondly,
        Minutely,
        Hourly,
        Daily,
        Weekly,
        Monthly,
        Yearly
    }

    public enum EventStatus
    {
        Tentative,
        Confirmed,
        Cancelled
    }

    public enum AlarmAction
    {
        Audio,
        Display,
        Email,
        Procedure
    }
}
