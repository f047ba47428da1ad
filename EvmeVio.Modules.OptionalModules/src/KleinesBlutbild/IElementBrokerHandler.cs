/*
 * A callback that receives the new numeric value whenever the element with a given id changes.
 */
namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild
{
    public interface IElementBrokerHandler
    {
        void ValueChanged(string id, double value);
    }
}
