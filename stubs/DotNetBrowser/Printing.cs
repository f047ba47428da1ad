// Plain stand-in for the DotNetBrowser embedded browser (not served): the print job a page asks
// for and its settings; nothing is printed.
using System.Collections.Generic;

namespace DotNetBrowser
{
    public interface PrintHandler
    {
        PrintStatus OnPrint(PrintJob printJob);
    }

    public enum PrintStatus
    {
        CONTINUE,
        CANCEL
    }

    public class PrintJob
    {
        public PrintSettings PrintSettings { get; } = new PrintSettings();
    }

    public class PrintSettings
    {
        public string PrinterName { get; set; }

        public List<PageRange> PageRanges { get; set; }

        public int Copies { get; set; } = 1;

        public DuplexMode DuplexMode { get; set; }

        public bool PrintBackgrounds { get; set; }

        public bool DisplayHeaderFooter { get; set; }

        public bool PrintToPDF { get; set; }

        public string PDFFilePath { get; set; }

        public PageMargins PageMargins { get; set; }
    }

    public class PageRange
    {
        public PageRange(int from, int to)
        {
            From = from;
            To = to;
        }

        public int From { get; }

        public int To { get; }
    }

    public enum DuplexMode
    {
        UNKNOWN,
        SIMPLEX,
        LONG_EDGE,
        SHORT_EDGE
    }

    public class PageMargins
    {
        public PageMargins(int top, int bottom, int left, int right)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
        }

        public int Top { get; }

        public int Bottom { get; }

        public int Left { get; }

        public int Right { get; }
    }
}
