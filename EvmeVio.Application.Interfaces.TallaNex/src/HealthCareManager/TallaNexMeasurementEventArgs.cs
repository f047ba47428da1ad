/*
 * Declares callback types: one for a received measurement with its manager, and two for height and
 * activity lookups.
 */
namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    public delegate void TallaNexMeasurementDataReceivedHandler(IHealthCareManager iface, TallaNexMeasurementEventArgs args);

    public delegate double TallaNexHeightFeedbackDelegate(string customer, string checkId);

    public delegate int TallaNexActivityFeedbackDelegat(string customer, string checkId);
}
