// Plain stand-in for Emgu.CV (not served): an image of 8-bit channels (Bgr: 3, Gray: 1) in a
// managed array, with the conversions, crop, resize, drawing and the face search the face
// detection calls. The face search is no Haar classifier: it reports the box around everything
// that differs from the picture's background (its top-left pixel) as one face, if that box is at
// least the minimum size, else no face.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : IDisposable
        where TColor : struct, IColor
        where TDepth : new()
    {
        private readonly int _width;
        private readonly int _height;
        private readonly int _channels;
        // Row-major pixels, channels in B, G, R order.
        private readonly byte[] _data;

        internal Image(int width, int height, byte[] data)
        {
            _width = width;
            _height = height;
            _channels = default(TColor).Dimension;
            _data = data ?? new byte[width * height * _channels];
        }

        public Image(Bitmap bmp)
            : this(bmp.Width, bmp.Height, null)
        {
            using (var bgr = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bgr))
                    g.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
                var row = ReadRows(bgr);
                for (int i = 0, p = 0; i < _width * _height; i++, p += 3)
                {
                    if (_channels == 3)
                    {
                        _data[i * 3] = row[p];
                        _data[i * 3 + 1] = row[p + 1];
                        _data[i * 3 + 2] = row[p + 2];
                    }
                    else
                    {
                        _data[i] = Luminance(row[p], row[p + 1], row[p + 2]);
                    }
                }
            }
        }

        public int Width
        {
            get { return _width; }
        }

        public int Height
        {
            get { return _height; }
        }

        internal byte[] Data
        {
            get { return _data; }
        }

        private static byte Luminance(byte b, byte g, byte r)
        {
            return (byte)Math.Round(0.114 * b + 0.587 * g + 0.299 * r);
        }

        /// <summary>
        /// The pixels of a 24 bpp bitmap as B, G, R bytes without row padding.
        /// </summary>
        private static byte[] ReadRows(Bitmap bmp)
        {
            var result = new byte[bmp.Width * bmp.Height * 3];
            var bits = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(IntPtr.Add(bits.Scan0, y * bits.Stride), result, y * bmp.Width * 3, bmp.Width * 3);
            }
            finally
            {
                bmp.UnlockBits(bits);
            }
            return result;
        }

        public Bitmap ToBitmap()
        {
            var bmp = new Bitmap(_width, _height, PixelFormat.Format24bppRgb);
            var bits = bmp.LockBits(new Rectangle(0, 0, _width, _height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                var row = new byte[_width * 3];
                for (int y = 0; y < _height; y++)
                {
                    for (int x = 0; x < _width; x++)
                    {
                        int i = y * _width + x;
                        for (int c = 0; c < 3; c++)
                            row[x * 3 + c] = _channels == 3 ? _data[i * 3 + c] : _data[i];
                    }
                    Marshal.Copy(row, 0, IntPtr.Add(bits.Scan0, y * bits.Stride), row.Length);
                }
            }
            finally
            {
                bmp.UnlockBits(bits);
            }
            return bmp;
        }

        public Image<TColor, TDepth> Clone()
        {
            return new Image<TColor, TDepth>(_width, _height, (byte[])_data.Clone());
        }

        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            roi.Intersect(new Rectangle(0, 0, _width, _height));
            var data = new byte[roi.Width * roi.Height * _channels];
            for (int y = 0; y < roi.Height; y++)
                Buffer.BlockCopy(_data, ((roi.Y + y) * _width + roi.X) * _channels, data, y * roi.Width * _channels, roi.Width * _channels);
            return new Image<TColor, TDepth>(roi.Width, roi.Height, data);
        }

        /// <summary>
        /// With preserveScale the image is scaled to fit inside width x height.
        /// </summary>
        public Image<TColor, TDepth> Resize(int width, int height, INTER interpolationType, bool preserveScale)
        {
            if (preserveScale)
            {
                double scale = Math.Min((double)width / _width, (double)height / _height);
                width = Math.Max(1, (int)Math.Round(_width * scale));
                height = Math.Max(1, (int)Math.Round(_height * scale));
            }
            using (var source = ToBitmap())
            using (var target = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(target))
                {
                    g.InterpolationMode = interpolationType == INTER.CV_INTER_CUBIC ? InterpolationMode.HighQualityBicubic
                        : interpolationType == INTER.CV_INTER_NN ? InterpolationMode.NearestNeighbor : InterpolationMode.Bilinear;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(source, 0, 0, width, height);
                }
                return new Image<TColor, TDepth>(target);
            }
        }

        /// <summary>
        /// A colour that is not Bgr, such as Gray on a gray image, draws in black in this stub,
        /// where Emgu CV draws with the colour given.
        /// </summary>
        public void Draw(Rectangle rect, TColor color, int thickness)
        {
            var bgr = color is Bgr ? (Bgr)(object)color : new Bgr();
            using (var bmp = ToBitmap())
            {
                using (var g = Graphics.FromImage(bmp))
                using (var pen = new Pen(Color.FromArgb((int)bgr.Red, (int)bgr.Green, (int)bgr.Blue), thickness))
                    g.DrawRectangle(pen, rect);
                var rows = ReadRows(bmp);
                for (int i = 0; i < _width * _height; i++)
                {
                    if (_channels == 3)
                        Buffer.BlockCopy(rows, i * 3, _data, i * 3, 3);
                    else
                        _data[i] = Luminance(rows[i * 3], rows[i * 3 + 1], rows[i * 3 + 2]);
                }
            }
        }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
            where TOtherColor : struct, IColor
            where TOtherDepth : new()
        {
            int target = default(TOtherColor).Dimension;
            var data = new byte[_width * _height * target];
            for (int i = 0; i < _width * _height; i++)
            {
                if (target == _channels)
                    Buffer.BlockCopy(_data, i * _channels, data, i * target, target);
                else if (target == 1)
                    data[i] = Luminance(_data[i * 3], _data[i * 3 + 1], _data[i * 3 + 2]);
                else
                    data[i * 3] = data[i * 3 + 1] = data[i * 3 + 2] = _data[i];
            }
            return new Image<TOtherColor, TOtherDepth>(_width, _height, data);
        }

        /// <summary>
        /// Every channel value v becomes v * scale + shift, kept within 0..255.
        /// </summary>
        public Image<TColor, TOtherDepth> ConvertScale<TOtherDepth>(double scale, double shift)
            where TOtherDepth : new()
        {
            // TOtherDepth changes nothing here: the result still holds bytes, so values are
            // rounded and clamped even for a float depth, which Emgu CV would keep as they are.
            var data = new byte[_data.Length];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)Math.Max(0, Math.Min(255, Math.Round(_data[i] * scale + shift)));
            return new Image<TColor, TOtherDepth>(_width, _height, data);
        }

        /// <summary>
        /// The stand-in face search (see the top of this file); one result array per channel.
        /// </summary>
        public MCvAvgComp[][] DetectHaarCascade(HaarCascade haarObj, double scaleFactor, int minNeighbors, HAAR_DETECTION_TYPE flag, Size minSize)
        {
            // haarObj, scaleFactor, minNeighbors and flag are ignored in this stub; Emgu CV's
            // cascade search is steered by all of them.
            const int threshold = 32;
            int left = _width, top = _height, right = -1, bottom = -1;
            for (int y = 0; y < _height; y++)
            {
                for (int x = 0; x < _width; x++)
                {
                    int i = (y * _width + x) * _channels;
                    bool differs = false;
                    for (int c = 0; c < _channels; c++)
                        differs |= Math.Abs(_data[i + c] - _data[c]) > threshold;
                    if (!differs) continue;
                    left = Math.Min(left, x);
                    right = Math.Max(right, x);
                    top = Math.Min(top, y);
                    bottom = Math.Max(bottom, y);
                }
            }

            var faces = new MCvAvgComp[0];
            if (right >= 0 && right - left + 1 >= minSize.Width && bottom - top + 1 >= minSize.Height)
                faces = new[] { new MCvAvgComp { rect = new Rectangle(left, top, right - left + 1, bottom - top + 1) } };
            var result = new MCvAvgComp[_channels][];
            for (int c = 0; c < _channels; c++)
                result[c] = faces;
            return result;
        }

        /// <summary>
        /// Disposing frees nothing in this stub, unlike Emgu CV, which releases the image's native
        /// memory here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
