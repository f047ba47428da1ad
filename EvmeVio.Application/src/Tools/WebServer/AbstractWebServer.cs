using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace EvmeVio.Application.Tools.WebServer
{
    /// <summary>
    /// abstracte Klasse für den WebServer
    /// Der WebServer handelt die verschidenen Anfragen 
    /// </summary>
    public abstract class AbstractWebServer
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(AbstractWebServer));

        private int _maxPort;
        private int _minPort;

        private object _lockObject = new object();

        /// <summary>
        /// This is the default id, which Initialize replaces.
        /// </summary>
        private string _serverID = "evmevio";
        private Thread _runningThread;
        private int _serverPort;
        private Socket _serverSock;

        public AbstractWebServer()
        {
        }

        public string ServerId
        {
            get { return _serverID; }
        }

        /// <summary>
        /// returns the port at that time valid
        /// </summary>
        public int Port
        {
            get { return _serverPort; }
        }

        /// <summary>
        /// this method starts the internet server
        /// </summary>
        public void Run()
        {
            if (_runningThread != null)
            {
                _runningThread.Abort();
            }

            _runningThread = new Thread(runThread);
            _runningThread.IsBackground = true;
            _runningThread.Start();
        }

        /// <summary>
        /// stops the Webserver
        /// </summary>
        public virtual void Stop()
        {
            if (_runningThread != null)
            {
                try
                {
                    _runningThread.Abort();
                    if (_serverSock.Connected)
                        _serverSock.Close();
                }
                finally
                {
                    _runningThread = null;
                    if (_serverSock != null)
                        _serverSock.Close();
                    if (_logger.IsInfoEnabled)
                        _logger.Info("Webserver::run() terminated safe");
                }
            }
        }

        /// <summary>
        /// the Thread which runs the Socket
        /// </summary>
        private void runThread()
        {
            // Binds the first free port from the configured range, in ascending order, and then
            // serves until Accept fails. Port records the bound port.
            try
            {
                // create socket for server side
                _serverSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // find open port in available port range
                for (var port = _minPort; port <= _maxPort; port++)
                {
                    try
                    {
                        var local = new IPEndPoint(IPAddress.Any, port);
                        _serverSock.Bind(local);
                        _serverPort = port;

                        if (_logger.IsInfoEnabled)
                            _logger.Info("Web Server started port " + _serverPort);
                        break; // stop to search for open ports .. we have found one already
                    }
                    catch (SocketException ex2)
                    {
                        if (_logger.IsWarnEnabled)
                            _logger.Info("SocketException: " + ex2.Message);
                        if (port < _maxPort)
                        {
                            if (_logger.IsInfoEnabled)
                                _logger.Info("Web Server cannot start on Port " + port + ". Trying next");
                            continue;
                        }

                        if (_logger.IsInfoEnabled)
                            _logger.Info("Web Server cannot start on Port " + port + ". NO VALID PortRange");
                        // This is thrown only when the last port in the range also fails to bind,
                        // and the catch below logs it.
                        throw new Exception("No valid Port Range for Web Server");
                    }
                }

                Loop();
            }
            catch (Exception ex1)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Run Exception", ex1);
                }
            }
            finally
            {
                // A listening socket is never Connected, so the close here does not depend on that flag.
                _serverSock.Close();
                if (_logger.IsInfoEnabled)
                    _logger.Info("Webserver::run() terminated");
            }
        }

        /// <summary>
        /// Must be called before Run. Until then both bounds are 0, so the server binds port 0.
        /// </summary>
        protected void Initialize(string serverId, int minport, int maxport)
        {
            _minPort = minport;
            _maxPort = maxport;
            _serverPort = minport;
            _serverID = serverId;
        }

        /// <summary>
        /// the Loop which handles the requests of the clients
        /// </summary>
        private void Loop()
        {
            var run = true;

            while (run)
            {
                if (_logger.IsInfoEnabled)
                    _logger.Info("run Loop");

                // waits for a Client .. in normal mode
                var con = AcceptConnection();

                // starts a new Thread and processes the request
                if (con != null)
                {
                    // Each connection gets its own background thread, so a slow request does not
                    // hold up Accept, and open requests do not keep the process alive.
                    new Thread(RunConnectionProcess) {IsBackground = true}.Start(con);
                }
                else
                {
                    if (_logger.IsInfoEnabled)
                        _logger.Info("stop Loop");

                    // if the wait was canceled, the big loop has to be stopped to release the Server
                    run = false;
                }

                if (_logger.IsInfoEnabled)
                    _logger.Info("done Loop");
            }
        }

        private void RunConnectionProcess(object con)
        {
            try
            {
                ((WebConnection) con).Process();
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// waits for a client
        /// </summary>
        private WebConnection AcceptConnection()
        {
            // The backlog is 1, so only one pending connection is queued while the loop hands off
            // the previous one.
            _serverSock.Listen(1);

            // blocks
            return new WebConnection(_serverSock.Accept(), this);
        }

        public virtual void DoUnknownCommand(WebConnection con, string command)
        {
            if (_logger.IsWarnEnabled)
                _logger.Warn(con.GetHashCode() + " Unknown command: '" + command + "'");
        }

        /// <summary>
        /// the GET Command is handled in the childs
        /// </summary>
        /// <param name="con"></param>
        /// <param name="command"></param>
        public abstract void DoGet(WebConnection con, string command);

        /// <summary>
        /// A port of 0 means Initialize was never given a usable range.
        /// </summary>
        protected virtual void checkCanRun()
        {
            if (_serverPort == 0)
            {
                throw new Exception("Configuration Error: Port not set");
            }
        }
    }
}
