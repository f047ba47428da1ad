using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.TheraBalance
{
    /// <summary>
    /// Runs one TheraBalance exercise for a customer; null when the measurement was cancelled or failed.
    /// </summary>
    public interface ITheraBalance
    {
        TheraBalanceResult CreateMeasurement(Customer customer, int measureType, int level, int duration);
    }
}
