// Plain stand-in for the ClueMedical report export tool: it reads the report the user picked (here a
// text file of "name=value;rating" lines, e.g. "hrv_cv=42.5;0") and writes what the interface reads
// back: the values as <cluemed> XML (-xml) and a tachometer picture as PNG (-png).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;

namespace ClueMedicalExport
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }

            string report, xmlFile, pngFile;
            if (!options.TryGetValue("pdf", out report) || !options.TryGetValue("xml", out xmlFile) ||
                !options.TryGetValue("png", out pngFile))
            {
                Console.Error.WriteLine("usage: ClueMedicalExport -pdf <report> -xml <values.xml> -png <tachometer.png>");
                return 1;
            }

            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("cluemed"));
            root.AppendChild(doc.CreateElement("journalNr")).InnerText = Path.GetFileNameWithoutExtension(report);
            root.AppendChild(doc.CreateElement("aufnahmeZeit")).InnerText = File.GetLastWriteTime(report).ToString("yyyy-MM-dd HH:mm");
            foreach (var line in File.ReadAllLines(report))
            {
                var nameAndRest = line.Split('=');
                if (nameAndRest.Length != 2)
                {
                    continue;
                }

                var valueAndRating = nameAndRest[1].Split(';');
                var element = root.AppendChild(doc.CreateElement(nameAndRest[0].Trim()));
                element.AppendChild(doc.CreateElement("wert")).InnerText = valueAndRating[0].Trim();
                if (valueAndRating.Length > 1)
                {
                    element.AppendChild(doc.CreateElement("bewertung")).InnerText = valueAndRating[1].Trim();
                }
            }

            doc.Save(xmlFile);

            using (var bitmap = new Bitmap(120, 60))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.DrawArc(Pens.Black, 10, 10, 100, 100, 180, 180);
                bitmap.Save(pngFile, ImageFormat.Png);
            }

            return 0;
        }
    }
}
