/*
 * Lists outcomes of writing check data; the last three members alias the first three values.
 */
namespace EvmeVio.Application.Modules
{
    public enum WriteCheckDataResponse
    {
        OK,
        CustomerIdIsNull,
        CheckDataValidFailed,
        CheckDataCompleteSaved = OK,
        CurrentCustomerIsEmpty = CustomerIdIsNull,
        InvalidData = CheckDataValidFailed
    }
}
