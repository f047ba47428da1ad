// Plain stand-in for the SignalR server (not served): hub pipeline modules; with no hubs in the
// process none of their hooks is ever called.
using System;
using System.Collections.Generic;

namespace Microsoft.AspNet.SignalR.Hubs
{
    public interface IHubPipeline
    {
        IHubPipeline AddModule(IHubPipelineModule pipelineModule);
    }

    public interface IHubPipelineModule
    {
    }

    public interface IHubIncomingInvokerContext
    {
    }

    public class ExceptionContext
    {
        public ExceptionContext(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; set; }
    }

    public abstract class HubPipelineModule : IHubPipelineModule
    {
        protected virtual void OnIncomingError(ExceptionContext exceptionContext, IHubIncomingInvokerContext invokerContext)
        {
        }
    }

    internal class HubPipeline : IHubPipeline
    {
        private readonly List<IHubPipelineModule> _modules = new List<IHubPipelineModule>();

        public IHubPipeline AddModule(IHubPipelineModule pipelineModule)
        {
            _modules.Add(pipelineModule);
            return this;
        }
    }
}
