/*
 * Handler signature for DataChanged and for RegisterToDataWatcher callbacks.
 */
namespace EvmeVio.Application.Broker
{
    public delegate void DataChangedEventHandler(object sender, DataChangeEventArgs args);
}
