/*
 * Delegate type that fills body view data for a customer id and returns a flag.
 */
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
    public delegate bool GetFMSBodyViewData(string customerId, BodyViewData data);
}
