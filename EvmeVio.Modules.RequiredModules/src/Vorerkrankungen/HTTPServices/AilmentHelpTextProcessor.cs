/*
 * Answers the ailmentHelpText web command with a help page embedded in the assembly for the
 * current UI language. It parses the file name the same way as the graphic processor and buffers
 * the resource. It then sends the page as text/html after the header, or sends a 404 with no body
 * when the resource is absent.
 */
using System;
using System.IO;
using System.Text;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.HTTPServices
{
    public class AilmentHelpTextProcessor : IHTTPCommandProcessor
    {
        public void ProcessCommand(WebConnection con, string parameters)
        {
            StreamWriter writer = HttpServer.CreateWriter(con);
            
            // "knie.html HTTP/1.1" yields "knie.html"; a parameter string without HTTP makes
            // Substring throw.
            string filename = parameters.Substring(0, parameters.ToUpper().IndexOf("HTTP") - 1);
            // The language code picks a folder: with code de this becomes
            // Datenbank.Hilfe.de.knie.html, looked up under the Vorerkrankungen.Module namespace.
            string resName = "Datenbank.Hilfe."+GlobalizationManager.LanguageCode+"."+filename;
            using (Stream stream = typeof(EvmeVio.Modules.RequiredModules.Vorerkrankungen.Module).Assembly.GetManifestResourceStream(typeof(EvmeVio.Modules.RequiredModules.Vorerkrankungen.Module), resName))
                if (stream != null)
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] buffer = new byte[2048];
                        Int32 read = 0;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            ms.Write(buffer, 0, read);
                        ms.Flush();
                        byte[] docbytes = ms.ToArray();
                        writer.WriteLine(  "HTTP/1.1 200 OK");
                        writer.WriteLine("Content-type: text/html");
                        writer.WriteLine();
                        // The header must be flushed before the raw bytes go to the connection
                        // stream so that it precedes the body.
                        writer.Flush();
                        con.CurrentStream.Write(docbytes, 0, docbytes.Length);
                        con.CurrentStream.Flush();
                    }
                else
                {
                    writer.WriteLine("HTTP/1.1 404 Not Found");
                    writer.WriteLine();
                    writer.Flush();
                }
        }

        private static readonly UTF8Encoding utf8 = new UTF8Encoding(false);
        public string Command
        {
            get { return "ailmentHelpText"; }
        }

        public string ParameterDescription
        {
            get { return "name (name of help file)"; }
        }

        public void Dispose()
        { }
    }
}
