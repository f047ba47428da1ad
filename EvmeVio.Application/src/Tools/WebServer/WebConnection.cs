using System;
using System.IO; 
using System.Net; 
using System.Resources; 
using System.Net.Sockets; 
using log4net;
using System.Collections.Specialized;
using System.Web;

namespace EvmeVio.Application.Tools.WebServer
{ 
    ///////////////////////////////////////////////// 
    // 
    //  This is the class that handles the connection. 
    // This class was designed to have minimal client (browser)
    // interaction so that it supports as many browsers as possible. 
    // 
    ///////////////////////////////////////////////// 
    public class WebConnection 
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (AbstractWebServer)); 
        private readonly string _hname; 
        private readonly IPAddress _ia; 
        private readonly NetworkStream _networkStream; 
        private readonly TextReader _reader;
        private readonly AbstractWebServer _server;
        private readonly Socket _socket;

        protected StringDictionary _parameters;

        /// <summary>
        /// Handles one accepted socket for a single request: Process reads it, dispatches, then
        /// closes it.
        /// </summary>
        public WebConnection(Socket s, AbstractWebServer server) 
        {
            _parameters = new StringDictionary();
            _socket = s; 
            _server = server; 
            // With ownsSocket true, closing the stream also closes the socket.
            _networkStream = new NetworkStream(s, FileAccess.ReadWrite, true); 
            _reader = new StreamReader(_networkStream);
            IPEndPoint ep = (IPEndPoint) s.RemoteEndPoint;
            _ia = ep.Address; 
            // A reverse DNS lookup runs for every connection. It blocks the constructor and throws
            // SocketException if the address cannot be resolved.
            _hname = Dns.GetHostEntry(_ia).HostName;

            _logger.Info(GetHashCode() + " accepted connection from " + _hname);
        }

        public NetworkStream CurrentStream
        {
            get { return _networkStream; }
        }

        /// <summary>
        /// Handle requests for pages.
        /// </summary>
        public void Process()
        {
            try
            {
                // The whole request line is URL-decoded before dispatch, so an encoded space in
                // the path becomes a separator for processors that split on ' '.
                string command = GetCommand();
                // might have leading $ sign
                command = HttpUtility.UrlDecode(command);
                // Anything not starting with "GET" (case-sensitive) goes to DoUnknownCommand with
                // the full line.
                if (command.StartsWith("GET"))
                {
                    _server.DoGet(this, CommandArg(command));
                }
                else
                {
                    _server.DoUnknownCommand(this, command);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e); 
            } 
            finally 
            {
                // Runs after errors too, so every connection is closed after exactly one request.
                _networkStream.Flush();
                _networkStream.Close();
                _socket.Close();
            }  
        }

		/// <summary>
		/// Reads the argument of the command i.e.
		/// "$cc  http =  xx" would give "http =  xx"
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		protected virtual string CommandArg(string command) 
		{
			// pass over the "GET/$#@"....
			int i = 0;
			// Skips leading whitespace and then the method token, returning the rest trimmed. "GET
			// /getFeedback:a&b&1 HTTP/1.1" gives "/getFeedback:a&b&1 HTTP/1.1". A line holding
			// only a method gives "".
			for(;i < command.Length && Char.IsWhiteSpace(command, i);i++);
			if (i >= command.Length)
				return string.Empty;
			
			for(;i < command.Length && ! Char.IsWhiteSpace(command, i);i++);

			// it should be at a space right after "GET/$#@" 
			if (i >= command.Length) 
				return string.Empty;

			return command.Substring(i).Trim();
		}

        /// <summary> 
        /// Read command from browser. 
        /// </summary> 
        /// <returns>command as a string.</returns> 
        private string GetCommand() 
        {
            // Headers go into a StringDictionary, which lowercases keys. A repeated header name
            // makes Add throw, and Process's catch then ends the request.
            _parameters.Clear();
            // Read first line, extract data and begin reading rest of headers
            string tmp = String.Empty;
            string firstLine = "";
            bool first = true;
            try
            {
                _logger.Info(GetHashCode() + "---- Start Receive Command ----");

                // String.Empty + tmp turns null (end of stream) into "". The loop therefore stops
                // at the blank line after the headers or at end of stream.
                while (String.Empty + ((tmp = _reader.ReadLine())) != "")
                {
                    _logger.Info(GetHashCode() + " received:" + tmp);
                    if (first)
                    {
                        firstLine = tmp;
                        first = false;
                    }
                    else
                    {
                        int i = tmp.IndexOf(":");
                        // Lines without a colon, or starting with one, are ignored.
                        if (i > 0)
                        {
                            _parameters.Add(tmp.Substring(0, i).Trim(), tmp.Substring(i + 1).Trim());
                        }
                    }
                }

                _logger.Info(GetHashCode() + "---- End Receive Command ----");
            }
            catch (SocketException exc)
            {
                // Read errors are only logged, and whatever first line was read is still returned.
                // An empty first line sends the request to DoUnknownCommand.
                _logger.Warn("Socket Exception: " + exc.Message);
                // too bad
            }
            catch (IOException exc)
            {
                _logger.Warn(GetHashCode() + " IO Exception: " + exc.Message);
                // too bad
            }

            _logger.Info(GetHashCode() + " done reading");
            return firstLine;
        }
    }
}
