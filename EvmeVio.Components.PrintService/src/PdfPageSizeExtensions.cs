/*
 * Unit helpers for a PdfPageSize: percentages of its width or height, millimetres to points, and
 * point dimensions to pixels.
 */
using System;
using HiQPdf;

namespace EvmeVio.Components.PrintService
{
    public static class PdfPageSizeExtensions
    {
        public static float GetPercentageWidth(this PdfPageSize pageSize, float percent)
        {
            return pageSize.Width*percent/100;
        }

        public static float GetPercentageHeight(this PdfPageSize pageSize, float percent)
        {
            return pageSize.Height*percent/100;
        }

        public static float GetPointsFromMm(this PdfPageSize pageSize,  float mm)
        {
            // One point is about 0.3527 mm, so 10 mm gives about 28.35 points.
            return mm/0.3527f;
        }

        public static int GetPixelWidth(this PdfPageSize pageSize)
        {
            //1px = 0.75pt so 1pt = 1.333333px
            return (int) Math.Round(pageSize.Width*1.333333, 0);
        }

        public static int GetPixelHeight(this PdfPageSize pageSize)
        {
            //1px = 0.75pt so 1pt = 1.333333px
            return (int)Math.Round(pageSize.Height * 1.333333, 0);
        }

    }
}
