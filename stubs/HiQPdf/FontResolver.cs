// Stand-in for the HiQPdf renderer (not served), also linked into the ApacheFop.Net stand-in: PDFsharp
// finds no system fonts outside Windows, so every font family is read from a TrueType file of this machine.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace HiQPdf
{
    internal class FontResolver : IFontResolver
    {
        private static readonly object Lock = new object();

        private static readonly string[] Folders =
        {
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
            "/usr/share/fonts",
            "/usr/local/share/fonts",
            "/Library/Fonts"
        };

        private static readonly string[] Preferred = { "DejaVuSans.ttf", "arial.ttf", "Arial.ttf", "LiberationSans-Regular.ttf" };

        /// <summary>
        /// Used where PDFsharp's own resolver finds nothing.
        /// </summary>
        internal static void Register()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FallbackFontResolver == null)
                {
                    GlobalFontSettings.FallbackFontResolver = new FontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("HiQPdf.Default", isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            var files = Folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f))
                .SelectMany(f => Directory.GetFiles(f, "*.ttf", SearchOption.AllDirectories))
                .ToList();
            var file = Preferred.Select(p => files.FirstOrDefault(f => Path.GetFileName(f) == p)).FirstOrDefault(f => f != null)
                       ?? files.FirstOrDefault();
            if (file == null)
            {
                throw new InvalidOperationException("No TrueType font found on this machine");
            }
            return File.ReadAllBytes(file);
        }
    }
}
