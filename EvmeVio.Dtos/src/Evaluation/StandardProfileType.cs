/*
 * Profile kinds named after customer and contract events; None is 0 and the default.
 */
namespace EvmeVio.Dtos.Evaluation
{
    public enum StandardProfileType
    {
        None = 0,
        CreateCustomer = 1,
        StartContract = 2,
        EndContract = 3
    }
}
