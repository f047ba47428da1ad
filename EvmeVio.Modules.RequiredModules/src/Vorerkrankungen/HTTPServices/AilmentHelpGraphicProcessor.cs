/*
 * Answers the ailmentHelpGraphic web command with an image embedded under
 * Datenbank.Hilfe.grafiken, taking the file name from the request parameters. It buffers the
 * resource and sends a status line and an image content type chosen from the extension. It then
 * writes the bytes directly to the connection stream.
 */
using EvmeVio.Application.Tools.WebServer;
using System;
using System.IO;


namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.HTTPServices
{
    public class AilmentHelpGraphicProcessor : IHTTPCommandProcessor
    {
        public void ProcessCommand(WebConnection con, string parameters)
        {
            StreamWriter writer = HttpServer.CreateWriter(con);

            // Keeps the text before the first HTTP, matched case-insensitively, minus the
            // preceding space: "knie.png HTTP/1.1" has HTTP at index 9 and yields "knie.png".
            // Without HTTP, IndexOf returns -1 and Substring throws.
            string filename = parameters.Substring(0, parameters.ToUpper().IndexOf("HTTP") - 1);
            string resName = "Datenbank.Hilfe.grafiken." + filename;
            
            // The resource name is resolved relative to the Vorerkrankungen.Module namespace, as
            // in the stylesheet processor.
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
                        writer.WriteLine("HTTP/1.1 200 OK");
                        // Extensions other than png, jpg and gif get no Content-type line.
                        if (filename.ToLower().EndsWith(".png"))
                            writer.WriteLine("Content-type: image/png");
                        else if (filename.ToLower().EndsWith(".jpg"))
                            writer.WriteLine("Content-type: image/jpeg");
                        else if (filename.ToLower().EndsWith(".gif"))
                            writer.WriteLine("Content-type: image/gif");
                        writer.WriteLine();
                        // The header must reach the wire before the raw image bytes written to the
                        // connection stream.
                        writer.Flush();
                        con.CurrentStream.Write(docbytes, 0, docbytes.Length);
                        con.CurrentStream.Flush();
                    }
        }

        public string Command
        {
            get { return "ailmentHelpGraphic"; }
        }

        public string ParameterDescription
        {
            get { return "name (name of help file)"; }
        }

        public void Dispose()
        { }
    }
}
