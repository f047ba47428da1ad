using System;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.WebServer.Commands;
using log4net;

namespace EvmeVio.Application.Tools.WebServer
{
    /// <summary>
    /// Owns the HttpServer and registers the command processors listed in configuration.
    /// </summary>
    public class HttpService : IHttpService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (HttpService));

        private HttpServer _server;

        #region Implementation of IHttpService

        /// <summary>
        /// Starts the web server in a separate thread
        /// </summary>
        public void StartServer(IInitCallback callback)
        {
            // Without an application instance or a WebServerConfig, nothing starts and _server
            // stays null. GetCommands, AddCommandProcessor, RemoveCommandProcessor and Port rely
            // on a started server.
            if (EvmeVioApplication.Instance != null)
            {
                if (callback != null)
                {
                    callback.SetText(
                        GlobalizationManager.Instance.GetString(GetType(), "startServer"));
                }

                WebServerConfiguration config = EvmeVioApplication.Instance.Configuration.CommonConfig.WebServerConfig;
                if (config != null)
                {
                    _server = new HttpServer(config.Id, config.Host, config.MinPort, config.MaxPort);
                    // Processors are registered before Run, so every configured command is
                    // available when the first request arrives.
                    RegisterProcessors(config);

                    _server.Run();
                    // The server gets a port range (MinPort..MaxPort), so the port actually used
                    // is read back after Run.
                    _logger.Info("WebService runs on port " + _server.Port);
                }
            }
        }

        /// <summary>
        /// Registers all the registered commands
        /// </summary>
        /// <param name="config"></param>
        private void RegisterProcessors(WebServerConfiguration config)
        {
            if (config.RegisteredCommandProcessors != null)
            {
                foreach (string commandProcessor in config.RegisteredCommandProcessors)
                {
                    try
                    {
                        // Entries are type names for Type.GetType. Types outside the calling
                        // assembly and mscorlib need assembly-qualified names. Unresolved names
                        // and non-processor types are skipped without logging. A failure creating
                        // one is logged and the remaining entries still register.
                        Type processorType = Type.GetType(commandProcessor);
                        if (processorType != null)
                        {
                            object processor = processorType.TryCreateInstance();
                            if (processor is IHTTPCommandProcessor)
                            {
                                AddCommandProcessor((IHTTPCommandProcessor) processor);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the server
        /// </summary>
        public void StopServer()
        {
            // Does nothing if the server was never started.
            if (_server != null)
            {
                _server.Stop();
            }
        }

        internal IHTTPCommandProcessor[] GetCommands()
        {
            return _server.GetCommands();
        }

        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            StopServer();
            _logger.Info("WebService stopped");
        }

        #endregion

        /// <summary>
        /// Adds a command processor which will be used to process received commands.
        /// </summary>
        /// <param name="processor">The processor</param>
        public void AddCommandProcessor(IHTTPCommandProcessor processor)
        {
            _server.AddCommandProcessor(processor);
        }

        /// <summary>
        /// Removes a already added processor, so that it is not used any longer.
        /// </summary>
        /// <param name="processor">The processor to remove.</param>
        public void RemoveCommandProcessor(IHTTPCommandProcessor processor)
        {
            _server.RemoveCommandProcessor(processor);
        }

        /// <summary>
        /// The port number on which the server is listening.
        /// </summary>
        public int Port
        {
            get
            {
                return _server.Port;
            }
        }
    }
}
