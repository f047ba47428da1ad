using System.Drawing;

namespace EvmeVio.Application.Tools.Imaging
{
    /// <summary>
    /// Both methods return null when no face is found, so callers have to check for it.
    /// </summary>
    public interface IFaceDetect
    {
        /// <summary>
        /// Asks the camera to capture the image. Only ONE photo
        /// </summary>
        /// <returns>
        /// Returns face image if camera found a face
        /// Returns null if camera didn't find a face
        /// </returns>
        Image CaptureFaceImage();

        /// <summary>
        /// Checks if there is a face in the image
        /// </summary>
        /// <param name="original">image to analyze</param>
        /// <returns>returns a new bitmap of the image cut away to the face if a face is found, or null if no face is found</returns>
        Image FaceImageFromBitmap(Bitmap original);
    }

}
