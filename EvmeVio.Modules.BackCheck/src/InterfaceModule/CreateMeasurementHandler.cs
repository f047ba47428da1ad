/*
 * Declares a delegate type for callbacks that take no arguments and return nothing.
 */
namespace EvmeVio.Modules.BackCheck.InterfaceModule {
    public delegate void CreateMeasurementHandler();
}
