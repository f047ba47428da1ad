/*
 * Contract for running an InBody measurement for a customer.
 */
using EvmeVio.Application.DataObjects;


namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public interface ILookinbodyConnector
    {
        bool InterfaceReady { get; }
        MeasureResult StartCheckUp(Customer customer, double currentHeight);
    }
}
