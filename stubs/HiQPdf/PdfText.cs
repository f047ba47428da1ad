// Stand-in for the HiQPdf renderer (not served): a line of text at (x, y); {CrtPage} and
// {PageCount} in it become the page number and the page count.
using System;
using System.Drawing;
using PdfSharp.Drawing;

namespace HiQPdf
{
    public enum PdfTextHAlign
    {
        Left,
        Center,
        Right
    }

    public class PdfText : PdfObject
    {
        private readonly float _x;
        private readonly float _y;
        private readonly string _text;
        private readonly Font _font;
        private int _pageNumber;
        private int _pageCount;

        public PdfText(float x, float y, string text, Font font)
        {
            _x = x;
            _y = y;
            _text = text;
            _font = font;
        }

        public PdfTextHAlign HorizontalAlign { get; set; } = PdfTextHAlign.Left;

        /// <summary>
        /// PDFsharp embeds the fonts it uses anyway.
        /// </summary>
        public bool EmbedSystemFont { get; set; }

        public Color ForeColor { get; set; } = Color.Black;

        internal void SetPageNumbers(int pageNumber, int pageCount)
        {
            _pageNumber = pageNumber;
            _pageCount = pageCount;
        }

        internal override void Draw(XGraphics graphics, double pageWidth, double pageHeight)
        {
            FontResolver.Register();
            var text = _text.Replace("{CrtPage}", _pageNumber.ToString()).Replace("{PageCount}", _pageCount.ToString());
            var font = new XFont(_font.FontFamily.Name, _font.SizeInPoints);
            var width = Math.Max(0, pageWidth - _x);
            var height = graphics.MeasureString(text, font).Height;
            var format = HorizontalAlign == PdfTextHAlign.Right ? XStringFormats.TopRight
                : HorizontalAlign == PdfTextHAlign.Center ? XStringFormats.TopCenter
                : XStringFormats.TopLeft;
            graphics.DrawString(text, font, new XSolidBrush(XColor.FromArgb(ForeColor.ToArgb())),
                new XRect(_x, _y, width, height), format);
        }
    }
}
