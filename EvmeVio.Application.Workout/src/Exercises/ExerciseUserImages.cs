/*
 * Holds pending image edits for user-defined exercises in memory and writes them to the image
 * folder only when SubmitChanges runs. Full images, thumbnails and panoramas each sit in their own
 * dictionary keyed by exercise id, and ids marked for removal sit in a list. The Get overrides
 * answer from these dictionaries first and otherwise load through the base cache, keeping whatever
 * comes back, so later reads are served from memory. SubmitChanges saves every non-null pending
 * image as PNG, then deletes the files of marked ids, and clears all pending state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout.Exercises
{
    internal class ExerciseUserImages : ExerciseImageCache
    {
        private readonly List<string> _tempDeletetd;
        private readonly Dictionary<string, Image> _tempImages;
        private readonly Dictionary<string, Image> _tempPanoramas;
        private readonly Dictionary<string, Image> _tempThumbs;

        internal ExerciseUserImages(string id, WorkoutConfiguration config)
            : base(id)
        {
            _tempImages = new Dictionary<string, Image>();
            _tempThumbs = new Dictionary<string, Image>();
            _tempPanoramas = new Dictionary<string, Image>();
            _tempDeletetd = new List<string>();
            // The configured path is processed and the folder is created if missing, so later
            // saves do not fail for lack of it.
            string path = ApplicationHelperTools.ProcessPath(config.UserPoolImagePath);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            _path = path;
        }

        /// <summary>
        /// Gets information about an image codec.
        /// </summary>
        /// <param name="mimeType">The MIME type of the codec information to return.</param>
        /// <returns>An <see cref="T:System.Drawing.Imaging.ImageCodecInfo"/> for the codec whose MIME type best matches the value of the <paramref name="mimeType"/> parameter.</returns>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Returns the first installed encoder whose MIME type matches exactly, e.g.
            // "image/png", or null when none does.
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

        protected override Image LoadImage(string id, string exerciseName)
        {
            // The id is used directly as the file name inside the image folder.
            string filePath = Path.Combine(_path, id);
            if (!File.Exists(filePath))
            {
                // A missing file shows a localized warning naming the exercise and id, and the
                // method returns null instead of throwing.
                ApplicationHelperTools.ShowWarning(Localization.Application.UserPoolFactory_ExerciseImageDamaged,
                    string.Format(Localization.Application.UserPoolFactory_ExerciseImageDamagedDetail, exerciseName,id),
                    true,
                    false);
                return null;
            }
            using (FileStream imgStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // The bitmap read from the stream is copied into a second one, so the returned
                // image no longer depends on the stream that the using block closes.
                return new Bitmap(new Bitmap(imgStream, true));
            }
        }

        private void DeleteImage(string id)
        {
            File.Delete(Path.Combine(_path, id));
        }

        private void DeleteImages()
        {
            // Each marked id removes two files, img_<id>.png and thumb_<id>.png.
            foreach (string id in _tempDeletetd)
            {
                DeleteImage("img_" + id + ".png");
                DeleteImage("thumb_" + id + ".png");
            }
            _tempDeletetd.Clear();
        }

        /// <summary>
        /// Null panoramas are skipped so that no file is written for them. Null images and
        /// thumbnails are skipped as well.
        /// </summary>
        private void SaveTempImages()
        {
            // Keys holding null are passed over, so a null entry writes nothing and leaves any
            // existing file untouched.
            foreach (string id in _tempImages.Keys)
                if (_tempImages[id] != null)
                    SaveImage(_tempImages[id], "img_" + id + ".png");
            foreach (string id in _tempThumbs.Keys)
                if (_tempThumbs[id] != null)
                    SaveImage(_tempThumbs[id], "thumb_" + id + ".png");
            foreach (string id in _tempPanoramas.Keys)
                if (_tempPanoramas[id] != null)
                    SaveImage(_tempPanoramas[id], "panoramas_" + id + ".png");
            // After clearing, the next read of any id goes back to the base cache.
            _tempThumbs.Clear();
            _tempImages.Clear();
            _tempPanoramas.Clear();
        }

        private void SaveImage(Image img, string id)
        {
            string filePath = Path.Combine(_path, id);
            try
            {
                // FileMode.Create overwrites an existing file of the same name.
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                   img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch(Exception e)
            {
                // Errors are shown in a message box rather than thrown, so the remaining pending
                // images are still saved.
                MessageBox.Show(e.ToString());
            }
        }

        internal void SetDeletedImage(ExerciseInfo info)
        {
            // Removing before adding keeps each id at most once in the list.
            if (_tempDeletetd.Contains(info.Id))
                _tempDeletetd.Remove(info.Id);
            _tempDeletetd.Add(info.Id);
        }

        internal void SetChangedImage(ExerciseInfo info, Image img, Image thumb, Image panorama)
        {
            // Earlier pending entries for the id are dropped first because Dictionary.Add throws
            // on a duplicate key; null arguments are stored and later skipped on save.
            if (_tempImages.ContainsKey(info.Id))
                _tempImages.Remove(info.Id);
            if (_tempThumbs.ContainsKey(info.Id))
                _tempThumbs.Remove(info.Id);
            if (_tempPanoramas.ContainsKey(info.Id))
                _tempPanoramas.Remove(info.Id);
            _tempImages.Add(info.Id, img);
            _tempThumbs.Add(info.Id, thumb);
            _tempPanoramas.Add(info.Id, panorama);
        }

        /// <summary>
        /// Saving runs before deleting, so an id that was both changed and marked deleted ends with
        /// its image and thumbnail files removed.
        /// </summary>
        internal void SubmitChanges()
        {
            //Save newer Images
            SaveTempImages();
            //Delete deleted Images
            DeleteImages();
        }

        internal override Image GetThumbnail(ExerciseInfo exercise)
        {
            if (_tempThumbs.ContainsKey(exercise.Id))
                return _tempThumbs[exercise.Id];
            // A null result from the base is stored too, so a second call returns null from memory
            // without loading again; anything stored here is also written out by the next
            // SubmitChanges.
            Image result = base.GetThumbnail(exercise);
            _tempThumbs.Add(exercise.Id, result);
            return result;
        }

        internal override Image GetImage(ExerciseInfo exercise)
        {
            if (_tempImages.ContainsKey(exercise.Id))
                return _tempImages[exercise.Id];
            Image result = base.GetImage(exercise);
            _tempImages.Add(exercise.Id, result);
            return result;
        }

        internal override Image GetPanoramaImage(ExerciseInfo exercise)
        {
            if (_tempPanoramas.ContainsKey(exercise.Id))
                return _tempPanoramas[exercise.Id];
            Image result = base.GetPanoramaImage(exercise);
            _tempPanoramas.Add(exercise.Id, result);
            return result;
        }
    }
}
