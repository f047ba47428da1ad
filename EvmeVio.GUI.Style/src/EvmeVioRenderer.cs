/*
 * Holds the shared renderer objects and static GDI+ drawing routines for the GUI. These draw hover
 * and selection backgrounds, triangular arrows, circular icon badges, a numeric counter image, a
 * two-line date tile for reminders and a headline strip with a bullet. Layout math goes to
 * EvmeVioRendererHelper.GetContentPosition, and brushes, pens and fonts are mostly created per
 * call and disposed before returning. The Graphics belongs to the caller, and several routines
 * change its SmoothingMode or clip while drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style.Renderer;
using EvmeVio.Localization;
using EvmeVio.Application.Reminder;


namespace EvmeVio.GUI.Style
{
    public static class EvmeVioRenderer
    {
        /// <summary>
        /// Each renderer is created once when the class is first used and shared by every caller,
        /// so any state inside a renderer is shared as well.
        /// </summary>
        public static readonly ListBoxRenderer ListBoxRenderer = new ListBoxRenderer();

		public static readonly NavigationRenderer NavigationRenderer = new NavigationRenderer();

		public static readonly Renderer.ButtonRenderer ButtonRenderer = new Renderer.ButtonRenderer();

		public static readonly Renderer.TabRenderer TabRenderer = new Renderer.TabRenderer();

		public static readonly ToolbarRenderer ToolbarRenderer = new ToolbarRenderer();

        /// <summary>
        /// Selected and hovered backgrounds use the same Gray_10 fill, so the two states look
        /// alike.
        /// </summary>
        public static void DrawSelectedBackground(Graphics g, Rectangle rectangle) {
            EvmeVioRendererHelper.FillRectangleWithColor(g,rectangle, EvmeVioStyle.Gray_10);
        }

        public static void DrawOverBackground(Graphics g, Rectangle rectangle) {
            EvmeVioRendererHelper.FillRectangleWithColor(g, rectangle, EvmeVioStyle.Gray_10);
        }

        public static RectangleF GetContentPosition(SizeF contentSize, Rectangle bounds, Padding padding, ContentAlignment contentAlign)
        {
            return EvmeVioRendererHelper.GetContentPosition(contentSize, bounds, padding, contentAlign);
        }

        /// <summary>
        /// The base is 20 pixels wide, centred on the rectangle and one pixel above its bottom
        /// edge; the tip lies arrowHeight below the rectangle. Example: rect (0,0,100,30) with
        /// arrowHeight 8 gives points (40,29), (60,29) and (50,38).
        /// </summary>
        public static void DrawDownArrow(Graphics g, Rectangle rect, Color color, int arrowHeight) {
            using (Brush b = EvmeVioRendererHelper.CreateBrushFromColor(color )) {
                var p1 = new PointF(rect.X + (rect.Width/2f) - 10f, rect.Y + rect.Height - 1);
                var p2 = new PointF(rect.X + (rect.Width/2f) + 10f, rect.Y + rect.Height - 1);
                var p3 = new PointF(rect.X + (rect.Width/2f), rect.Y + rect.Height + arrowHeight);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(b, new[] {p1, p2, p3});
                // SmoothingMode is set back to Default, not to what the caller had before.
                g.SmoothingMode = SmoothingMode.Default;
            }
        }

        /// <summary>
        /// Mirrors DrawDownArrow: the base lies on the top edge and the tip lies arrowHeight above
        /// the rectangle.
        /// </summary>
        public static void DrawUpArrow(Graphics g, Rectangle rect, Color color, int arrowHeight) {
            using (Brush b = EvmeVioRendererHelper.CreateBrushFromColor(color )) {
                var p1 = new PointF(rect.X + (rect.Width/2f) - 10f, rect.Y);
                var p2 = new PointF(rect.X + (rect.Width/2f) + 10f, rect.Y);
                var p3 = new PointF(rect.X + (rect.Width/2f), rect.Y - arrowHeight);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(b, new[] {p1, p2, p3});
                g.SmoothingMode = SmoothingMode.Default;
            }
        }

        /// <summary>
        /// Draws a filled circle inside position, then an optional ring. The image follows, centred
        /// with 2 pixels extra padding on the left and placed by its computed top-left point.
        /// </summary>
        public static void RenderRoundedIcon(Graphics g, RectangleF position, Image image, Color iconBackground, Color outline)
        {
            var oldSmooting = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (Brush bg = EvmeVioRendererHelper.CreateBrushFromColor(iconBackground))
            {
                g.FillEllipse(bg, position);
            }
            // Color.Transparent means no ring, and the overload without an outline passes it.
            if (outline != Color.Transparent) {
                using (Pen p = EvmeVioRendererHelper.CreatePenFromColor(outline)) {
                    g.DrawEllipse(p, position);                    
                }
            }

            if (image != null)
            {
                try
                {
                    // SmoothingMode is restored to the caller's value before the image is drawn.
                    g.SmoothingMode = SmoothingMode.None;
                    RectangleF imgPos = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), new Rectangle((int)position.X, (int)position.Y,(int)position.Width, (int)position.Height), new Padding(2, 0, 0, 0), ContentAlignment.MiddleCenter);
                    g.SmoothingMode = oldSmooting;
                    g.DrawImage(image, imgPos.Location);
                }
                catch (System.ArgumentException)
                {
                    image = global::EvmeVio.GUI.Style.Properties.Resources.icon_noImage_white;
                    RectangleF imgPos = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), new Rectangle((int)position.X, (int)position.Y, (int)position.Width, (int)position.Height), new Padding(2, 0, 0, 0), ContentAlignment.MiddleCenter);
                    g.SmoothingMode = oldSmooting;
                    g.DrawImage(image, imgPos.Location);
                }
                
            }
        }

        public static void RenderRoundedIcon(Graphics g, RectangleF position, Image image, Color iconBackground) {
            RenderRoundedIcon(g,position,image,iconBackground,Color.Transparent);
        }

        public static void RenderRoundedImage(Graphics g, RectangleF position, Color color, Image image) {

            // A transparent colour is swapped for white before the helper builds the rounded copy.
            Image i = EvmeVioRendererHelper.CreateRoundImage(image, color == Color.Transparent ? Color.White : color);
            if (i == null)
                return;
            ((Bitmap)i)?.MakeTransparent(color);
            
            // The rounded copy is disposed after drawing; the image passed in stays with the
            // caller.
            g.DrawImage(i,position);
            i.Dispose();
        }

        /// <summary>
        /// Returns a new 50 by 30 bitmap filled with color, with count centred in bold 14 point
        /// text in the background colour. The caller must dispose it.
        /// </summary>
        public static Image CreateCounterIcon(Color color, int count) {
            Bitmap i = new Bitmap(50,30);
            using (Graphics g = Graphics.FromImage(i)) {
                g.Clear(color);
                using (SolidBrush b = new SolidBrush(EvmeVioStyle.Background)) {
                    using (Font f = new Font(EvmeVioStyle.DefaultText.FontFamily, 14, FontStyle.Bold)) {

                        string countString = count.ToString();
                        var size = g.MeasureString(countString, f);
                        RectangleF pos = EvmeVioRendererHelper.GetContentPosition(size, new Rectangle(0, 0, i.Width, i.Height),
                                                                          Padding.Empty, ContentAlignment.MiddleCenter);
                        g.DrawString(countString, f, b, pos);
                    }
                }
            }
            return i;
        }

        public static void RenderReminderDate(Graphics graphics, Rectangle dateRect, IJournaledReminderItem item, bool over, bool renderBorder = true) {
            // Reminders followed up or given an appointment show their follow-up date, others their
            // due date.
            var date = item.Status == (int) ReminderItemStatus.FollowUp || item.Status == (int) ReminderItemStatus.AppointmentGiven ? item.FollowUpDate : item.DueDate;
            ReminderRenderType type = (ReminderRenderType) item.GetDisplayType();
            // When not hovered, Pending is yellow, Active is green and every other type is red.
            // When hovered, the full product colour is used whatever the type.
            Color color = !over ? (type == ReminderRenderType.Pending ? EvmeVioStyle.Yellow : (type == ReminderRenderType.Active ? EvmeVioStyle.Green : EvmeVioStyle.Red)) : EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull);
            RenderDate(graphics, color, dateRect, date, renderBorder);
        }

        /// <summary>
        /// Draws the day as two digits in a large bold font, and below it the upper-case short
        /// month name and the year in small text, both centred horizontally. Padding of 10 at the
        /// bottom lifts the day, and padding of 30 at the top pushes the month line down. A fifth
        /// day renders as 05.
        /// </summary>
        public static void RenderDate(Graphics graphics, Color color, Rectangle dateRect, System.DateTime date, bool renderBorder = true)
        {
            using (SolidBrush brushDay = new SolidBrush(color))
            {
                if (renderBorder)
                {
                    // The border uses the same colour as the text.
                    using (Pen p = new Pen(brushDay))
                    {
                        graphics.DrawRectangle(p, dateRect);
                    }
                }
                using (Font dayFont = new Font(EvmeVioStyle.DefaultText.FontFamily, 21, FontStyle.Bold))
                {
                    using (Font moyFont = new Font(EvmeVioStyle.DefaultText.FontFamily, 6.25f, FontStyle.Regular))
                    {
                        string day = date.ToString("dd", LocalizationProperties.CurrentCulture);
                        string moy = date.ToString("MMM", LocalizationProperties.CurrentCulture).ToUpper() + " " + date.ToString("yyyy");

                        SizeF daySize = graphics.MeasureString(day, dayFont);
                        SizeF monthYearSize = graphics.MeasureString(moy, moyFont);
                        
                        RectangleF dayRect = EvmeVioRendererHelper.GetContentPosition(daySize, dateRect, new Padding(1, 1, 1, 10), ContentAlignment.MiddleCenter);
                        RectangleF monthYearRect = EvmeVioRendererHelper.GetContentPosition(monthYearSize, dateRect, new Padding(1, 30, 1, 1), ContentAlignment.MiddleCenter);

                        graphics.DrawString(day, dayFont, brushDay, dayRect);
                        graphics.DrawString(moy, moyFont, brushDay, monthYearRect);
                    }
                }
            }
        }


        /// <summary>
        /// Fills clip with background, then writes text in bold 9 point in the background colour
        /// starting 20 pixels in. A bullet image goes 10 pixels in from the left.
        /// </summary>
        public static void RenderHeadlineElement(Graphics g, Rectangle clip, string text, Color background) {
            using (Brush b = EvmeVioRendererHelper.CreateBrushFromColor(background)) {
                g.FillRectangle(b, clip);
            }

            // The wrap width leaves room for the 20 pixel left inset.
            int textWidth = clip.Width - 20;
            Font f = new Font(EvmeVioStyle.DefaultText.FontFamily, 9, FontStyle.Bold);

            RectangleF textClip = EvmeVioRendererHelper.GetContentPosition(g.MeasureString(text,f,textWidth), clip, new Padding(20,5,5,5), ContentAlignment.MiddleLeft);
            // SetClip replaces the caller's clip and ResetClip clears it, so any clip set before
            // the call is gone afterwards.
            g.SetClip(textClip);
            using (Brush b = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Background)) {
                g.DrawString(text,f,b,textClip);    
            }
            g.ResetClip();
            // The bullet is drawn after the clip is reset, so the text area does not cut it.
            Image icon = global::EvmeVio.GUI.Style.Properties.Resources.icon_bullet_10_white;
            RectangleF iconClip = EvmeVioRendererHelper.GetContentPosition(new SizeF(icon.Width, icon.Height), clip, new Padding(10, 5, 5, 5), ContentAlignment.MiddleLeft);
            g.DrawImage(icon, iconClip.Location);



        }
    }
}
