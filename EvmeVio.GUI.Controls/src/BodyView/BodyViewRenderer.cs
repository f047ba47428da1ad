/*
 * Draws the body view images used for prints. Render composes three things: a body background
 * chosen by gender and constitution type, the overlay layers of one measurement type from a
 * BodyViewData, and a numbered badge for each body region that has remarks. It can then place the
 * result on a legend image read from the configuration folder. Region numbers follow a fixed
 * region order and count only regions with remarks, so they agree with the numbering of the
 * printed remark list. The DrawNumber methods draw the blue gradient badges, at screen size or at
 * double size for PDF output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using EvmeVio.GUI.Controls.Properties;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.GUI.Controls.BodyView
{
    public static class BodyViewRenderer
    {
        /// <summary>
        /// Side length in pixels of the screen badge drawn by DrawNumber; the PDF badges use 28,
        /// twice this value.
        /// </summary>
        public const int NUMBERSIZE = 14;
        /// <summary>
        /// Static, so it serializes overlay drawing across all concurrent Render calls, since a
        /// GDI+ image cannot be drawn from two threads at once.
        /// </summary>
        private static readonly Object _lock = new object();

        /// <summary>
        /// draws a summary scheme image for Power, Flex or FMS 
        /// </summary>
        /// <param name="data">the BodyViewData containig information about the current measurement</param>
        /// <param name="type">the type of measurement scheme to render</param>
        /// <param name="constitutiontype">The constitution type of the current customer. 0 = normal / 1 = athletic / 2 = adipose</param>
        /// <param name="showLegend">if the measurement scheme should be rendered with a legend</param>
        /// <returns>the desired body view scheme as drawing.Image</returns>
        public static Image Render(BodyViewData data, BodyViewData.OverlayType type, int constitutiontype, bool showLegend = true)
        {
            // CurrentCustomer must be set; gender 0 selects the male background and any other
            // value the female one.
            Int32 gender = ModuleBroker.Instance.CurrentCustomer.Gender;
            Image background = gender == 0 ? GetBackgroundMale(constitutiontype) : GetBackgroundFemale(constitutiontype);
            // The overlays are later drawn at 0,0 without scaling, so a layer larger than the
            // background is clipped and a smaller one covers only part of it.
            Image[] overlays = data.GetOverlays(type);
            Dictionary<string, RemarkInfo> remarkList = data.Remarks;
            // The output has exactly the background's size, so TryRenderImage copies the
            // background pixel for pixel.
            var img = new Bitmap(background.Width, background.Height);
            Graphics g = Graphics.FromImage(img);

            // Do rendering 6 times 
            // image rendering unchained to race condition problems when using prepare printing
            for (int i = 0; i < 6; i++)
            {
                // There are up to six attempts with 300 ms pauses, about 1.8 seconds at worst,
                // since the pause also follows the last failure. After the sixth failure the
                // exception is logged and the bitmap is returned without overlays, numbers or
                // legend, or a 1 by 1 bitmap if it can no longer be used.
                var exception = TryRenderImage(background, img, g);
                if (exception == null)
                {
                    break;
                } 
                    
                Thread.Sleep(300);
                if (i == 5)
                {
                    //log exception
                    LogManager.GetLogger(typeof(BodyViewRenderer)).Error(exception);
                    if (ApplicationHelperTools.ImageIsNUllOrDisposed(img))
                    {
                        return new Bitmap(1, 1);
                    }
                    return img;
                }
            } 

            lock (_lock)
            {

                // Layers are drawn in array order, so a later layer covers an earlier one where
                // both have opaque pixels.
                foreach (Image overlay in overlays)
                {
                    g.DrawImage(overlay, 0, 0);
                }
            }

            // PrintNumbers advances the counter only for regions that have remarks, so the numbers
            // stay consecutive in this order.
            int no = 0;
            no = PrintNumbers(g, no, RemarkRegion.Allgemein, remarkList);
            no = PrintNumbers(g, no, RemarkRegion.Schulter, remarkList);
            no = PrintNumbers(g, no, RemarkRegion.WS, remarkList);
            no = PrintNumbers(g, no, RemarkRegion.Huefte, remarkList);
            no = PrintNumbers(g, no, RemarkRegion.Knie, remarkList);
            no = PrintNumbers(g, no, RemarkRegion.Fuesse, remarkList);

            g.Dispose();

            var modules = (IModuleAccess) EvmeVioApplication.Instance.Modules;
            // A legend is added for FMS whenever showLegend is set, for Power only when the
            // EasyTorque or BackCheck interface module is in use, and never for Flex.
            return (type == BodyViewData.OverlayType.FMS && showLegend) ||
                (showLegend && (modules.IsModuleInUse("EasyTorqueInterface") || modules.IsModuleInUse("BackCheckInterface")) && type == BodyViewData.OverlayType.Power)
                ? CreateLegend(img, gender, type)
                : img;
        }

        private static Exception TryRenderImage(Image background, Bitmap img, Graphics g)
        {
            try
            {
                // Errors are returned instead of thrown so that Render can retry the drawing.
                g.DrawImage(background, new Rectangle(0, 0, img.Width, img.Height),
               new Rectangle(0, 0, background.Width, background.Height), GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }

        private static Image CreateLegend(Image img, int gender, BodyViewData.OverlayType type)
        {
            // All legend files are looked up in the bodyview subfolder of the path that
            // ProcessPath resolves from $INTERNAL_CONFIG_PATH.
            var resourcePath = Path.Combine(ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH"), "bodyview");
            var modules = (IModuleAccess) EvmeVioApplication.Instance.Modules;
            if (type == BodyViewData.OverlayType.FMS)
            {
                resourcePath = Path.Combine(resourcePath, gender == 0 ? "FMS-Overlay-M.png" : "FMS-Overlay-F.png");
            }
            else
            {
                // For Power, the BackCheck caption takes precedence when both modules are in use.
                if (modules.IsModuleInUse("BackCheckInterface"))
                {
                    resourcePath = Path.Combine(resourcePath, gender == 0 ? "captionlayer_backcheck_male.png" : "captionlayer_backcheck_female.png");
                }
                else if (modules.IsModuleInUse("EasyTorqueInterface"))
                {
                    resourcePath = Path.Combine(resourcePath, gender == 0 ? "caption_layer_male.png" : "caption_layer_female.png");
                }
                else
                {
                    resourcePath = Path.Combine(resourcePath, gender == 0 ? "captionlayer_mc_male.png" : "captionlayer_mc_female.png");
                }
            }
            // A missing legend file is not an error; the image is returned unchanged.
            if (!File.Exists(resourcePath)) return img;
            Image lImg = Image.FromFile(resourcePath);
            // The copy takes the legend's size, so the result is as large as the legend image, not
            // the body image.
            var retval = new Bitmap(lImg);
            using (Graphics g = Graphics.FromImage(retval))
            {
                // The copy is cleared first, then the body image is centred horizontally at the
                // top. For a 600 pixel legend and a 400 pixel body it lands at x = 100. The legend
                // is drawn over it stretched to the full size, so the legend needs transparent
                // areas where the body should show.
                g.Clear(Color.White);
                g.DrawImage(img, new RectangleF((retval.Width - img.Width)/2f, 0, img.Width, img.Height),
                            new RectangleF(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                g.DrawImage(lImg, new Rectangle(0, 0, retval.Width, retval.Height),
                            new Rectangle(0, 0, lImg.Width, lImg.Height), GraphicsUnit.Pixel);
            }
            // Image.FromFile keeps the file open until the image is disposed; the returned copy
            // does not depend on it.
            lImg.Dispose();
            return retval;
        }

        private static Image GetBackgroundMale(int constitutionType)
        {
            // 1 selects the athletic body and 2 the adipose one; 0 and any other value fall back
            // to the normal body.
            switch (constitutionType)
            {
                case 1:
                    return Resources.KoerperschemaAthleticM;
                case 2:
                    return Resources.KoerperschemaAdiposeM;
                default:
                    return Resources.KoerperschemaNormalM;
            }
        }

        private static Image GetBackgroundFemale(int constitutionType)
        {
            switch (constitutionType)
            {
                case 1:
                    return Resources.KoerperschemaAthleticF;
                case 2:
                    return Resources.KoerperschemaAdiposeF;
                default:
                    return Resources.KoerperschemaNormalF;
            }
        }

        private static int PrintNumbers(Graphics g, int no, RemarkRegion region, Dictionary<string, RemarkInfo> remarks)
        {
            if (GetRemarks(region, remarks).Length > 0)
            {
                no++;
                // Positions are given in screen coordinates and are converted by
                // DrawNumberForPDFBodyview.
                Point pos = GetNumberPrintPos(region);
                DrawNumberForPDFBodyview(g, no, pos.X, pos.Y);
            }

            return no;
        }

        private static Point GetNumberPrintPos(RemarkRegion region)
        {
            switch (region)
            {
                case RemarkRegion.Schulter:
                    return new Point(30, 115);
                case RemarkRegion.Huefte:
                    return new Point(166, 240);
                case RemarkRegion.Knie:
                    return new Point(40, 335);
                case RemarkRegion.Fuesse:
                    return new Point(58, 431);
                case RemarkRegion.WS:
                    return new Point(233, 150);
                case RemarkRegion.Allgemein:
                    return new Point(165, 80);
                default:
                    // An unknown region yields Point.Empty, which the PDF conversion turns into
                    // (-60, -80), outside the image.
                    return Point.Empty;
            }
        }

        /// <summary>
        /// draws a marked region number in the body summary view with proper cursor coordinates
        /// </summary>
        /// <param name="g">the graphic to draw on</param>
        /// <param name="number">the number to draw</param>
        /// <param name="x">the x coordinate</param>
        /// <param name="y">the y coordinate</param>
        /// <returns>the rectangle the number is drawn in</returns>
        public static Rectangle DrawNumber(Graphics g, int number, Int32 x, Int32 y)
        {
            var remark = new Rectangle(x, y, NUMBERSIZE, NUMBERSIZE);
            Brush fill = new LinearGradientBrush(remark, GUITools.GetColor(EvmeVioColors.EvmeVioBlueLightLight), GUITools.GetColor(EvmeVioColors.Background), 270f);
            var border = new Pen(GUITools.GetColor(EvmeVioColors.EvmeVioBlue));
            g.FillRectangle(fill, remark);
            g.DrawRectangle(border, remark);

            string text = number.ToString();
            Font fnt = EvmeVioUI.Instance.SummaryController.Control.Font;
            using (var sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // Moving Y down one pixel shifts only the text, because the box is already drawn;
                // the returned rectangle carries the shift.
                remark.Y += 1;
                g.DrawString(text, fnt, Brushes.Black, remark, sf);
            }
            return remark;
        }

        /// <summary>
        /// draws a marked region number in the body summary view to be used in a print PDF document
        /// </summary>
        /// <param name="g">the graphic to draw in</param>
        /// <param name="number">the number to draw</param>
        /// <param name="x">the x coordinate</param>
        /// <param name="y">the y coordinate</param>
        /// <returns>the rectangle the number is drawn in</returns>
        public static Rectangle DrawNumberForPDFBodyview(Graphics g, int number, Int32 x, Int32 y)
        {
            // The screen position is shifted by -30 and -40, then doubled; for Knie, (40, 335)
            // becomes a 28 by 28 badge at (20, 590).
            var remark = new Rectangle((x - 30) * 2, (y - 40) * 2, 28, 28);
            return DrawNumberForPDF(g, number, ref remark);
        }

        public static Rectangle DrawNumberForPDFRemarks(Graphics g, int number, Int32 x, Int32 y)
        {
            var remark = new Rectangle(x, y, 28, 28);
            return DrawNumberForPDF(g, number, ref remark);
        }

        /// <summary>
        /// remark is passed by reference, so the one-pixel text shift is also applied to the
        /// caller's rectangle and shows in the returned value.
        /// </summary>
        private static Rectangle DrawNumberForPDF(Graphics g, int number, ref Rectangle remark)
        {
            using (var fill = new LinearGradientBrush(remark, GUITools.GetColor(EvmeVioColors.EvmeVioBlueLightLight), GUITools.GetColor(EvmeVioColors.Background), 270f))
            {
                var border = new Pen(GUITools.GetColor(EvmeVioColors.EvmeVioBlue));
                g.FillRectangle(fill, remark);
                g.DrawRectangle(border, remark);
                string text = number.ToString();
                // The font is twice the summary control's font size, to match the badge at twice
                // NUMBERSIZE.
                Font fnt = new Font(EvmeVioUI.Instance.SummaryController.Control.Font.FontFamily, EvmeVioUI.Instance.SummaryController.Control.Font.Size * 2);
                using (var sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    remark.Y += 1;
                    g.DrawString(text, fnt, Brushes.Black, remark, sf);
                }
                return remark;
            }
        }

        /// <summary>
        /// Order within a region follows the dictionary's enumeration; PrintNumbers uses only the
        /// count.
        /// </summary>
        private static RemarkInfo[] GetRemarks(RemarkRegion region, Dictionary<string, RemarkInfo> remarks)
        {
            var info = new List<RemarkInfo>();
            foreach (String id in remarks.Keys)
            {
                RemarkInfo ri = remarks[id];
                if (ri.Region == region)
                {
                    info.Add(ri);
                }
            }
            return info.ToArray();
        }
    }
}
