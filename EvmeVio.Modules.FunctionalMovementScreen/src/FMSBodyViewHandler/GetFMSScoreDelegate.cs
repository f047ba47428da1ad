/*
 * Delegate type that returns an integer score for a customer id.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
{
    public delegate int GetFMSScoreDelegate(string customerId);
}
