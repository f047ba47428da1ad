/*
 * Handles a named HTTP command over a web connection and is disposable.
 */
using System;

namespace EvmeVio.Application.Tools.WebServer
{
    public interface IHTTPCommandProcessor: IDisposable
    {
        string Command { get; }
        string ParameterDescription { get; }
        void ProcessCommand(WebConnection con, string parameters);
    }
}
