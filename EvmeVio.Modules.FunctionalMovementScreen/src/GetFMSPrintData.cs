/*
 * Delegate type that produces a print result for a customer id.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen
{
    public delegate FMSPrintResult GetFMSPrintData(string customerId);
}
