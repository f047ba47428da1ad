/*
 * Sends a named JavaScript resource from ResourceFileManager over the connection. The first
 * space-separated parameter names the file. When no stream is found, the reply is an empty 200
 * text/html response. Otherwise the headers carry the stream length and the bytes are copied to
 * the network stream in fixed-size chunks.
 */
using System;
using System.IO;
using EvmeVio.Application.ResourceFiles;
using log4net;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetJavascriptFileCommandProcessor : IHTTPCommandProcessor
    {
        public void ProcessCommand(WebConnection con, string parameters)
        {
            string[] par = parameters.Split(new[] {' '});
            if (par.Length >= 1)
            {
                // The using block disposes the resource stream after sending; a null stream is
                // allowed by using and is handled below.
                using (Stream stream = ResourceFileManager.GetJavascriptFileStream(par[0]))
                {
                    StreamWriter writer = HttpServer.CreateWriter(con);
                    if (stream == null)
                    {
                        writer.WriteLine("HTTP/1.1 200 OK");
                        writer.WriteLine("Content-type: text/html");
                        // A missing file still gets a 200 with zero length rather than an error
                        // status.
                        writer.WriteLine("Content-length: 0");
                        writer.WriteLine();
                        writer.Flush();
                        con.CurrentStream.Flush();
                    }
                    else
                    {
                        writer.WriteLine("HTTP/1.1 200 OK");
                        writer.WriteLine("Content-type: text/javascript");
                        // The header promises exactly stream.Length bytes, so the resource stream
                        // must report its length.
                        writer.WriteLine("Content-length: " + stream.Length);
                        writer.WriteLine();
                        // The writer buffers text, so the headers must be flushed before raw bytes
                        // go straight to CurrentStream; otherwise the body could reach the client
                        // ahead of its headers.
                        writer.Flush();

                        int sendLen = 0;
                        byte[] outStream = new byte[4098];
                        try
                        {
                            while ((sendLen = stream.Read(outStream, 0, outStream.Length)) > 0)
                            {
                                con.CurrentStream.Write(outStream, 0, sendLen);
                            }
                        }
                        catch (Exception e)
                        {
                            // A read or write failure is logged and ends the copy, leaving the
                            // client with fewer bytes than Content-length announced.
                            LogManager.GetLogger(GetType()).Error(e.Message, e);
                        }
                        // This flush is needed because the body bypassed the writer and went
                        // straight to the network stream.
                        con.CurrentStream.Flush();
                    }
                }
            }
        }

        #region Implementation of IHTTPCommandProcessor

        ///<summary>
        ///Send javascript file.
        ///</summary>
        public string Command
        {
            get { return "getJavascriptFile"; }
        }

        public string ParameterDescription
        {
            get { return "Filename"; }
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
