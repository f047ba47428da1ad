using System;
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout.Exercises.UserPools;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Caches images, that have been (re-)loaded earlier. This should improve loadtimes for workouts!
    /// </summary>
    public static class UserImageCache
    {
        /// <summary>
        /// Process-wide caches keyed by image id. Entries are never evicted, only removed by the
        /// Delete methods, and access is not synchronized.
        /// </summary>
        private static readonly Dictionary<string, Image> _userImages = new Dictionary<string, Image>();
        private static readonly Dictionary<string, Image> _userThumbs = new Dictionary<string, Image>();
        private static readonly Dictionary<string, Image> _userPanos = new Dictionary<string, Image>();

        /// <summary>
        ///     Gets and caches a user specific image
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="exerciseName">Name of the exercise.</param>
        /// <returns>The image</returns>
        public static Image LoadImage(string id, string exerciseName)
        {
            // A cached image is returned as it is, so later changes on disk are not seen until
            // DeleteImage or AddImage is called.
            if (_userImages.ContainsKey(id))
                return _userImages[id];
            Image image = UserPoolFactory.LoadImage(id, exerciseName);
            if (image == null)
                return null;
            // Images larger than 2000 pixels on either side are first shrunk via
            // CreateThumbnail(1000), for example 4000x3000 becomes about 1000 pixels in size.
            if ((image.Width > 2000) || (image.Height > 2000))
            {
                image = ImageTools.CreateThumbnail(image, 1000);
            }
            if (image == null)
            {
                log4net.LogManager.GetLogger(typeof(UserImageCache)).Error("Error downsizing UserExerciseImage (" + id + ")!");
                return null;
            }
            // Non-square images are cut to a square of the shorter side, for example 1000x750
            // becomes 750x750.
            if (image.Width != image.Height)
                image = ImageTools.CreateThumbnail(image, Math.Min(image.Width, image.Height), false);
            if (image == null)
            {
                log4net.LogManager.GetLogger(typeof(UserImageCache)).Error("Error cutting/squarifying UserExerciseImage (" + id + ")!");
                    return null;
            }
            // Only images that load and resize successfully are cached. A failure returns null and
            // is retried on the next call.
            _userImages.Add(id, image);
            return image;
        }

        /// <summary>
        ///     Replaces an image with the given id with the given image (internal use only)
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="image">The image.</param>
        public static void AddImage(string id, Image image)
        {
            // Stores the given image exactly as passed, without the resizing or squaring that
            // LoadImage applies.
            if (_userImages.ContainsKey(id))
                _userImages[id] = image;
            else
                _userImages.Add(id, image);
        }

        public static void AddPanorama(string id, Image panorama)
        {
            // Null panoramas are ignored, so an existing cached panorama is kept.
            if (panorama == null)
                return;
            if (_userPanos.ContainsKey(id))
                _userPanos[id] = panorama;
            else
                _userPanos.Add(id, panorama);
        }

        /// <summary>
        ///     Deletes a image for the given id (internal use only)
        /// </summary>
        /// <param name="id">The id.</param>
        public static void DeleteImage(string id)
        {
            if (_userImages.ContainsKey(id))
                _userImages.Remove(id);
        }

        /// <summary>
        ///     Gets or updates a thumb image (internal use only)
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="session">The session.</param>
        /// <returns>The image</returns>
        public static Image LoadThumb(string id,int session = -1)
        {
            if (_userThumbs.ContainsKey(id))
                return _userThumbs[id];
            // -1 means no session, so the thumbnail is loaded without a session id.
            Image thumb = session == -1 ? UserPoolFactory.LoadThumb(id) : UserPoolFactory.LoadThumb(session, id);
            if (thumb == null)
                return null;            
            // A null thumbnail is not cached, so the load is tried again on the next call.
            _userThumbs.Add(id, thumb);
            return _userThumbs[id];
        }

        /// <summary>
        ///     Gets or updates a panorama image (internal use only)
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The image.</returns>
        internal static Image LoadPanoramaImage(string id, int session = 1)
        {
            if (_userPanos.ContainsKey(id))
                return _userPanos[id];
            // The session argument is not passed on to the loader.
            var pano = UserPoolFactory.LoadPanoramaImage(id);
            if (pano == null)
                return null;
            _userPanos.Add(id, pano);
            return pano;
        }

        /// <summary>
        ///     Replaces a thumb image with the given id with the given image (internal use only)
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="image">The image.</param>
        public static void AddThumb(string id, Image image)
        {
            // Unlike AddPanorama, a null image is stored here and is then returned from the cache
            // as null.
            if (_userThumbs.ContainsKey(id))
                _userThumbs[id] = image;
            else
                _userThumbs.Add(id, image);
        }

        /// <summary>
        ///     Deletes a thumb image for the given id (internal use only)
        /// </summary>
        /// <param name="id">The id.</param>
        public static void DeleteThumb(string id)
        {
            if (_userThumbs.ContainsKey(id))
                _userThumbs.Remove(id);
        }

        public static void DeletePanoramaImage(string id)
        {
            if (_userPanos.ContainsKey(id))
                _userPanos.Remove(id);
        }
    }
}
