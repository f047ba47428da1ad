/*
 * Disposable container that resolves instances by type and accepts extra disposables.
 */
using System;

namespace com.evmevio.applicationframework
{
    public interface IApplicationContext : IDisposable
    {
        void RegisterDisposable(IDisposable disposable);
        T Resolve<T>();
        object Resolve(Type t);
    }
}
