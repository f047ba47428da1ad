using System;

namespace EvmeVio.ApplicationFramework
{
    /// <summary>
    /// Takes objects that are disposed together with the application.
    /// </summary>
    public interface IApplicationDisposer
    {
        void AddDisposable(IDisposable disposable);
    }
}
