namespace EvmeVio.Application.Interfaces.TheraBalance {

   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Drawing.Drawing2D;
   using System.Drawing.Text;
   using GUI.Controls;
   using Application;

   /// <summary>
   /// Zuständig für das Rendern der Bilder.
   /// </summary>
   public static class ImageRenderer {

      /// <summary>
      /// Die Grösse der einzelnen Zellen für die Clusterung.
      /// </summary>
      private const int BINSIZE = 4;
      /// <summary>
      /// Die Grösse eines einzelnen Bildes.
      /// </summary>
      private const int IMAGESIZE = 600;
      /// <summary>
      /// Der Skalierungsfaktor des Ergebnisbildes.
      /// </summary>
      private const float RESULT_IMAGEFACTOR = 0.5f;
      /// <summary>
      /// Die Höhe des Farbbalkens
      /// </summary>
      private const int COLORBAR_HEIGHT = 10;
      /// <summary>
      /// Der Durchmesser der einzelnen Punkte im Ergebnisbild.
      /// </summary>
      private const int CIRCLE_DIAMETER = 34;
      /// <summary>
      /// Die Grösse der Umgebung die für den Blur geprüft wird.
      /// </summary>
      private const int BLUR_PIXEL = 3;
      /// <summary>
      /// Der Transparenzwert der Punkten im Bereich niedriger Messwerte.
      /// </summary>
      private const byte MIN_ALPHA = 25;
      /// <summary>
      /// Der maximale Transparenzwert der Punkten im Bereich hoher Messwerte.
      /// </summary>
      private const byte MAX_ALPHA = 225;
      /// <summary>
      /// Ein Standardfont für alle Textausgaben.
      /// </summary>
      private static readonly Font _font = new Font("Arial", 12.0F, FontStyle.Bold);

      /// <summary>
      /// Erzeugt das Ergebnisbild und das Verteilungsbild.
      /// </summary>
      internal static Image[] RenderImages(int measureType, TPunkte[] data, IEvmeVioProgressCallback callback) {

         int[,] cluster;
         int max;
         // Each TPunkte is counted into a 150 x 150 grid of 4-pixel cells over a 600-pixel square;
         // max is the highest count in any cell and scales every colour and bar below.
         int binCount = CreateClusterData(data, out cluster, out max, callback);
         Bitmap colorBar = CreateColorBar();

         // The density image is blurred before the legend is drawn, so the exercise picture, axes
         // and colour bar added by DrawLegend stay sharp.
         Image clusterImage = CreateClusterImage(cluster, max, colorBar, binCount, callback);

         DrawLegend(measureType, max, colorBar, clusterImage);

         Image allocationImage = CreateAllocationImage(cluster, max, binCount, callback);

         return new[] { clusterImage, allocationImage };
      }

      /// <summary>
      /// Erstellt das Verteilungsbild.
      /// </summary>
      /// <param name="cluster">Das Cluster für die Messdaten.</param>
      /// <param name="max">Der grösste Wert im Cluster.</param>
      /// <param name="binCount">Die Anzahl an Bins pro Achse.</param>
      /// <returns>Das generierte Bild.</returns>
      private static Image CreateAllocationImage(int[,] cluster, int max, int binCount, IEvmeVioProgressCallback callback) {
         Bitmap resultBitmap = new Bitmap(300, 300);
         int width = resultBitmap.Width;
         // The 300-pixel bitmap is split into two stacked charts; glance is each chart's bar
         // height, 145 pixels, which leaves a small gap between them.
         int glance = (resultBitmap.Height / 2) - 5;
         // With 150 bins on a 300-pixel width each bar is 2 pixels wide.
         int binSize = width / binCount;

         callback.Begin((binCount * 2), "Erzeuge Spektogramm...");
         using (Graphics buffer = Graphics.FromImage(resultBitmap)) {

            buffer.SmoothingMode = SmoothingMode.HighQuality;
            buffer.InterpolationMode = InterpolationMode.HighQualityBicubic;
            buffer.CompositingQuality = CompositingQuality.HighQuality;

            buffer.Clear(Color.White);

            int[] leftRight = new int[binCount];
            int[] frontBack = new int[binCount];
            int lrMax = 0;
            int fbMax = 0;

            // Column sums give the left/right profile and row sums the front/back profile; lrMax
            // and fbMax scale the tallest bar to exactly glance.
            for (int x = 0; x < binCount; x++) {
               for (int y = 0; y < binCount; y++) {
                  leftRight[x] += cluster[x, y];
                  lrMax = Math.Max(lrMax, leftRight[x]);
                  frontBack[y] += cluster[x, y];
                  fbMax = Math.Max(fbMax, frontBack[y]);
               }
            }

            RectangleF leftBounds = new RectangleF(3f, 3f, 100f, _font.Height);
            RectangleF rightBounds = new RectangleF(width - 103, 3, 100f, _font.Height);

            //Links/Rechts zählen
            float factorlr = (float)glance / lrMax;
            using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(200, Color.Black))) {

               for (int i = 0; i < leftRight.Length; i++) {
                  float height = factorlr * leftRight[i];
                  float y = glance - height;
                  // Bars are shifted by 8.5 pixels minus half a bin; with binSize 2 bin 0 starts
                  // at x = 7.5.
                  RectangleF r = new RectangleF(i * binSize + 8.5f - binSize / 2f, y, binSize, height);
                  buffer.FillRectangle(fillBrush, r);
               }

               // The red vertical line marks the centre (x = 149 to 150) and the horizontal line
               // is the baseline of the upper chart.
               buffer.DrawLine(Pens.Red, (binSize * binCount) / 2 - 1, 0, width / 2, glance);
               buffer.DrawLine(Pens.Red, 0, glance, width, glance);

               buffer.FillRectangle(fillBrush, leftBounds);
               buffer.FillRectangle(fillBrush, rightBounds);
            }
            GUITools.DrawText(buffer, Rectangle.Round(leftBounds), ContentAlignment.MiddleLeft, "links", _font, false, Color.White, Color.White);
            GUITools.DrawText(buffer, Rectangle.Round(rightBounds), ContentAlignment.MiddleRight, "rechts", _font, false, Color.White, Color.White);

            //Vorne/Hinten zählen
            float factorfb = (float)glance / fbMax;
            // The lower chart uses the bottom edge as its baseline, so its bars grow upwards from
            // Height - 1.
            buffer.DrawLine(Pens.Red, (binSize * binCount) / 2, resultBitmap.Height - glance - 1, width / 2, resultBitmap.Height - 1);
            buffer.DrawLine(Pens.Red, 0, resultBitmap.Height - 1, width, resultBitmap.Height - 1);

            using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(200, Color.Black))) {

               for (int i = 0; i < frontBack.Length; i++) {
                  float height = factorfb * frontBack[i];
                  float y = resultBitmap.Height - height;
                  RectangleF r = new RectangleF(i * binSize + 8.5f - binSize / 2f, y, binSize, height);
                  buffer.FillRectangle(fillBrush, r);
               }

               // The labels are moved so they sit at the top of the lower chart instead of the
               // upper one.
               leftBounds = new RectangleF(3f, resultBitmap.Height - glance + 2, 100f, _font.Height);
               rightBounds = new RectangleF(width - 103, resultBitmap.Height - glance + 2, 100f, _font.Height);
               buffer.FillRectangle(fillBrush, leftBounds);
               buffer.FillRectangle(fillBrush, rightBounds);
            }
            GUITools.DrawText(buffer, Rectangle.Round(leftBounds), ContentAlignment.MiddleLeft, "vorne", _font, false, Color.White, Color.White);
            GUITools.DrawText(buffer, Rectangle.Round(rightBounds), ContentAlignment.MiddleRight, "hinten", _font, false, Color.White, Color.White);
         }

         return resultBitmap;
      }

      /// <summary>
      /// Rendert die Legende auf das Ergebnisbild.
      /// </summary>
      /// <param name="max">Der maximale Wert des Clusters.</param>
      private static void DrawLegend(int measureType, int max, Image colors, Image clusterImage) {
         using (Graphics buffer = Graphics.FromImage(clusterImage)) {
            float size = 300f;
            buffer.TextRenderingHint = TextRenderingHint.AntiAlias;

            // The exercise picture is looked up as resource "uebung" plus the type; when it is
            // missing only the axes and the legend are drawn.
            Image ueb = Properties.Resources.ResourceManager.GetObject("uebung" + measureType.ToString()) as Image;
            if (ueb != null) {
               // The source picture is taken as 600 x 600 pixels and drawn into the 300 x 300
               // result, which matches the halved cell coordinates of the density circles.
               buffer.DrawImage(ueb, new RectangleF(0f, 0f, size, size), new RectangleF(0f, 0f, IMAGESIZE, IMAGESIZE), GraphicsUnit.Pixel);
            }

            using (Pen pen = new Pen(Color.Black)) {
               buffer.DrawLine(pen, size / 2, 0f, size / 2, size);
               buffer.DrawLine(pen, 0f, size / 2, size, size / 2);
            }

            // The colour bar is placed along the bottom edge, so it lines up with the colour
            // lookup in CreateClusterImage.
            buffer.DrawImage(colors, 0f, size - COLORBAR_HEIGHT);

            // The right label reads max / 100 seconds, which assumes 100 samples per second per
            // cell; for example max = 250 shows "2.5 sec".
            float secPerBlock = max / 100f;
            RectangleF leftBounds = new RectangleF(3f, size - COLORBAR_HEIGHT - _font.Height - 1f, 100f, _font.Height);
            RectangleF rightBounds = new RectangleF(size - 103, size - COLORBAR_HEIGHT - _font.Height - 1f, 100f, _font.Height);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, Color.Black))) {
               buffer.FillRectangle(brush, leftBounds);
               buffer.FillRectangle(brush, rightBounds);
            }
            GUITools.DrawText(buffer, Rectangle.Round(leftBounds), ContentAlignment.MiddleLeft, "0 sec", _font, false, Color.White, Color.White);
            GUITools.DrawText(buffer, Rectangle.Round(rightBounds), ContentAlignment.MiddleRight, secPerBlock + " sec", _font, false, Color.White, Color.White);
         }
      }

      /// <summary>
      /// Erstellt das Ergebnisbild.
      /// </summary>
      /// <param name="cluster">Das um Ausreisser konstruierte Cluster mit den Messwerten.</param>
      /// <param name="max">Der maximale Wert im Clster.</param>
      /// <param name="colors">Die Farbleite für die Berechnung der Punktfarben.</param>
      /// <param name="binCount">Die Anzahl an Bins pro Achse.</param>
      /// <returns>Das generierte Ergebnisbild.</returns>
      private static Image CreateClusterImage(int[,] cluster, int max, Bitmap colors, int binCount, IEvmeVioProgressCallback callback) {
         Bitmap resultBitmap = new Bitmap(300, 300);

         // Cells are drawn in ascending count order so denser cells are painted on top of sparser
         // ones.
         IList<int[]> buffer = CreateSortedBuffer(cluster, binCount);

         callback.Begin(buffer.Count, "Erzeuge Spektogramm...");
         using (Graphics imageBuffer = Graphics.FromImage(resultBitmap)) {

            imageBuffer.SmoothingMode = SmoothingMode.HighQuality;
            imageBuffer.InterpolationMode = InterpolationMode.HighQualityBicubic;
            imageBuffer.CompositingQuality = CompositingQuality.HighQuality;

            imageBuffer.Clear(Color.White);

            foreach (int[] pixel in buffer) {
               callback.NextStep("Erzeuge Spektogramm...");

               // val lies between 0 and 1 because max is the largest cell count. An empty cell
               // gives alpha 0 and stays invisible, while a filled cell gets 200 * val +
               // MIN_ALPHA, at most 225, so even a single sample shows.
               double val = max > 0 ? 1.0 / max * pixel[2] : 0.0;
               byte alpha = (byte)(200 * val);
               // offset picks a column of the 300-pixel colour bar; 299 keeps it inside the bitmap
               // when val is 1.
               int offset = (int)(299 * val);
               if (alpha > 0) {
                  alpha += MIN_ALPHA;
               }

               using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, colors.GetPixel(offset, 0)))) {
                  // Cell (x, y) maps to pixel (x * 2, y * 2) and the circle is 17 pixels wide, so
                  // neighbouring circles overlap and form a continuous area.
                  imageBuffer.FillEllipse(brush, new Rectangle((int)(pixel[0] * BINSIZE * RESULT_IMAGEFACTOR), (int)(pixel[1] * BINSIZE * RESULT_IMAGEFACTOR), CIRCLE_DIAMETER / 2, CIRCLE_DIAMETER / 2));
               }
            }
         }

         // The blur replaces the transparency with opaque averaged colours, so the result is a
         // flat RGB image.
         resultBitmap = Blur(resultBitmap, new Rectangle(0, 0, resultBitmap.Width, resultBitmap.Height), BLUR_PIXEL);
         callback.End();
         return resultBitmap;
      }

      /// <summary>
      /// Führt einen Box-Blur auf das gegebene Bild aus.
      /// </summary>
      /// <param name="img">Das Ausgangsbild.</param>
      /// <param name="rectangle">Der Bereich auf dem der Weichzeichner aktiv sein soll.</param>
      /// <param name="blurSize">Die Umgebung die für den Weichzeichnungseffekt verwendet werden soll.</param>
      /// <returns>Das neue Bild.</returns>
      private static Bitmap Blur(Image img, Rectangle rectangle, Int32 blurSize) {
         Bitmap blurred = new Bitmap(img.Width, img.Height);

         using (Graphics graphics = Graphics.FromImage(blurred)) {
            graphics.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
         }

         for (int xx = rectangle.X; xx < rectangle.X + rectangle.Width; xx++) {
            for (int yy = rectangle.Y; yy < rectangle.Y + rectangle.Height; yy++) {
               Int32 avgR = 0, avgG = 0, avgB = 0;
               Int32 blurPixelCount = 0;

               // Averaging covers the blurSize x blurSize block to the right of and below (xx, yy)
               // and is clipped at the image edge. Because it reads from blurred, which is already
               // being overwritten, earlier writes spread into later blocks.
               for (int x = xx; (x < xx + blurSize && x < img.Width); x++) {
                  for (int y = yy; (y < yy + blurSize && y < img.Height); y++) {
                     Color pixel = blurred.GetPixel(x, y);
                     avgR += pixel.R;
                     avgG += pixel.G;
                     avgB += pixel.B;
                     blurPixelCount++;
                  }
               }

               avgR = avgR / blurPixelCount;
               avgG = avgG / blurPixelCount;
               avgB = avgB / blurPixelCount;


               // The whole block is overwritten with its average; the extra rectangle.Width/Height
               // checks only hold as intended when the rectangle starts at 0,0.
               for (int x = xx; x < xx + blurSize && x < img.Width && x < rectangle.Width; x++) {
                  for (int y = yy; y < yy + blurSize && y < img.Height && y < rectangle.Height; y++) {
                     blurred.SetPixel(x, y, Color.FromArgb(avgR, avgG, avgB));
                  }
               }
            }
         }

         return blurred;
      }

      /// <summary>
      /// Erstellt einen Puffer mit den sortierten Werten des Clusters. (Wichtig für die korrekte Layer-Anzeige)
      /// </summary>
      /// <param name="cluster">Der Cluster.</param>
      /// <param name="binCount">Die Anzahl an Bins pro Achse.</param>
      /// <returns>Der sortierte Puffer.</returns>
      private static IList<int[]> CreateSortedBuffer(int[,] cluster, int binCount) {
         List<int[]> buffer = new List<int[]>(binCount * binCount);
         for (int x = 0; x < binCount; x++) {
            for (int y = 0; y < binCount; y++) {
               buffer.Add(new[] { x, y, cluster[x, y] });
            }
         }
         buffer.Sort(SortBuffer);

         return buffer;
      }

      /// <summary>
      /// Erstellt den Farbbalken, der für das Ergebnisbild gebraucht wird.
      /// </summary>
      /// <returns>Das Farbbalken-Bild.</returns>
      private static Bitmap CreateColorBar() {
         ColorBlend colors = new ColorBlend(5);
         colors.Positions = new[] { 0f, 0.25f, 0.5f, 0.75f, 1f };
         colors.Colors = new[] { Color.Blue, Color.FromArgb(0, 255, 255), Color.FromArgb(0, 255, 0), Color.FromArgb(255, 255, 0), Color.Red };

         Bitmap colorbar = new Bitmap(300, COLORBAR_HEIGHT);
         using (Graphics buffer = Graphics.FromImage(colorbar)) {
            buffer.Clear(Color.White);

            Rectangle r = new Rectangle(0, 0, 300, COLORBAR_HEIGHT);
            using (LinearGradientBrush brush = new LinearGradientBrush(r, Color.Blue, Color.Red, LinearGradientMode.Horizontal)) {
               brush.InterpolationColors = colors;
               buffer.FillRectangle(brush, r);
            }
         }

         return colorbar;
      }

      /// <summary>
      /// Erstellt ein Cluster aus den gegebenen Daten.
      /// </summary>
      /// <param name="data">Die Daten anhand welcher das Cluster erstellt wird.</param>
      /// <param name="cluster">Wird mit 2d-Array überschrieben.</param>
      /// <param name="max">Wird mit dem grössten Wert des Clusters überschrieben.</param>
      /// <returns>Die Grösse der Clusterseite.</returns>
      private static int CreateClusterData(ICollection<TPunkte> data, out int[,] cluster, out int max, IEvmeVioProgressCallback callback) {
         callback.Begin(data.Count, "Die Messdaten werden ausgewertet");

         // Coordinates must lie in 0 to 599; values outside that range throw
         // IndexOutOfRangeException.
         cluster = new int[IMAGESIZE / BINSIZE, IMAGESIZE / BINSIZE];
         max = 0;
         foreach (TPunkte datum in data) {
            callback.NextStep("Die Messdaten werden ausgewertet");
            int x = (int)(datum.ObjX / BINSIZE);
            int y = (int)(datum.ObjY / BINSIZE);
            cluster[x, y] += 1;
            max = Math.Max(max, cluster[x, y]);
         }
         callback.End();

         return IMAGESIZE / BINSIZE;
      }

      /// <summary>
      /// Sortiert den Puffer anhand des letzten Wertes innerhalb des Arrays.
      /// </summary>
      /// <param name="a">Das erste Vergleichsarray.</param>
      /// <param name="b">Das zweite Vergleichsarray,</param>
      /// <returns>Das Vergleichsergebnis der beiden letzten Werte.</returns>
      private static int SortBuffer(int[] a, int[] b) {
         // Only the count is compared, so the order among equal counts is not fixed (List.Sort is
         // not stable).
         return a[2].CompareTo(b[2]);
      }
   }
}
