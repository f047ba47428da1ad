/*
 * Wraps an Emgu CV Haar cascade face detector and turns its detections into face crops. GetFaces
 * finds faces in a color frame. ExtractFace then enlarges each detection, clips it to the frame
 * and resizes it. It appends two bitmaps to the caller's list: the plain crop and a
 * contrast-stretched copy made by AutoContrastBrightness.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using EvmeVio.Application;

namespace EvmeVio.Application.Interfaces.FaceDetect
{
    public class FaceDetection
    {
        #region Private fields

        /// <summary>
        /// the face dectection HAAR cascade file
        /// </summary>
        private readonly HaarCascade _haarCascade;

        #endregion

        #region Construction

        public FaceDetection()
        {
            // The cascade file is loaded from a path built with the $APPLICATION_PATH prefix and
            // passed through ProcessPath. Each new instance reads the file again.
            _haarCascade = new HaarCascade(ApplicationHelperTools.ProcessPath(Path.Combine("$APPLICATION_PATH", "haarcascade_frontalface_default.xml")));
        }

        #endregion

        /// <summary>
        /// Creates a copy of the face image
        /// </summary>
        /// <param name="face">the detected face</param>
        /// <param name="nextFrame">the image to copy the face from</param>
        public void ExtractFace(MCvAvgComp face, Image<Bgr, byte> nextFrame, IList<System.Drawing.Image> images)
        {
            var rect = face.rect;
            // Inflate grows every side by a quarter of the size, so the crop is 1.5 times the
            // detected width and height. For example, a 100x100 face at (50,50) becomes 150x150 at
            // (25,25).
            rect.Inflate((int)(rect.Width * .25), (int)(rect.Height * .25));
            if (rect.Right > nextFrame.Width)
            {
                rect.Width += nextFrame.Width - rect.Right;
            }

            if (rect.Bottom > nextFrame.Height)
            {
                rect.Height += nextFrame.Height - rect.Bottom;
            }


            // The right and bottom checks run first and cut the far edge back to the frame.
            // Clipping on the left keeps the right edge in place: X = -10 with width 150 becomes X
            // = 0 with width 140.
            if (rect.Left < 0)
            {
                rect.Width += rect.X;
                rect.X = 0;
            }

            if (rect.Top < 0)
            {
                rect.Height += rect.Y;
                rect.Y = 0;
            }

            using (var temp = nextFrame.Copy(rect))
            {
                // The crop is resized with cubic interpolation to a 400 by 400 target. The plain
                // bitmap is added before the adjusted one, so each face adds two entries in that
                // order.
                using (var tempSized = temp.Resize(400, 400, INTER.CV_INTER_CUBIC, true))
                {
                    images.Add(tempSized.ToBitmap());

                    using (var greyTone = AutoContrastBrightness(tempSized))
                    {
                        images.Add(greyTone.ToBitmap());
                    }
                }
            }
        }

        private static Image<Bgr, byte> AutoContrastBrightness(Image<Bgr, byte> image)
        {
            using (Image<Gray, byte> grayImage = image.Convert<Gray, byte>())
            {
                // Builds a 256-bin histogram of the gray version and a running sum over it. Min
                // and max are then the first levels where the running sum exceeds 5% and 95% of
                // all pixels.
                var histogram = new Emgu.CV.DenseHistogram(256, new Emgu.CV.Structure.RangeF(0, 255));
                histogram.Calculate(new Image<Gray, byte>[] { grayImage }, true, null);

                var histogramMatrix = histogram.MatND;

                var sum = new float[256];
                var arr = histogramMatrix.ManagedArray as float[];
                sum[0] = arr[0];
                for (var i = 1; i < 256; i++)
                {
                    sum[i] = sum[i - 1] + arr[i];
                }

                var min = sum.Select((f, Index) => new { f, Index }).First(fi => fi.f > sum[255] * 0.05).Index;
                var max = sum.Select((f, Index) => new { f, Index }).First(fi => fi.f > sum[255] * 0.95).Index;
                // The linear map sends min to 0 and max to 255. For min 40 and max 200, the scale
                // is 255/160 ≈ 1.59 and the offset is -63.75. It is applied to all three color
                // channels, so the result stays a color image.
                float scale = 255f / (max - min);

                if (scale == 0)
                    scale = 1;

                float offset = -min * scale;

                return image.ConvertScale<byte>(scale, offset);
            }
        }

        /// <summary>
        /// Retrieve all detected faces
        /// </summary>
        /// <param name="image">the image who's result we would like to retireve</param>
        /// <returns></returns>
        public MCvAvgComp[] GetFaces(Image<Bgr, byte> image)
        {
            using (Image<Gray, Byte> gray = image.Convert<Gray, Byte>())
            {
                // Uses a scale step of 1.4, at least 4 neighbouring hits, Canny pruning and a
                // minimum face size of one eighth of the image, such as 80x60 for a 640x480 frame.
                // The [0] picks the result list for the single gray channel.
                return gray.DetectHaarCascade(_haarCascade, 1.4, 4, HAAR_DETECTION_TYPE.DO_CANNY_PRUNING,
                    new Size(image.Width / 8, image.Height / 8))[0];
            }
        }
    }
}
