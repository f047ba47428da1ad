/*
 * Serves HTTP GET requests by mapping the text before the first ':' in the path to a registered
 * command processor and passing it the rest. DoGet strips the local host prefix, a leading slash
 * and any query string before dispatching. Unknown or malformed commands get a 405 page.
 * Processors are registered, replaced and removed by their Command name, and Stop disposes each
 * one before stopping the socket server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EvmeVio.Application.Tools.WebServer
{
    /// <summary>
    /// der WebServer zur Auslieferung von HTTP Anfragen re Kundendaten und Disziplininformationem
    /// Ein Modul im MVC
    /// </summary>
    public class HttpServer : AbstractWebServer
    {
        /// <summary>
        /// Processors keyed by their Command string. The default comparer makes lookups
        /// case-sensitive, and a name holds at most one processor.
        /// </summary>
        private readonly Dictionary<String, IHTTPCommandProcessor> _processors;
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(AbstractWebServer));
        static readonly UTF8Encoding utf8 = new UTF8Encoding(false);


        /// <summary>
        /// Constructor des Http WebServers
        /// </summary>
        internal HttpServer(string serverId, String host, int minport, int maxport)
        {
            _processors = new Dictionary<string, IHTTPCommandProcessor>();
            Initialize(serverId, minport, maxport);
        }

        #region AbstarctWebService

        /// <summary>
        /// überschreibt die GET Methode
        /// </summary>
        /// <param name="command"></param>
        public override void DoGet(WebConnection con, string command)
        {
            var host = "/127.0.0.1:" + Port;

            if (command.StartsWith(host))
                command = command.Substring(host.Length);

            // Fehlerhafte / falsche Encodierung
            if (command.StartsWith("/"))
                command = command.Substring(1);

            int pos;
            // A '?' at index 0 is not stripped, since pos must be above zero.
            if ((pos = command.IndexOf("?")) > 0)
                command = command.Substring(0, pos);

            String processorName;
            String data;
            // The colon is required even without data, so "/commands" gets the 405 page while
            // "/commands:" reaches the processor with empty data.
            if (command.IndexOf(":") >= 0)
            {
                processorName = command.Substring(0, command.IndexOf(":"));
                data = command.Substring(processorName.Length + 1);
                if (_processors.ContainsKey(processorName))
                {
                    _processors[processorName].ProcessCommand(con, data);
                    return;
                }
                SendNoContent(con);
            }
            else
                SendNoContent(con);
        }

        #endregion

        public static StreamWriter CreateWriter(WebConnection con)
        {
            // UTF8Encoding(false) writes no byte-order mark, which would otherwise come before the
            // HTTP status line.
            return new StreamWriter(con.CurrentStream, utf8);
        }

        public static void SendNoContent(WebConnection connection)
        {
            StreamWriter output = CreateWriter(connection);
            output.WriteLine("HTTP/1.1 405 Method Not Allowed");
            output.WriteLine("Content-type: text/html");
            output.WriteLine();
            output.WriteLine("<html><head><title>evmevio - Error</title></head><body>The command you requested is not a valid evmevio communication command.</body></html>");
            output.Flush();
        }

        /// <summary>
        /// The values are copied into a new list before sorting, so the dictionary is untouched.
        /// Command names are ordered by culture-sensitive string comparison.
        /// </summary>
        internal IHTTPCommandProcessor[] GetCommands()
        {
            var processors = new List<IHTTPCommandProcessor>(_processors.Values);
            processors.Sort(SortProcessors);
            return processors.ToArray();
        }

        private int SortProcessors(IHTTPCommandProcessor a, IHTTPCommandProcessor b)
        {
            return a.Command.CompareTo(b.Command);
        }

        /// <summary>
        /// Removal goes by the processor's Command name, so it drops whichever processor is
        /// registered under that name, even if it is a different instance.
        /// </summary>
        public void RemoveCommandProcessor(IHTTPCommandProcessor processor)
        {
            if (_processors.ContainsKey( processor.Command))
            {
                _processors.Remove(processor.Command);

                if (_logger.IsInfoEnabled)
                {
                    _logger.Info("CommandProcessor " + processor.Command + " removed");
                }
            }
        }

        /// <summary>
        /// A second processor with the same Command replaces the first one instead of failing.
        /// </summary>
        public void AddCommandProcessor(IHTTPCommandProcessor processor)
        {
            if (!_processors.ContainsKey(processor.Command))
            {
                _processors.Add(processor.Command, processor);

                if (_logger.IsInfoEnabled)
                {
                    _logger.Info("CommandProcessor " + processor.Command + " added");
                }
            }
            else
            {
                _processors[processor.Command] = processor;

                if (_logger.IsInfoEnabled)
                {
                    _logger.Info("CommandProcessor " + processor.Command + " changed");
                }
            }
        }

        /// <summary>
        /// Each registered processor is disposed before the socket server stops.
        /// </summary>
        public override void Stop()
        {
            foreach (var command in _processors.Keys)
            {
                _processors[command].Dispose();
            }
            base.Stop();
        }
    }
}
