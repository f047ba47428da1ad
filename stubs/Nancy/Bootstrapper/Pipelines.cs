// Stand-in for Nancy (not served): hooks run around each request.
using System;
using System.Collections.Generic;

namespace Nancy.Bootstrapper
{
    public interface IPipelines
    {
        AfterPipeline AfterRequest { get; }
    }

    public class Pipelines : IPipelines
    {
        public Pipelines()
        {
            AfterRequest = new AfterPipeline();
        }

        /// <summary>
        /// A copy for one request, so items it adds do not reach later requests.
        /// </summary>
        public Pipelines(IPipelines pipelines)
        {
            AfterRequest = new AfterPipeline(pipelines.AfterRequest);
        }

        public AfterPipeline AfterRequest { get; }
    }

    /// <summary>
    /// Items run in order after the response has been made; they may change it.
    /// </summary>
    public class AfterPipeline
    {
        private readonly List<Action<NancyContext>> _items = new List<Action<NancyContext>>();

        public AfterPipeline()
        {
        }

        public AfterPipeline(AfterPipeline source)
        {
            _items.AddRange(source._items);
        }

        public void AddItemToEndOfPipeline(Action<NancyContext> item)
        {
            _items.Add(item);
        }

        public void Invoke(NancyContext context)
        {
            _items.ForEach(item => item(context));
        }
    }
}
