// Plain stand-in for Emgu.CV (not served): the Haar cascade file, the camera capture and the
// histogram the face detection calls. The stand-in camera draws its own picture, a face-like
// oval on a plain background, moving a little from frame to frame.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    /// <summary>
    /// A cascade file; the stand-in only requires it to exist (the search does not read it).
    /// </summary>
    public class HaarCascade : IDisposable
    {
        public HaarCascade(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Haar cascade file not found", fileName);
            FileName = fileName;
        }

        public string FileName { get; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The stand-in camera of the given index (the one DShowNET lists).
    /// </summary>
    public class Capture : IDisposable
    {
        private const int FrameWidth = 640;
        private const int FrameHeight = 480;
        private int _frame;

        public Capture(int camIndex)
        {
            if (camIndex != 0)
                throw new NullReferenceException("Unable to create capture from camera " + camIndex);
        }

        public Image<Bgr, byte> QueryFrame()
        {
            int shift = (_frame++ % 20) - 10;
            using (var bmp = new Bitmap(FrameWidth, FrameHeight))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.FromArgb(235, 240, 245));
                    var face = new Rectangle(220 + shift, 110, 200, 260);
                    using (var skin = new SolidBrush(Color.FromArgb(210, 160, 130)))
                        g.FillEllipse(skin, face);
                    using (var dark = new SolidBrush(Color.FromArgb(60, 40, 30)))
                    {
                        g.FillEllipse(dark, face.X + 50, face.Y + 90, 30, 18);
                        g.FillEllipse(dark, face.X + 120, face.Y + 90, 30, 18);
                        g.FillRectangle(dark, face.X + 70, face.Y + 190, 60, 10);
                    }
                }
                return new Image<Bgr, byte>(bmp);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The counts of one histogram, as a flat managed array.
    /// </summary>
    public class MatND<TDepth>
    {
        internal MatND(Array data)
        {
            ManagedArray = data;
        }

        public Array ManagedArray { get; }
    }

    public class DenseHistogram : IDisposable
    {
        private readonly float[] _bins;
        private readonly RangeF _range;

        public DenseHistogram(int binSize, RangeF range)
        {
            _bins = new float[binSize];
            _range = range;
        }

        public MatND<float> MatND
        {
            get { return new MatND<float>(_bins); }
        }

        /// <summary>
        /// Counts the pixel values of the images into the bins (where the mask, if any, is set).
        /// </summary>
        public void Calculate(Image<Gray, byte>[] imgs, bool accumulate, Image<Gray, byte> mask)
        {
            if (!accumulate)
                Array.Clear(_bins, 0, _bins.Length);
            float span = _range.Max - _range.Min;
            foreach (var img in imgs)
            {
                var data = img.Data;
                for (int i = 0; i < data.Length; i++)
                {
                    if (mask != null && mask.Data[i] == 0) continue;
                    if (data[i] < _range.Min || data[i] > _range.Max) continue;
                    int bin = (int)((data[i] - _range.Min) / span * _bins.Length);
                    _bins[Math.Min(bin, _bins.Length - 1)]++;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
