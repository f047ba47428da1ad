/*
 * Answers the ailmentCSS web command with the help stylesheet embedded in the assembly. The
 * resource is read fully into memory and the status line and header go through the text writer.
 * The bytes are then written straight to the connection stream, and a missing resource gets a 404
 * with no body.
 */
using EvmeVio.Application.Tools.WebServer;
using System;
using System.IO;


namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.HTTPServices
{
    public class AilmentHelpCSSProcessor : IHTTPCommandProcessor
    {
        public void ProcessCommand(WebConnection con, string parameters)
        {
            string resName = "Datenbank.Hilfe.style.css";
            StreamWriter writer = HttpServer.CreateWriter(con);
            // This overload prefixes the name with the namespace of the given type, so the
            // resource looked up is
            // EvmeVio.Modules.RequiredModules.Vorerkrankungen.Datenbank.Hilfe.style.css; it
            // returns null when no such resource exists.
            using (Stream stream = typeof(EvmeVio.Modules.RequiredModules.Vorerkrankungen.Module).Assembly.GetManifestResourceStream(typeof(EvmeVio.Modules.RequiredModules.Vorerkrankungen.Module), resName))
                if (stream != null)
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Copies the resource in 2048-byte chunks until Read returns 0.
                        byte[] buffer = new byte[2048];
                        Int32 read = 0;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            ms.Write(buffer, 0, read);
                        ms.Flush();
                        byte[] docbytes = ms.ToArray();
                        writer.WriteLine("HTTP/1.1 200 OK");
                        writer.WriteLine("Content-type: text/css");
                        writer.WriteLine();
                        // Flushing here puts the buffered header text on the wire before the raw
                        // body bytes written below.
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

        public string Command
        {
            get { return "ailmentCSS"; }
        }

        public string ParameterDescription
        {
            get { return "NONE"; }
        }

        public void Dispose()
        { }
    }
}
