/*
 * Serves a group's picture over the built-in HTTP server as a round PNG thumbnail. ProcessCommand
 * parses the parameters and opens a datalayer session to load the image. ProcessImage scales,
 * rounds and makes it transparent, and the PNG encoder found by GetEncoderInfo encodes it. The
 * bytes are buffered in memory so Content-Length can be written before the body. When the group
 * has no image, a built-in placeholder is sent instead.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using log4net;

using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Group {

    public class GetGroupImageProcessor : IHTTPCommandProcessor, IDisposable {

        #region IHTTPCommandProcessor Members

        public void ProcessCommand(WebConnection con, string parameters) {
            // Only the first space-separated token is used; it holds the id and an optional size,
            // separated by a comma.
            string[] sParams = parameters.Split(" ".ToCharArray());

            var writer = HttpServer.CreateWriter(con);
            if (sParams.Length > 0) {

                string[] sArray = sParams[0].Split(",".ToCharArray());
                string id = sArray[0];
                // Default edge length. For example, "17,80" gives id "17" and size 80, while "17",
                // "17,abc" or "17,0" keep 150.
                int size = 150;
                if (sArray.Length > 1) {
                    int requestedSize;
                    if (Int32.TryParse(sArray[1], out requestedSize) && requestedSize > 0) {
                        size = requestedSize;
                    }
                }

                // -1 means no session was opened, so the finally block closes only a session that
                // OpenSession actually returned.
                int sessionId = -1;
                try {
                    sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    Image source = Application.DataObjects.Group.GetImage(sessionId, id);
                    Image image = ProcessImage(source, size);

                    // Only a processed image is disposed here; when the group had no image, the
                    // placeholder is left undisposed.
                    using (source != null ? image : null)
                    using (var memStream = new MemoryStream()) {
                        ImageCodecInfo codecInfo = GetEncoderInfo("image/png");
                        EncoderParameter qualityEncoder = new EncoderParameter(Encoder.Quality, EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality);
                        EncoderParameters encoderParameters = new EncoderParameters(1);
                        encoderParameters.Param[0] = qualityEncoder;
                        image.Save(memStream, codecInfo, encoderParameters);

                        byte[] buf = memStream.ToArray();

                        writer.WriteLine("HTTP/1.1 200 OK");
                        writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
                        writer.WriteLine("Content-type: image/png");
                        writer.WriteLine("Content-Length: " + buf.Length.ToString());
                        writer.WriteLine();
                        // Flushing here sends the header text ahead of the image bytes, which are
                        // written straight to CurrentStream.
                        writer.Flush();

                        con.CurrentStream.Write(buf, 0, buf.Length);
                        con.CurrentStream.Flush();
                    }
                } catch (IOException error) {
                    if (Logger.IsWarnEnabled)
                        Logger.Warn(error.Message);

                } finally {
                    if (sessionId != -1) {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                    }
                }
            } else {
                writer.WriteLine("HTTP/1.1 404 Not Found");
                writer.WriteLine();
                writer.Flush();
            }
        }

        public string Command {
            get {
                return "getGroupImage";
            }
        }

        public string ParameterDescription {
            get {
                return "id (id of the group)";
            }
        }

        #endregion

        /// <summary>
        /// Takes ownership of image: the source and the thumbnail are disposed unless a helper
        /// returned the same instance as the result.
        /// </summary>
        private Image ProcessImage(Image image, int size) {
            if (image != null) {
                int maxSize = Math.Max(image.Width, image.Height);
                if (size > maxSize) {
                    // Never upscales: a 400x300 source requested at 1000 is thumbnailed at 400.
                    size = maxSize;
                }
                Image thumb = ImageTools.CreateThumbnail(image, size, true);
                Image img = EvmeVioRendererHelper.CreateRoundImage(thumb, EvmeVioStyle.Background);
                if (thumb != img) thumb.Dispose();
                if (image != img) image.Dispose();
                // A direct cast, so the round image must be a Bitmap; a null result skips
                // MakeTransparent and is returned as is.
                Bitmap bmp = (Bitmap)img;
                if (bmp != null) {
                    // Every pure white pixel becomes transparent, including white inside the
                    // picture itself.
                    bmp.MakeTransparent(Color.White);
                }
                return img;
            } else {
                return GUITools.GetImage("internal::noImage_group", false);
            }
        }

        /// <summary>
        /// Linear search by exact MIME string; returns null when no installed encoder matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType) {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j) {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        #region IDisposable Members

        public void Dispose() {
        }
        #endregion

        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetGroupImageProcessor));

    }
}
