/*
 * Service signature that the start button calls with the configured exercise number.
 */
namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    public delegate void CreateMeasurementHandler(int measureType);
}
