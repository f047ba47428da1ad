/*
 * Lists use statistics message kinds with explicit values 1 to 6.
 */
namespace EvmeVio.Application.UseStatistics
{
    public enum UseStatisticsMessageTypes
    {
        Exercise=1,
        CheckModule=2,
        Appointmentresult=3,
        BackofficeStatistics=4,
        BillAppointment=5,
        Sale=6
    }
}
