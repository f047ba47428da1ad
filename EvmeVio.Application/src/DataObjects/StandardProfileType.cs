/*
 * The first four values are explicit as 0 to 3; DefaultCustomer continues at 4 and unspecified
 * ends at 8.
 */
namespace EvmeVio.Application.DataObjects
{
    public enum StandardProfileType
    {
        None = 0,
        CreateCustomer = 1,
        StartContract = 2,
        EndContract = 3,
        DefaultCustomer,
        Standard,
        Trial,
        Unknown,
        unspecified
    }
}
