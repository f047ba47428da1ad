/*
 * Handles HTTP requests for the "aerolution" command, the same word that ends the trigger URL
 * AerolutionInterface puts on the external program's command line. ProcessCommand parses a state
 * and a process id, answers 200 with an "OK" body, then looks up the registered Aerolution
 * interface by AerolutionInterface.ID. For state "error" it calls CancelMeasurement, and for any
 * other state it calls FinishMeasurement. Any exception is logged and written back as a 500 page.
 */
#region

using System;
using System.IO;
using EvmeVio.Application;
using EvmeVio.Application.Tools.WebServer;
using log4net;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    public class AerolutionCommandProcessor : IHTTPCommandProcessor, IDisposable
    {
        #region Command

        public string Command
        {
            get { return "aerolution"; }
        }

        #endregion

        #region ParameterDescription

        public string ParameterDescription
        {
            get { return "processId"; }
        }

        #endregion

        #region ProcessCommand

        public void ProcessCommand(WebConnection con, string parameters)
        {
            // Only the first space-separated token carries data, and there must be exactly two
            // tokens or an ArgumentException goes to the catch block.
            string[] split = parameters.Split(' ');
            StreamWriter writer = HttpServer.CreateWriter(con);

            try
            {
                if (split.Length != 2)
                    throw new ArgumentException(
                        "parameters are missing. Please use 'aerolution:state;processId'");

                // The first token is split on ';' into state, process id and an optional error
                // code, e.g. "Error;17;404" gives state "error", id "17", code "404".
                string[] options = split[0].Split(';');
                if (options.Length < 2)
                    throw new ArgumentException(
                        "parameters are missing. Please use 'aerolution:state:processId'");

                string state = options[0].ToLower();
                string processId = options[1];

                // The reply is flushed before the interface is called, so the client receives it
                // before a confirmation dialog appears or result files are read.
                writer.WriteLine("HTTP/1.1 200 OK");
                writer.WriteLine("Content-type: text/html");
                writer.WriteLine();
                writer.Flush();

                writer.WriteLine("OK");
                writer.Flush();

                IAerolution aerolutionInterface =
                    (IAerolution)
                        EvmeVioApplication.Instance.Interfaces.GetInterface(AerolutionInterface.ID);

                if (state == "error")
                {
                    string errorCode = "500";
                    
                    // The code is taken only when there are exactly three options; two, or four or
                    // more, keep the default "500".
                    if (options.Length == 3)
                    {
                        errorCode = options[2];
                    }

                    aerolutionInterface.CancelMeasurement(processId, errorCode);
                }
                else
                {
                    aerolutionInterface.FinishMeasurement(processId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                writer.WriteLine("HTTP/1.1 500 Internal Server Error");
                writer.WriteLine("Content-type: text/html");
                writer.WriteLine();
                writer.Flush();

                writer.WriteLine("<html><body><p>");
                writer.WriteLine(ex.ToString());
                writer.WriteLine("</p></body></html>");
                writer.Flush();
            }
        }

        #endregion

        #region Logger

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AerolutionCommandProcessor));

        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
        }

        #endregion
    }
}
