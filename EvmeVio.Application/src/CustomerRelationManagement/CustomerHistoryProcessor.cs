/*
 * Declares a web-server command processor that answers to the command name "GetCustomerHistory"
 * and describes its single parameter as "CustomerId".
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CustomerHistoryProcessor : IHTTPCommandProcessor
    {
        public string Command
        {
            get { return "GetCustomerHistory"; }
        }

        public string ParameterDescription
        {
            get { return "CustomerId"; }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            
        }

        public void Dispose()
        {
            
        }
    }
}
