using System.Collections.Generic;
using System.Dynamic;
using EvmeVio.ApplicationFramework.Communication.Targets;

namespace EvmeVio.ApplicationFramework.Communication
{
    /// <summary>
    /// Hub whose sink hands each call to the targets added so far; with no target a call does
    /// nothing.
    /// </summary>
    public class CommunicationHub : ICommunicationHub
    {
        private readonly List<ICommunicationTarget> _targets = new List<ICommunicationTarget>();

        public CommunicationHub()
        {
            Sink = new BroadcastSink(this);
        }

        public dynamic Sink { get; }

        public void AddTarget(ICommunicationTarget target)
        {
            lock (_targets)
                _targets.Add(target);
        }

        private void Send(string message, object[] args)
        {
            ICommunicationTarget[] targets;
            lock (_targets)
                targets = _targets.ToArray();

            foreach (var target in targets)
                target.Receive(message, args);
        }

        private class BroadcastSink : DynamicObject
        {
            private readonly CommunicationHub _hub;

            public BroadcastSink(CommunicationHub hub)
            {
                _hub = hub;
            }

            public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
            {
                _hub.Send(binder.Name, args);
                result = null;
                return true;
            }
        }
    }
}
