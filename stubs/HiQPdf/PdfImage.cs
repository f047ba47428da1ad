// Stand-in for the HiQPdf renderer (not served): an image placed with its top left corner at
// (x, y), in its own size at its resolution, scaled down to fit the page width; or stretched
// over a given rectangle.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;

namespace HiQPdf
{
    public class PdfImage : PdfObject
    {
        private readonly float _x;
        private readonly float _y;
        private readonly Image _image;
        private readonly RectangleF? _rectangle;

        public PdfImage(float x, float y, Image image)
        {
            _x = x;
            _y = y;
            _image = image;
        }

        public PdfImage(RectangleF rectangle, Image image)
        {
            _rectangle = rectangle;
            _image = image;
        }

        internal override void Draw(XGraphics graphics, double pageWidth, double pageHeight)
        {
            using (var png = new MemoryStream())
            {
                _image.Save(png, ImageFormat.Png);
                png.Position = 0;
                using (var image = XImage.FromStream(png))
                {
                    if (_rectangle.HasValue)
                    {
                        var r = _rectangle.Value;
                        graphics.DrawImage(image, r.X, r.Y, r.Width, r.Height);
                        return;
                    }
                    var width = _image.Width * 72.0 / (_image.HorizontalResolution > 0 ? _image.HorizontalResolution : 96);
                    var height = _image.Height * 72.0 / (_image.VerticalResolution > 0 ? _image.VerticalResolution : 96);
                    var scale = Math.Min(1.0, (pageWidth - _x) / width);
                    graphics.DrawImage(image, _x, _y, width * scale, height * scale);
                }
            }
        }
    }
}
