using Autofac;
using EvmeVio.ApplicationFramework.Communication;
using EvmeVio.ApplicationFramework.Configuration;

namespace EvmeVio.ApplicationFramework
{
    /// <summary>
    /// The running application: its container, its settings and its started components.
    /// </summary>
    public interface IApplicationContext
    {
        ILifetimeScope Container { get; }

        /// <summary>
        /// Set by the start-up code, usually to Options.Settings.
        /// </summary>
        IApplicationSettings Settings { get; set; }

        /// <summary>
        /// Messages of the application to its listeners (the scheduler reports its jobs here).
        /// </summary>
        ICommunicationHub CommunicationHub { get; }

        T Resolve<T>();

        /// <summary>
        /// Components are registered as single instances, so this returns the started one.
        /// </summary>
        T GetComponent<T>();
    }
}
