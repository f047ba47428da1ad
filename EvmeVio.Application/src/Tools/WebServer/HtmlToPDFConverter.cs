using System.Diagnostics;
using System.IO;
using System.Text;

namespace EvmeVio.Application.Tools.WebServer
{
    public static class HtmlToPDFConverter
    {
        public const string HtmlToPdfExePath = "wkhtmltopdf.exe";

        /// <summary>
        /// Starts the external converter and returns at once without waiting, so outFile may not
        /// exist yet when this returns. Quotes in the url are replaced with %22 so they cannot end
        /// the quoted argument.
        /// </summary>
        public static void GeneratePdf(string url, string outFile)
        {
            var path = ApplicationHelperTools.ProcessPath(System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_PATH", "thirdparty"), HtmlToPdfExePath)); 

            var startInfo = new ProcessStartInfo { FileName = path, UseShellExecute = false, CreateNoWindow = true };
            startInfo.Arguments = "-q -n \"" + (url ?? string.Empty).Replace("\"", "%22") + "\" \"" + outFile + "\"";
            Process.Start(startInfo);
        }

        /// <summary>
        /// Converts HTML through stdin and stdout ("-" for both) and leaves outStream positioned at
        /// 0. outStream must be seekable.
        /// </summary>
        public static void GeneratePdfFromHtmlString(string html, Stream outStream)
        {
            var path = ApplicationHelperTools.ProcessPath(System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_PATH", "thirdparty"), HtmlToPdfExePath));
            
            var startInfo = new ProcessStartInfo();
            startInfo.FileName = path;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.Arguments = "-q -n - -";

            var process = Process.Start(startInfo);
            try {
                // Don't use a using statement, as any StreamWriter implicitly 
                // closes the underlying stream upon disposal   
                var writer = new StreamWriter(process.StandardInput.BaseStream,
                                             Encoding.UTF8) { AutoFlush = true };
                // Stdin is written in full before stdout is read. A large PDF that fills the
                // output pipe could block the tool while this write is still waiting.
                writer.Write(html);

                // Explicitly close the writer, since we didn't 
                // use a using statement, so stream may not actually get closed. 
                writer.Dispose();


                CopyStream(process.StandardOutput.BaseStream, outStream);
                process.StandardOutput.Close(); // Pretty sure this close is redundant as the UnderlyingStream has already been flushed??
                outStream.Position = 0;

                // The wait for exit is capped at 10 seconds, and no exit code is checked.
                process.WaitForExit(10000);
                // No async process, since we have to wait for result. Async would need callbacks.

            }
            finally {
                process.Dispose();
            }
        }

        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[0x8000];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
    }
}
