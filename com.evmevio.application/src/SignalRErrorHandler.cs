/*
 * Hub pipeline module that logs each exception raised while invoking a hub method, then calls the
 * base handler.
 */
using log4net;
using Microsoft.AspNet.SignalR.Hubs;

namespace com.evmevio.application
{
    public class SignalRErrorHandler : HubPipelineModule
    {
        private static ILog Logger = LogManager.GetLogger(typeof(SignalRErrorHandler));
        
        protected override void OnIncomingError(ExceptionContext exceptionContext, IHubIncomingInvokerContext invokerContext)
        {
            Logger.Error("=> Exception ");
            Logger.Error(exceptionContext.Error);
            base.OnIncomingError(exceptionContext, invokerContext);
        }
    }
}
