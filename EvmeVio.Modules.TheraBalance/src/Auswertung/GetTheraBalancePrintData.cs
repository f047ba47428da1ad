using EvmeVio.Application.Interfaces.TheraBalance;

namespace EvmeVio.Modules.TheraBalance.Auswertung
{
    /// <summary>
    /// Returns the stored TheraBalance result of the given customer for printing, or null.
    /// </summary>
    public delegate TheraBalanceResult GetTheraBalancePrintData(string customerId);
}
