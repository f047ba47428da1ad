/*
 * Serves images through the application's HTTP server for the getResourceImage command. The first
 * space-separated parameter names the image: "userlogo" takes the user manager's logo, and any
 * other name is looked up first in this assembly's resources, then in the style resources. A found
 * image is encoded as PNG in memory. The status line and content type are flushed through the
 * writer, and the bytes then go straight to the connection stream. When no image is found, the
 * response is a bare 404.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using EvmeVio.Application;
using EvmeVio.Application.Tools.WebServer;
using Image = System.Drawing.Image;

namespace EvmeVio.GUI.Controls
{
    public class GetResourceImageProcessor : IHTTPCommandProcessor
    {
        #region Implementation of IHttpCommandProcessor

        public void ProcessCommand(WebConnection con, string parameters)
        {
            string[] ps = parameters.Split(' ');
            StreamWriter writer = HttpServer.CreateWriter(con);

            /* if given parameter is "userlogo" return the selected user logo.
             * Logos are not contained in resource files but the configured user logo */
            if (ps.Length >= 1)
            {
                string requestedResource = ps[0];

                Image image;
                // The user logo comes from the user manager, not from resource files.
                if (requestedResource == "userlogo")
                {
                    image = EvmeVioApplication.Instance.UserManager.GetUserlogo();
                } else
                {
                    image = (Image) Properties.Resources.ResourceManager.GetObject(requestedResource)
                        ?? (Image) Style.Properties.Resources.ResourceManager.GetObject(requestedResource);
                }

                // The using disposes whichever image was obtained, including the user logo, once
                // the response is written. A null image is allowed and skipped.
                using (image)
                {

                    if (image != null)
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            ImageCodecInfo info = GetEncoderInfo("image/png");
                            // The quality value comes from the printing configuration and is
                            // handed to the encoder as its only parameter.
                            EncoderParameter param = new EncoderParameter(Encoder.Quality,
                                EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality);
                            EncoderParameters encoderParameters = new EncoderParameters(1);
                            encoderParameters.Param[0] = param;
                            image.Save(memoryStream, info, encoderParameters);
                            
                            byte[] imageData = memoryStream.ToArray();

                            // Headers are flushed through the writer before the raw bytes go to
                            // the same stream, so they precede the body. No Content-Length is
                            // sent.
                            writer.WriteLine("HTTP/1.1 200 OK");
                            writer.WriteLine("Content-type: image/png");
                            writer.WriteLine();
                            writer.Flush();

                            con.CurrentStream.Write(imageData, 0, imageData.Length);
                            con.CurrentStream.Flush();

                            return;
                        }
                    }
                    writer.WriteLine("HTTP/1.1 404 Not Found");
                    writer.WriteLine();
                    writer.Flush();

                }

            } else
            {
                writer.WriteLine("HTTP/1.1 404 Not Found");
                writer.WriteLine();
                writer.Flush();
            }

        }

        public string Command
        {
            get { return "getResourceImage"; }
        }

        public string ParameterDescription
        {
            get { return "id (id of the resource image)"; }
        }

        /// <summary>
        /// Linear search over the installed encoders. Returns null when no encoder has the exact
        /// MIME type.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
