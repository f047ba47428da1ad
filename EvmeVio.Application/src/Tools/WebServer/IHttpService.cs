/*
 * Exposes a port and adds or removes HTTP command processors.
 */
namespace EvmeVio.Application.Tools.WebServer
{
    public interface IHttpService
    {
        int Port{ get;}
        void AddCommandProcessor(IHTTPCommandProcessor processor);
        void RemoveCommandProcessor(IHTTPCommandProcessor processor);
    }
}
