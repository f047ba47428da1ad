/*
 * Answers the "getColorImage" HTTP command with a 1×1 PNG filled with a requested colour. The
 * colour is taken from the first space-separated token, cut at its first comma, URL-decoded and
 * parsed with ColorTranslator.FromHtml, falling back to white. The image is encoded with the PNG
 * encoder found by GetEncoderInfo. The HTTP headers are written through the connection's text
 * writer, then the raw bytes go straight to the connection stream. IOExceptions while sending are
 * logged as warnings.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.GUI.Controls.Tools.Webserver
{
    [CLSCompliant(false)]
    public class GetColorImageProcessor : IHTTPCommandProcessor
    {
        #region Fields and Properties

        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetColorImageProcessor));

        public string Command
        {
            get { return "getColorImage"; }
        }

        public string ParameterDescription
        {
            get
            {
                return "the background color";
            }
        }

        #endregion

        #region IHTTPCommandProcessor Members


        public void ProcessCommand(WebConnection con, string parameters)
        {
            string[] tokens = parameters.Split(new[] { ' ' });
            StreamWriter sw = HttpServer.CreateWriter(con);
            var backgroundColor = Color.White;

            if (tokens.Length != 0)
            {
                // For example, "%23FF0000,x" becomes "#FF0000" (red). Named colours such as "Red"
                // are also accepted by FromHtml.
                string colorstring = HttpUtility.UrlDecode(tokens[0].Split(",".ToCharArray())[0]);
                try
                {
                    backgroundColor = ColorTranslator.FromHtml(colorstring);
                }
                catch (Exception)
                {
                    // Any parse failure, such as an unknown name or malformed hex, yields white
                    // instead of an error response.
                    backgroundColor = Color.White;
                }
            }

            try
            {
                using (var ms = new MemoryStream())
                {
                    // A single pixel, coloured by clearing the whole surface.
                    var img = new Bitmap(1, 1);
                    using (Graphics graph = Graphics.FromImage(img))
                    {
                        graph.Clear(backgroundColor);
                    }
                    ImageCodecInfo codec = GetEncoderInfo("image/png");

                    // The quality comes from the printing configuration; this needs
                    // EvmeVioApplication.Instance to be set.
                    var qualityParam = new EncoderParameter(Encoder.Quality, EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality);
                    // Exactly one encoder parameter, the quality, is passed to Save.
                    var codecParams = new EncoderParameters(1);
                    codecParams.Param[0] = qualityParam;
                    img.Save(ms, codec, codecParams);
                    byte[] data = ms.ToArray();

                    // The headers are flushed through the writer before the body is written to
                    // con.CurrentStream, so they precede the image bytes on the wire.
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine("Content-type: image/png");
                    // Clients may reuse the image for one second before revalidating.
                    sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
                    sw.WriteLine("Content-Length: " + ms.Length);
                    sw.WriteLine();
                    sw.Flush();

                    con.CurrentStream.Write(data, 0, data.Length);
                    con.CurrentStream.Flush();
                }
            }
            catch (IOException e)
            {
                // Only IOException is caught here. Other exceptions leave the method.
                if (Logger.IsWarnEnabled)
                    Logger.Warn(e.Message);

            }
        }

        /// <summary>
        /// Scans the installed GDI+ encoders in order and returns the first one whose MimeType
        /// matches exactly. Returns null when none does.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Find the correct image codec 
            for (int i = 0; i < codecs.Length; i++)
                if (codecs[i].MimeType == mimeType)
                    return codecs[i];
            return null;
        }

        /// <summary>
        /// The processor holds no per-instance resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
