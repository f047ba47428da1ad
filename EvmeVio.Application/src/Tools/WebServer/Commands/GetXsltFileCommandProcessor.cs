/*
 * Two HTTP command processors send XSL stylesheets as text/xml. GetXsl reads a file from the
 * language-specific styles folder under the internal config path. It sends the file bytes only if
 * the requested name resolves inside that folder. getXsltFile gets a localized XSLT stream from
 * ResourceFileManager and buffers it fully, so it can send a Content-length header first. Both
 * processors use the first space-separated word of the parameters as the file name.
 */
using System;
using System.IO;
using EvmeVio.Application.ResourceFiles;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetXslProcessor : IHTTPCommandProcessor
    {
        #region IDisposable Members

        public void Dispose() {}

        #endregion

        public void ProcessCommand(WebConnection con, string parameters)
        {
            // Split always returns at least one element, so param[0] exists. An empty parameter
            // string gives an empty name, which resolves to the folder itself and fails the
            // containment check.
            string[] param = parameters.Split(" ".ToCharArray());

            var sw = HttpServer.CreateWriter(con);

            // The 200 header goes out before the name is checked, so a rejected name still gets
            // 200, with an empty body and no Content-length.
            sw.WriteLine("HTTP/1.1 200 OK");
            sw.WriteLine("Content-type: text/xml");
            sw.WriteLine();
            sw.Flush();

            var baseDir = ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine("$INTERNAL_CONFIG_PATH", "styles"), "$LANGUAGE"));
            var p =$@"{ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine(Path.Combine("$INTERNAL_CONFIG_PATH", "styles"), "$LANGUAGE"),param[0]))}";

            if (IsInsideDirectory(baseDir, p)) {
                using (var file = new FileStream(p, FileMode.Open, FileAccess.Read)) {
                    var buffer = new byte[2048];
                    int i = 0;
                    while ((i = file.Read(buffer, 0, buffer.Length)) > 0) {
                        con.CurrentStream.Write(buffer, 0, i);
                    }
                }
            }

            con.CurrentStream.Flush();
        }

        /// <summary>
        /// Adding the trailing separator stops sibling folders from matching by prefix. With root
        /// C:\cfg\styles\en\, both C:\cfg\styles\en2\a.xsl and ..\de\a.xsl (resolved to
        /// C:\cfg\styles\de\a.xsl) fail. The comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            var root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public string Command
        {
            get { return "GetXsl"; }
        }

        public string ParameterDescription
        {
            get { return "name of Xsl File"; }
        }
    }

    public class GetXsltFileCommandProcessor : IHTTPCommandProcessor {

        public void ProcessCommand(WebConnection con, string parameters) {
            string[] param = parameters.Split(' ');
            StreamWriter sw = HttpServer.CreateWriter(con);
            if (param.Length > 0) {
                using (var inputStream = ResourceFileManager.GetLocalizedXsltFileStream(param[0])) {
                    // Buffering lets the length be known before the header is written. A null
                    // stream leaves the buffer empty, so the reply is 200 with Content-length 0.
                    using (var ms = new MemoryStream()) {
                        //file
                        if (inputStream != null) {
                            var buffer = new byte[4098];
                            try {
                                int bytesRead;
                                while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) > 0) {
                                    ms.Write(buffer, 0, bytesRead);
                                }
                            }
                            catch (Exception ex) {
                                log4net.LogManager.GetLogger(GetType())
                                    .Error(ex.Message, ex);
                            }
                        }

                        var data = ms.ToArray();
                        sw.WriteLine("HTTP/1.1 200 OK");
                        sw.WriteLine("Content-type: text/xml");
                        sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
                        sw.WriteLine("Content-length: " + data.Length);
                        sw.WriteLine();
                        // The header text must be flushed before the raw bytes are written to the
                        // base stream, or it would reach the client after them.
                        sw.Flush();
                        sw.BaseStream.Write(data, 0, data.Length);
                        con.CurrentStream.Flush();
                        return;
                    }
                }
            }

            sw.WriteLine("HTTP/1.1 200 OK");
            sw.WriteLine("Content-type: text/xml");
            sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
            sw.WriteLine("Content-length: 0");
            sw.WriteLine();
            sw.Flush();
            con.CurrentStream.Flush();
        }

        public string Command {
            get { return "getXsltFile"; }
        }

        public string ParameterDescription {
            get { return "Filename"; }
        }

        public void Dispose() {
        }
    }
}
