using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    /// <summary>
    /// Serves images registered through AddImage by id. Images added with a lifecycle are removed
    /// after one successful send or once they time out; images added without one stay until
    /// ClearMap.
    /// </summary>
    public class GetTemporaryImageProcessor : IHTTPCommandProcessor
    {
        #region Fields

        /// <summary>
        /// Dictionray that holds the temporary images, accessable by an id
        /// </summary>
        private static readonly Dictionary<string, Image> _images =
            new Dictionary<string, Image>();

        /// <summary>
        /// This is both the timer period and the age limit, so an image can live up to about two
        /// periods. For example, one added 0.1 s after a tick is 29.9 s old at the next tick and is
        /// only removed at the tick after that, about 60 s later.
        /// </summary>
        private const int LIFETIME_IN_SECONDS = 30;

        /// <summary>
        /// Only ids in this map ever expire or are removed after sending.
        /// </summary>
        private static readonly Dictionary<string, DateTime> _imagesLifeCycle =
            new Dictionary<string, DateTime>();

        private static readonly ILog Logger = LogManager.GetLogger(typeof (GetTemporaryImageProcessor));

        private readonly System.Threading.Timer _timer;

        /// <summary>
        /// The lock is static because both maps are static and shared by every instance and by the
        /// static helpers.
        /// </summary>
        private static readonly object _lock = new object();
        #endregion

        public GetTemporaryImageProcessor() {
            // The callback runs on a thread-pool thread, so ClearTimedOuts takes the lock itself.
            _timer = new System.Threading.Timer(o => {
                ClearTimedOuts();
            });
            // The first tick comes one lifetime after construction, then one every lifetime.
            _timer.Change(LIFETIME_IN_SECONDS *  1000, LIFETIME_IN_SECONDS * 1000);
        }

        #region IHTTPCommandProcessor Members

        /// <summary>
        /// This Command will return the image with requested id and this image will be removed from the list.
        /// The Browser has 30 seconds to place a get request for the image, if it doesn't it will be removed by the timeout.
        /// </summary>
        /// <param name="con"></param>
        /// <param name="parameters"></param>
        public void ProcessCommand(WebConnection con, string parameters) {
            lock (_lock) {
                var istring = parameters.Split(' ');
                var sw = HttpServer.CreateWriter(con);
                if (istring.Length > 0) {
                    var name = istring[0];

                    Image img;
                    // An unknown id leaves img null and falls through to the 404 answer.
                    _images.TryGetValue(name, out img);
                    if (img != null) {

                        using (var ms = new MemoryStream()) {
                            ImageCodecInfo jpgEncoder = GetEncoderInfo("image/png");
                            var encoderParams = new EncoderParameters(1)
                            {
                                Param = { [0] = new EncoderParameter(Encoder.Quality, EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality) }
                            };
                           
                            try {
                                img.Save(ms, jpgEncoder, encoderParams);
                            }
                            catch (Exception ex) {
                                Logger.Error("Error serving temporary image:" + ex);

                                // The JPEG attempt reuses the same stream and encoder parameters.
                                try {
                                    //fall back to jpeg when the png encoding fails
                                    var jpedEncoder = GetEncoderInfo("image/jpeg");
                                    img.Save(ms, jpedEncoder, encoderParams);
                                }
                                catch (Exception ex1) {
                                    Logger.Error("Error serving temporary image:" + ex1);
                                }
                            }

                            // Content-length is taken from whatever bytes ended up in the buffer.
                            var data = ms.ToArray();
                            sw.WriteLine("HTTP/1.1 200 OK");
                            sw.WriteLine("Content-type: image/png");
                            sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
                            sw.WriteLine("Content-length: " + data.Length);
                            sw.WriteLine();
                            sw.Flush();
                            // The writer is flushed before this so the headers reach the stream
                            // ahead of the raw body.
                            con.CurrentStream.Write(data, 0, data.Length);
                            con.CurrentStream.Flush();

                            //Remove image after sucessfull sending
                            if (_imagesLifeCycle.ContainsKey(name)) {
                                //Image there! Remove.
                                RemoveImage(name);
                            }

                            //Images added without lifecycle are removed and disposed by the class
                            //requesting the image (e.g. the printing function) as we are not sure how long the image
                            //has to live at the requestors side 
                            return;
                        }
                    }
                }

                // Reached for an empty or unknown id.
                sw.WriteLine("HTTP/1.1 404 Not Found");
                sw.WriteLine();
                sw.Flush();
            }
        }

        /// <summary>
        /// Returns the command this processor reacts on
        /// </summary>
        public string Command {
            get { return "getTemporaryImage"; }
        }

        /// <summary>
        /// Retrieves the parameters this processor supports
        /// </summary>
        public string ParameterDescription {
            get { return "id (id of the resource image)"; }
        }

        /// <summary>
        /// The id must be present in _images, otherwise the indexer throws KeyNotFoundException.
        /// This disposes the image, so callers must hold _lock.
        /// </summary>
        private static void RemoveImage(string id) {
            var image = _images[id];
            _images.Remove(id);
            image.Dispose();
            if (_imagesLifeCycle.ContainsKey(id))
                _imagesLifeCycle.Remove(id);
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Waits up to 10 s for a running timer callback to finish before returning.
        /// </summary>
        public void Dispose() {
            try {
                var mre = new System.Threading.ManualResetEvent(false);
                _timer.Dispose(mre);
                mre.WaitOne(10000);
            }
            catch (Exception ex) {
                Logger.Error(ex);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Removes all registered images
        /// </summary>
        public static void ClearMap() {
            lock (_lock) {
                   // The keys are copied first because RemoveImage changes the dictionary while
                   // the loop runs.
                   foreach (var key in new List<string>(_images.Keys))
                        RemoveImage(key);
                   
                    _images.Clear();
                }
        }


        /// <summary>
        /// Removes all images that have been in the map for more than 30s
        /// </summary>
        public static void ClearTimedOuts() {
            lock (_lock) {
                if (_imagesLifeCycle.Count == 0)
                    return;

                var ids = new List<string>(_images.Keys);
                // Local time is used, matching the timestamp written in AddImage.
                var tpNow = DateTime.Now;
                foreach (var key in ids) {
                    if (_imagesLifeCycle.ContainsKey(key)) {
                        var tpAdd = _imagesLifeCycle[key];
                        // more than 30 seconds old?
                        if ((tpNow - tpAdd).TotalSeconds > LIFETIME_IN_SECONDS)
                            RemoveImage(key);
                    }
                }
            }
        }


        /// <summary>
        /// Adds a image to the list
        /// </summary>
        /// <param name="img">The image.</param>
        /// <param name="addToImageLifecycle"> </param>
        /// <returns>The Image id (returns NullImage Id (guid empty) if the image is null)</returns>
        public static string AddImage(Image img, bool addToImageLifecycle = true) {
            // A null image is never stored, so a request for this id always gets a 404.
            if (img == null)
                return Guid.Empty.ToString();

            var id = Guid.NewGuid().ToString();
            lock (_lock) {
                _images.Add(id, img);

                if (addToImageLifecycle)
                    _imagesLifeCycle.Add(id, DateTime.Now);
            }

            return id;
        }

        #endregion

        /// <summary>
        /// Returns the encoder for the given mime type
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        private static ImageCodecInfo GetEncoderInfo(string mimeType) {
            // Returns null when no installed encoder has the given mime type.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j) {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
    }

}
