/*
 * Answers the web server's getPWCiFrame command by streaming an HTML page embedded in this
 * assembly, chosen by frame name and the current language code. When no such resource exists it
 * writes only a 404 header; otherwise it writes a 200 header, then copies the page bytes to the
 * connection stream in 2 KB chunks. Any exception is logged and nothing more is sent.
 */
using System;
using System.IO;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.WebServer;
using log4net;

namespace EvmeVio.Application.Interfaces.PWCi.Configuration
{
    public class PWCiFrameCommandListener : IHTTPCommandProcessor, IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PWCiFrameCommandListener));


        #region IHTTPCommandProcessor Members

        public string Command
        {
            get { return "getPWCiFrame"; }
        }

        public string ParameterDescription
        {
            get { return "Framename"; }
        }

        private const int BufferSize = 1024 * 2;
        
        public void ProcessCommand(WebConnection con, string parameters)
        {
            try
            {
                var items = parameters.Split(' ');
                if (items.Length > 0)
                {
                    // Only the first space-separated token is used; e.g. parameters "start extra"
                    // with language code "de" give start_de.htm, looked up under this type's
                    // namespace.
                    string resourceName = items[0] + "_" + GlobalizationManager.LanguageCode + ".htm";
                    StreamWriter writer = HttpServer.CreateWriter(con);

                    using (Stream stream = typeof (PWCiFrameCommandListener).Assembly.GetManifestResourceStream(
                        typeof(PWCiFrameCommandListener),resourceName))
                    {
                        if (stream == null)
                        {
                            writer.WriteLine("HTTP/1.1 404 NOT FOUND");
                            writer.WriteLine("Content-type: text/html");
                            writer.WriteLine();
                            writer.Flush();
                            return;
                        }

                        writer.WriteLine("HTTP/1.1 200 OK");
                        writer.WriteLine("Content-type: text/html");
                        writer.WriteLine();

                        // The header text is flushed before raw bytes are written to
                        // con.CurrentStream directly, so the writer's buffer cannot send it after
                        // the body.
                        writer.Flush();

                        var data = new byte[BufferSize];
                        int r;
                        while ((r = stream.Read(data, 0, data.Length)) > 0)
                        {
                            con.CurrentStream.Write(data, 0, r);
                        }
                        con.CurrentStream.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public void Dispose()
        {

        }

        #endregion
    }
}
