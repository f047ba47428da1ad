/*
 * Lists gender and contact status values; Gender starts at -1, so Male is 0, Female 1 and Other 2.
 */
namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public enum Gender
    {
        NotSpecified = -1,
        Male,
        Female,
        Other
    }

    public enum ContactStatus
    {
        Incoming,
        Prospective,
        Customer,
        Quit,
        Archive
    }
}
