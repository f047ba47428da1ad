/*
 * Static helpers for the Windows Forms UI that load images, play sounds, show popups and paint
 * styled backgrounds, text and shapes with GDI+. GetImage reads a prefixed URI and takes an image
 * from a config override file, the embedded resources, a plain file or the current user's logo.
 * GetImageById and GetNoCustomerImage both go through GetImage. CreateRectanglePath and
 * GetContentPosition do the geometry that the drawing methods reuse. Each Create*Brush method
 * returns a new brush that the caller must dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    /// <summary>
    ///     A universal class which contains helper methods for the user interface.
    /// </summary>
    public static class GUITools
    {
        /// <summary>
        /// Built on first use by GetImageOverrideFile and reused after that. It keeps the raw
        /// "$INTERNAL_CONFIG_PATH" token, so it is passed through
        /// ApplicationHelperTools.ProcessPath before any disk access.
        /// </summary>
        private static string _imageOverridePath;

        /// <summary>
        /// Cache for GetNoCustomerImage. It stays null while the lookup finds nothing, so a failed
        /// lookup is tried again on the next read.
        /// </summary>
        private static Image _noCustomerImage;

        /// <summary>
        /// Flag values passed to the winmm PlaySound call. The only ones this class uses are
        /// SndAsync and SndFilename, combined.
        /// </summary>
        [Flags]
        private enum SoundFlags
        {
            SndSync = 0,
            SndAsync = 1,
            SndNodefault = 2,
            SndMemory = 4,
            SndLoop = 8,
            SndNostop = 16,
            SndNowait = 8192,
            SndAlias = 65536,
            SndAliasID = 1114112,
            SndFilename = 131072,
            SndResource = 262148
        }

        /// <summary>
        ///     Gets the no customer image which is stored in a private member. If this is empty, it will be loaded when the
        ///     function is called
        /// </summary>
        public static Image GetNoCustomerImage
        {
            get
            {
                // Loaded on the first read that finds the cache empty. Every later read returns
                // the same Image instance, so callers must not dispose it.
                if (_noCustomerImage == null) _noCustomerImage = GetImage("internal::noImage_customer");

                return _noCustomerImage;
            }
        }

        /// <summary>
        /// Native sound call. PlaySound(Sounds) uses it to play a .wav file by path without
        /// blocking.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string pszSound, IntPtr hMod, SoundFlags sf);

        /// <summary>
        /// Two SendMessage imports: one with integer wParam/lParam, and one that marshals lParam as
        /// a Unicode string and takes a HandleRef, which keeps the owning object alive for the
        /// length of the call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, string lParam);

        /// <summary>
        ///     Gets an image from the localizationManager by passing the imageId.
        /// </summary>
        /// <param name="id">
        ///     The unique indentifier for the image. The id is used to load the real uri.
        /// </param>
        public static Image GetImageById(string id, bool allowOverride = false)
        {
            // EvmeVioImages turns the id into a prefixed URI such as "internal::…", and GetImage
            // then resolves that URI.
            return GetImage(EvmeVioImages.GetImageUri(id), allowOverride);
        }

        /// <summary>
        /// Shows a progress popup that does not close by itself. The caller gets the content
        /// control back and uses it to update or close the popup.
        /// </summary>
        public static ProgressBarPopup ShowProgressBarPopup(Point location)
        {
            var popupContent = new ProgressBarPopup();

            var popup = new Popup(popupContent);

            // The content is given its hosting Popup before Show, so it can reach the window that
            // wraps it.
            popupContent.PopupReference = popup;

            // With AutoClose off, clicking elsewhere does not dismiss the popup.
            popup.AutoClose = false;
            popupContent.CloseWindow += (o, closeEventArgs) => { };

            popup.Closed += (o, args) => { };

            popup.Show(location);

            return popupContent;
        }

        public static void SetControlForeColorToError(Control control, bool containsError, Color? defaultForeColor = null)
        {
            // A null default falls back to the style's text color. Passing false therefore resets
            // the control to that color.
            defaultForeColor = defaultForeColor ?? EvmeVioStyle.DefaultTextColor;

            if (containsError)
                control.ForeColor = EvmeVioStyle.Red;
            else
                control.ForeColor = defaultForeColor.Value;
        }

        public static void SetControlBackColorToError(Control control, bool containsError, Color? defaultBackColor = null)
        {
            // The same pattern as the fore color helper. The fallback here is the style
            // background, and an error paints the whole background red.
            defaultBackColor = defaultBackColor ?? EvmeVioStyle.Background;
            if (containsError)
                control.BackColor = EvmeVioStyle.Red;
            else
                control.BackColor = defaultBackColor.Value;
        }

        /// <summary>
        /// Centers the icon on a white square of the given side length. Example: size 32 and a
        /// 16x16 icon draw at (8,8). An icon larger than size gets negative offsets and is cropped
        /// on all sides.
        /// </summary>
        public static Bitmap ExpandIcon(Image pdfIcon, int size)
        {
            // With no icon, the result is an empty bitmap of the requested size, not null.
            if (pdfIcon == null)
                return new Bitmap(size, size);

            // The new bitmap copies the source pixel format.
            var newIcon = new Bitmap(size, size, pdfIcon.PixelFormat);

            using (var g = Graphics.FromImage(newIcon))
            {
                g.FillRectangle(Brushes.White, 0, 0, size, size);
                var x = (size - pdfIcon.Width) / 2;
                var y = (size - pdfIcon.Height) / 2;
                g.DrawImage(pdfIcon, x, y);
            }
            return newIcon;
        }

        /// <summary>
        /// Resolves a URI with one of three prefixes. Without a known prefix, and for a null URI,
        /// the result is null. Each prefix test runs against the current value of imageUri, which
        /// the "internal::" branch has already shortened.
        /// </summary>
        public static Image GetImage(string imageUri, bool allowOverride = false)
        {
            Image returnValue = null;
            if (imageUri != null)
            {
                if (imageUri.StartsWith("internal::"))
                {
                    // 10 is the length of "internal::". Example: "internal::noImage_customer"
                    // becomes "noImage_customer", which then serves as the resource name.
                    imageUri = imageUri.Substring(10).Trim();

                    // An override PNG in the config styles folder takes priority over the built-in
                    // images, but only when the caller asks for it.
                    if (allowOverride)
                    {
                        string overrideFile = GetImageOverrideFile(imageUri);
                        // The existence check uses the processed path. GetImageFromFile processes
                        // the raw path again itself.
                        if (File.Exists(ApplicationHelperTools.ProcessPath(overrideFile)))
                        {
                            returnValue = GetImageFromFile(overrideFile);
                        }
                    }

                    // Fallback order: first this assembly's resources, then the style assembly's
                    // resources. If neither has the name, the result stays null.
                    if (returnValue == null)
                        returnValue = (Image)Resources.ResourceManager.GetObject(imageUri);

                    if (returnValue == null)
                        returnValue = (Image)Style.Properties.Resources.ResourceManager.GetObject(imageUri);
                }
                // 6 is the length of "file::". The rest is treated as a path and read from disk,
                // and a missing file throws from FileStream.
                if (imageUri.StartsWith("file::"))
                {
                    imageUri = imageUri.Substring(6).Trim();
                    returnValue = GetImageFromFile(imageUri);
                }
                // The rest of the URI after "userlogo::" is not used, and the logo always comes
                // from the user manager.
                if (imageUri.StartsWith("userlogo::"))
                {
                    returnValue = EvmeVioApplication.Instance.UserManager.GetUserlogo();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Example: "noImage_customer" gives
        /// $INTERNAL_CONFIG_PATH/styles/images/noImage_customer.png, joined with the platform
        /// separator.
        /// </summary>
        private static string GetImageOverrideFile(string imageId)
        {
            if (_imageOverridePath == null)
            {
                _imageOverridePath = Path.Combine("$INTERNAL_CONFIG_PATH", "styles");
                _imageOverridePath = Path.Combine(_imageOverridePath, "images");
            }

            return Path.Combine(_imageOverridePath, imageId + ".png");
        }

        private static Image GetImageFromFile(string imageUri)
        {
            Image returnValue;
            // Image.FromStream needs its stream for as long as the image lives. Copying into a new
            // Bitmap cuts that link, so the stream and the temporary image can both be disposed
            // here.
            using (
                Stream imageStream = new FileStream(ApplicationHelperTools.ProcessPath(imageUri), FileMode.Open,
                    FileAccess.Read))
            using (var streamImage = Image.FromStream(imageStream))
            {
                returnValue = new Bitmap(streamImage);
            }
            return returnValue;
        }

        public static Color GetColor(string colId)
        {
            return EvmeVioColors.GetColor(colId);
        }

        /// <summary>
        /// Skips the first character, such as '#', and reads the rest as one hex ARGB value.
        /// Example: "#FF00FF00" gives 0xFF00FF00, which is opaque green. With six digits, such as
        /// "#00FF00", the alpha is 0, so the color is fully transparent.
        /// </summary>
        public static Color ColorFromArgbString(string colorString)
        {
            return Color.FromArgb(Convert.ToInt32(colorString.Substring(1), 16));
        }

        /// <summary>
        ///     Uses the string representation of the passed value to load the associated sound from the sound file
        /// </summary>
        /// <param name="sound">The sound to play</param>
        public static void PlaySound(Sounds sound)
        {
            // The path starts at the sounds folder, and the switch adds the file name. Any Sounds
            // value other than Beep1 to Beep3 leaves the path at the folder itself.
            var path = Path.Combine("$INTERNAL_CONFIG_PATH", "sounds");
            switch (sound)
            {
                case Sounds.Beep1:
                    path = Path.Combine(path, "beep_01.wav");
                    break;
                case Sounds.Beep2:
                    path = Path.Combine(path, "beep_02.wav");
                    break;
                case Sounds.Beep3:
                    path = Path.Combine(path, "beep_03.wav");
                    break;
            }
            try
            {
                // Plays asynchronously, so the UI thread is not blocked. The boolean result is not
                // checked.
                PlaySound(ApplicationHelperTools.ProcessPath(path), IntPtr.Zero,
                    SoundFlags.SndAsync | SoundFlags.SndFilename);
            }
            catch
            {
                // Runs only when the call throws. A message box appears only if a nonzero Win32
                // error was recorded.
                int lastError = Marshal.GetLastWin32Error();
                if (lastError != 0)
                {
                    MessageBox.Show("Error " + lastError, "PlaySound() failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        ///     Creates a path for a rectangle with rouded corners (quadrants)
        /// </summary>
        /// <param name="rectangle">The complete rectangle</param>
        /// <param name="radius">The radius of the quadrants (a fixed radius of 3 is always used)</param>
        public static GraphicsPath CreateRectanglePath(Rectangle rectangle, int radius, bool arrowLeft = false,
            bool arrowRight = false)
        {
            var path = new GraphicsPath();

            // Any radius passed in is replaced here. Example with rect (0,0,100,20) and no arrows:
            // diameter is 6, and the corner arcs sit in the 6x6 squares at each corner.
            radius = 3;

            var diameter = radius*2;

            if (radius < 1)
                path.AddRectangle(rectangle);
            else
            {
                // Top edge. It is shortened by 10 instead of the radius at each end that carries
                // an arrow. GraphicsPath joins consecutive segments with straight connecting
                // lines, so small gaps between edges and arcs close by themselves.
                path.AddLine(rectangle.X + (arrowLeft ? 10 : radius), rectangle.Y,
                    rectangle.X + rectangle.Width - (arrowLeft ? 10 : radius) - (arrowRight ? 10 : radius), rectangle.Y);

                // The right arrow swaps the two right corners for a point. Example with rect
                // (0,0,100,20): lines from (90,0) to the tip at (100,10) and back to (90,20).
                if (arrowRight)
                {
                    path.AddLine(rectangle.X + rectangle.Width - 10, rectangle.Y, rectangle.X + rectangle.Width,
                        rectangle.Y + rectangle.Height/2);

                    path.AddLine(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height/2,
                        rectangle.X + rectangle.Width - 10, rectangle.Y + rectangle.Height);
                }
                else
                {
                    // Top-right corner: 90 degrees of arc starting at 270 (straight up), followed
                    // by the right edge and the bottom-right arc starting at 0.
                    path.AddArc(rectangle.X + rectangle.Width - diameter, rectangle.Y, diameter, diameter, 270, 90);

                    path.AddLine(rectangle.X + rectangle.Width, rectangle.Y + radius, rectangle.X + rectangle.Width,
                        (rectangle.Y + rectangle.Height) - diameter);

                    path.AddArc(rectangle.X + rectangle.Width - diameter, rectangle.Y + rectangle.Height - diameter,
                        diameter, diameter, 0, 90);
                }
                // Bottom edge, drawn right to left so the figure keeps one direction around the
                // outline.
                path.AddLine(rectangle.X + rectangle.Width - (arrowLeft ? 10 : radius) - (arrowRight ? 10 : radius),
                    rectangle.Y + rectangle.Height, rectangle.X + (arrowLeft ? 10 : radius), rectangle.Y + rectangle.Height);
                // The left arrow mirrors the right one, with its tip at mid-height on the left
                // edge.
                if (arrowLeft)
                {
                    path.AddLine(rectangle.X + 10, rectangle.Y + rectangle.Height, rectangle.X,
                        rectangle.Y + rectangle.Height/2);

                    path.AddLine(rectangle.X, rectangle.Y + rectangle.Height/2, rectangle.X + 10, rectangle.Y);
                }
                else
                {
                    // Bottom-left arc from 90 degrees, then the left edge upward, then the
                    // top-left arc from 180. That last arc ends where the top edge starts.
                    path.AddArc(rectangle.X, rectangle.Y + rectangle.Height - diameter, diameter, diameter, 90, 90);

                    path.AddLine(rectangle.X, rectangle.Y + rectangle.Height - diameter, rectangle.X, rectangle.Y + radius);

                    path.AddArc(rectangle.X, rectangle.Y, diameter, diameter, 180, 90);
                }
            }
            return path;
        }

        /// <summary>
        ///     Gets the content position within a container based on the given alignment.
        /// </summary>
        /// <param name="contentSize">
        ///     The content size. In most cases this value is get by using
        ///     System.Graphics.MeasureString().
        /// </param>
        /// <param name="bounds">The bounds of the container.</param>
        /// <param name="padding">The padding inside the container.</param>
        /// <param name="contentAlign">The content alignment.</param>
        /// <returns></returns>
        public static RectangleF GetContentPosition(SizeF contentSize, Rectangle bounds, Padding padding,
            ContentAlignment contentAlign)
        {
            // Each case computes x and y separately with the near, center and far helpers, then
            // adds the bounds origin. Example for MiddleCenter with bounds (0,0,100,40), padding
            // 10/2 and content 30x10: x = 10 + 80/2 - 15 = 35 and y = 2 + 36/2 - 5 = 15.
            switch (contentAlign)
            {
                case ContentAlignment.BottomCenter:
                    return new RectangleF(bounds.X + GetCenterPosition(contentSize.Width, bounds.Width, padding.Left,
                        padding.Right),
                        bounds.Y + GetFarPosition(contentSize.Height, bounds.Height, padding.Bottom), contentSize.Width,
                        contentSize.Height);
                case ContentAlignment.BottomLeft:
                    return new RectangleF(bounds.X + GetNearPosition(padding.Left),
                        bounds.Y + GetFarPosition(contentSize.Height, bounds.Height, padding.Bottom), contentSize.Width,
                        contentSize.Height);
                case ContentAlignment.BottomRight:
                    return new RectangleF(bounds.X + GetFarPosition(contentSize.Width, bounds.Width, padding.Right),
                        bounds.Y + GetFarPosition(contentSize.Height, bounds.Height, padding.Bottom), contentSize.Width,
                        contentSize.Height);
                case ContentAlignment.MiddleCenter:
                    return new RectangleF(bounds.X + GetCenterPosition(contentSize.Width, bounds.Width, padding.Left,
                        padding.Right),
                        bounds.Y + GetCenterPosition(contentSize.Height, bounds.Height, padding.Top, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.MiddleLeft:
                    return new RectangleF(bounds.X + GetNearPosition(padding.Left),
                        bounds.Y + GetCenterPosition(contentSize.Height, bounds.Height, padding.Top, padding.Bottom),
                        contentSize.Width,
                        contentSize.Height);
                case ContentAlignment.MiddleRight:
                    return new RectangleF(bounds.X + GetFarPosition(contentSize.Width, bounds.Width, padding.Right),
                        bounds.Y + GetCenterPosition(contentSize.Height, bounds.Height, padding.Top, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.TopCenter:
                    return new RectangleF(bounds.X + GetCenterPosition(contentSize.Width, bounds.Width, padding.Left,
                        padding.Right),
                        bounds.Y + GetNearPosition(padding.Top), contentSize.Width, contentSize.Height);
                case ContentAlignment.TopLeft:
                    return new RectangleF(bounds.X + GetNearPosition(padding.Left), bounds.Y + GetNearPosition(padding.Top),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.TopRight:
                    return new RectangleF(bounds.X + GetFarPosition(contentSize.Width, bounds.Width, padding.Right),
                        bounds.Y + GetNearPosition(padding.Top), contentSize.Width, contentSize.Height);
            }
            // An alignment value that matches no case gives an empty rectangle.
            return RectangleF.Empty;
        }

        private static float GetFarPosition(float contentSize, float containerSize, float padding)
        {
            // Right or bottom aligned. Content larger than the container gives a negative offset,
            // and nothing clamps it.
            return containerSize - contentSize - padding;
        }

        private static float GetNearPosition(float padding)
        {
            return padding;
        }

        private static float GetCenterPosition(float contentSize, float containerSize, float paddingNear, float paddingFar)
        {
            // Centers the content in the space left between the two paddings. Unequal paddings
            // shift the center toward the smaller one.
            return paddingNear + ((containerSize - paddingNear - paddingFar)/2f) -
                   ((contentSize/2f));
        }

        /// <summary>
        /// Vertical gradient from the product's white graduation at the top to the full product
        /// color at the bottom. The same alpha is used for both ends, and the caller disposes the
        /// brush.
        /// </summary>
        internal static Brush CreateSelectedBrush(Rectangle buttonRect, byte alpha = 255)
        {
            return new LinearGradientBrush(buttonRect,
                Color.FromArgb(alpha, EvmeVioStyle.GetProductColor(ColorGraduations.White)),
                Color.FromArgb(alpha, EvmeVioStyle.EvmeVio_Product), LinearGradientMode.Vertical);
        }

        internal static Brush CreateOverBrush(Rectangle buttonRect, byte alpha = 255)
        {
            // Both ends have the same color, so the brush fills as a solid color. The caller
            // disposes it.
            return new LinearGradientBrush(buttonRect,
                Color.FromArgb(alpha, EvmeVioStyle.GetProductColor(ColorGraduations.LightLighter)),
                Color.FromArgb(alpha, EvmeVioStyle.GetProductColor(ColorGraduations.LightLighter)),
                LinearGradientMode.Vertical);
        }

        public static void DrawActiveBackgroundCIStyle(Graphics g, Rectangle clip, bool rounded = true)
        {
            // The 7 given below has no effect, because CreateRectanglePath always uses a radius of
            // 3.
            var r = new Rectangle(clip.X, clip.Y, clip.Width, clip.Height);
            if (rounded)
            {
                // The path object from CreateRectanglePath is used only for this fill.
                var path = CreateRectanglePath(r, 7, false);

                using (var lgb = CreateSelectedBrush(r))
                {
                    g.FillPath(lgb, path);
                }
            }
            else
            {
                using (var lgb = CreateSelectedBrush(r))
                {
                    g.FillRectangle(lgb, r);
                }
            }
        }

        public static void DrawOverBackgroundCIStyle(Graphics g, Rectangle clip, bool rounded = true)
        {
            if (rounded)
            {
                // Rounded hover state: a light product-color fill, then an outline in the full
                // product color on the same path.
                var path = CreateRectanglePath(clip, 7);
                using (var lgb = new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.LightLighter)))
                {
                    g.FillPath(lgb, path);
                }
                using (var pen = new Pen(EvmeVioStyle.EvmeVio_Product))
                {
                    g.DrawPath(pen, path);
                }
            }
            else
            {
                // Square variant. DrawRectangle with a pen of width 1 covers one pixel more to the
                // right and bottom than FillRectangle does.
                using (var lgb = new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.LightLighter)))
                {
                    g.FillRectangle(lgb, clip);
                }
                using (var pen = new Pen(EvmeVioStyle.EvmeVio_Product))
                {
                    g.DrawRectangle(pen, clip);
                }
            }
        }

        public static void DrawText(Graphics g, Rectangle clip, ContentAlignment align, string text, Font font,
            bool invertForeColor, Color foreColor, Color backColor)
        {
            // Null or empty text draws nothing.
            if (string.IsNullOrEmpty(text)) return;

            // Measures with the clip width as the wrap limit, then places the text with a fixed
            // padding of 10 horizontally and 2 vertically.
            var sizementsOfString = g.MeasureString(text, font, clip.Width);
            var posOfString = GetContentPosition(sizementsOfString, clip, new Padding(10, 2, 10, 2), align);
            // When invertForeColor is set, the text is drawn in the back color instead, for use on
            // highlighted backgrounds.
            using (var brush = new SolidBrush(invertForeColor ? backColor : foreColor))
            {
                g.DrawString(text, font, brush, posOfString);
            }
        }

        public static void DrawDownArrow(Graphics g, Rectangle rect, Color fillColor, int arrowHeight)
        {
            using (var br = new SolidBrush(fillColor))
            {
                // Triangle with a 20 px wide base, one pixel above the bottom of rect, and its tip
                // arrowHeight pixels below rect. The arrow therefore reaches outside the
                // rectangle.
                var p1 = new PointF(rect.X + ((float) rect.Width)/2 - 10, rect.Y + rect.Height - 1);
                var p2 = new PointF(rect.X + ((float) rect.Width)/2 + 10, rect.Y + rect.Height - 1);
                var p3 = new PointF(rect.X + ((float) rect.Width)/2, rect.Y + rect.Height + arrowHeight);
                // Antialiasing is on only for this fill. Afterwards the mode is set to Default,
                // whatever it was before.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(br, new[] {p1, p2, p3});
                g.SmoothingMode = SmoothingMode.Default;
            }
        }

        public static void DrawSelectedBackgroundBlackStyle(Graphics graphics, Rectangle rect)
        {
            // The caller's clip is saved and then replaced at the end, so drawing here cannot
            // spill outside rect.
            var sv = graphics.Clip;
            graphics.SetClip(rect);

            // Upper band is two thirds of the height plus one. Example: height 30 gives 30/3*2+1 =
            // 21 with integer division. The lower band then starts at Top+20, overlapping one row,
            // and is 30-21-1 = 8 high.
            var half = new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height/3*2 + 1);
            using (
                var lgbrush = new LinearGradientBrush(
                    half, Color.FromArgb(40, 40, 40), Color.FromArgb(72, 72, 72),
                    LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(lgbrush, half);
            }
            half = new Rectangle(rect.Left, rect.Top + half.Height - 1, rect.Width, rect.Height - half.Height - 1);
            using (
                var lgbrush = new LinearGradientBrush(
                    half, Color.FromArgb(73, 73, 73), Color.FromArgb(60, 60, 60),
                    LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(lgbrush, half);
            }

            // Four lines that get lighter toward the inside darken the top edge into an inset
            // shadow.
            using (var pen = new Pen(Color.FromArgb(7, 7, 7)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
            }

            using (var pen = new Pen(Color.FromArgb(14, 14, 14)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Top + 1, rect.Right, rect.Top + 1);
            }

            using (var pen = new Pen(Color.FromArgb(25, 25, 25)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Top + 2, rect.Right, rect.Top + 2);
            }

            using (var pen = new Pen(Color.FromArgb(35, 35, 35)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Top + 3, rect.Right, rect.Top + 3);
            }

            // A lighter line two pixels above the bottom acts as a highlight.
            using (var pen = new Pen(Color.FromArgb(87, 87, 87)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Bottom - 2, rect.Right, rect.Bottom - 2);
            }

            // Semi-transparent black side lines frame the left and right edges down to the
            // highlight row.
            using (var pen = new Pen(Color.FromArgb(100, 0, 0, 0)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom - 2);
                graphics.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 2);
            }
            graphics.SetClip(sv, CombineMode.Replace);
        }

        public static void DrawBackgroundBlackStyle(Graphics graphics, Rectangle clip, bool rounded)
        {
            // LinearGradientBrush throws for a zero-sized rectangle, so an empty clip returns
            // early.
            if (clip.IsEmpty) return;

            using (
                var lgbrush = new LinearGradientBrush(
                    clip, Color.FromArgb(100, 100, 100), Color.FromArgb(60, 60, 60),
                    LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(lgbrush, clip);
            }
        }


        public static void DrawSilverBackground(Graphics graphics, Color background, Rectangle rect, bool clear = true)
        {
            // Shortcut that always draws the top line.
            DrawSilverBackground(graphics, background, rect, true, clear);
        }

        public static void DrawSilverBackground(Graphics graphics, Color background, Rectangle rect, bool drawTopLine,
            bool clear)
        {
            if (clear)
            {
                // Clears the whole drawing surface, not only rect, before filling.
                graphics.Clear(background);
            }
            using (var backBrush = CreateSilverBrush(rect))
            {
                graphics.FillRectangle(backBrush, rect);
            }
            // Grey border lines: one at the top (optional) and one two pixels above the bottom.
            // The lighter line just below them gives a raised edge.
            using (var pen = new Pen(Color.FromArgb(169, 179, 189)))
            {
                if (drawTopLine)
                {
                    graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                }
                graphics.DrawLine(pen, rect.Left, rect.Top + rect.Height - 2, rect.Right,
                    rect.Top + rect.Height - 2);
            }
            using (var pen = new Pen(Color.FromArgb(230, 232, 234)))
            {
                graphics.DrawLine(pen, rect.Left, rect.Top + rect.Height - 1, rect.Right, rect.Top + rect.Height - 1);
            }
        }

        public static Brush CreateSilverBrush(Rectangle rect)
        {
            // White to light grey. The Blend positions are fractions of the height, and the
            // factors give how far each point has moved toward the end color. Example: at 60% of
            // the height the color is 30% of the way to grey, and at the bottom it is 90%.
            var lgbrush = new LinearGradientBrush(
                rect, Color.FromArgb(255, 255, 255), Color.FromArgb(220, 220, 220),
                LinearGradientMode.Vertical);
            Blend blend;
            blend = new Blend
            {
                Positions = new[] {0.0f, 0.6f, 1.0f},
                Factors = new[] {0.05f, 0.3f, 0.9f}
            };
            lgbrush.Blend = blend;
            return lgbrush;
        }

        public static Brush CreateDarkSilverBrush(Rectangle rect)
        {
            // Same blend as CreateSilverBrush, with a darker end color of 200 instead of 220.
            var lgbrush = new LinearGradientBrush(
                rect, Color.FromArgb(255, 255, 255), Color.FromArgb(200, 200, 200),
                LinearGradientMode.Vertical);
            Blend blend;
            blend = new Blend
            {
                Positions = new[] {0.0f, 0.6f, 1.0f},
                Factors = new[] {0.05f, 0.3f, 0.9f}
            };
            lgbrush.Blend = blend;
            return lgbrush;
        }

        internal static void DrawItemShadow(Graphics g, Rectangle clip)
        {
            // This replaces any clip the caller had. At the end the clip is reset to unlimited,
            // not restored.
            g.SetClip(clip);
            var bmLeft = Resources.listitem_shadow_left;
            var bmRight = Resources.listitem_shadow_right;
            var bmCenter = Resources.listitem_shadow_center;

            var leftRect = new Rectangle(clip.X, clip.Y, bmLeft.Width, bmRight.Height);
            var rightRect = new Rectangle(clip.X + clip.Width - bmRight.Width, clip.Y, bmRight.Width, bmRight.Height);
            // Three-slice drawing: fixed end caps, and a center image stretched across the gap,
            // with one extra pixel so the slices overlap and leave no seam.
            var centerRect = new Rectangle(clip.X + leftRect.Width, clip.Y, clip.Width - leftRect.Width - rightRect.Width + 1,
                bmCenter.Height);

            g.DrawImage(bmLeft, leftRect, new Rectangle(0, 0, bmLeft.Width, bmLeft.Height), GraphicsUnit.Pixel);
            g.DrawImage(bmRight, rightRect, new Rectangle(0, 0, bmRight.Width, bmRight.Height), GraphicsUnit.Pixel);
            g.DrawImage(bmCenter, centerRect, new Rectangle(0, 0, bmCenter.Width, bmCenter.Height), GraphicsUnit.Pixel);

            // The second pass moves the same strip down to the clip's last row. Only its part
            // inside the clip is drawn.
            leftRect.Offset(0, clip.Height - 1);
            rightRect.Offset(0, clip.Height - 1);
            centerRect.Offset(0, clip.Height - 1);

            g.DrawImage(bmLeft, leftRect, new Rectangle(0, 0, bmLeft.Width, bmLeft.Height), GraphicsUnit.Pixel);
            g.DrawImage(bmRight, rightRect, new Rectangle(0, 0, bmRight.Width, bmRight.Height), GraphicsUnit.Pixel);
            g.DrawImage(bmCenter, centerRect, new Rectangle(0, 0, bmCenter.Width, bmCenter.Height), GraphicsUnit.Pixel);

            g.ResetClip();
        }

        internal static Brush CreateOkayBrush(Rectangle rect)
        {
            // Green gradient with the shared three-stop blend. The caller disposes the brush.
            var lgbrush = new LinearGradientBrush(
                rect, Color.FromArgb(10, 159, 62), Color.FromArgb(0, 149, 52),
                LinearGradientMode.Vertical);
            Blend blend;
            blend = new Blend
            {
                Positions = new[] {0.0f, 0.6f, 1.0f},
                Factors = new[] {0.05f, 0.3f, 0.9f}
            };
            lgbrush.Blend = blend;
            return lgbrush;
        }

        internal static Brush CreateCancelBrush(Rectangle rect)
        {
            // Red counterpart of CreateOkayBrush with the same blend.
            var lgbrush = new LinearGradientBrush(
                rect, Color.FromArgb(210, 10, 35), Color.FromArgb(200, 0, 25),
                LinearGradientMode.Vertical);
            Blend blend;
            blend = new Blend
            {
                Positions = new[] {0.0f, 0.6f, 1.0f},
                Factors = new[] {0.05f, 0.3f, 0.9f}
            };
            lgbrush.Blend = blend;
            return lgbrush;
        }

        internal static Form CreateWaitForm(Control parent)
        {
            // Dock Fill makes the animation cover the whole form, whatever width is set here.
            var ctrl = new WaitAnimation {Width = parent.Width, Dock = DockStyle.Fill};

            // Borderless 150x150 form. CenterParent takes effect when it is shown as a dialog with
            // an owner. The caller shows the form and disposes it.
            var modalForm = new Form
            {
                Width = 150,
                Height = 150,
                Controls = {ctrl},
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterParent
            };
            ctrl.BringToFront();
            modalForm.BringToFront();
            modalForm.TopLevel = true;
            return modalForm;
        }

        public static void LocalizeComboboxFromEnum(Array enumValues, ComboBox cBox, string localizationPrefix,
            bool clearItems)
        {
            // With clearItems false, the items are added after any existing ones, and duplicates
            // are not checked.
            if (clearItems)
                cBox.Items.Clear();
            // Each item shows the localized text for the value's name under the given prefix and
            // keeps the value itself, so the selection can be read back as the original enum
            // value.
            foreach (object v in enumValues)
                cBox.Items.Add(new SimpleTextListItem(EvmeVio.Localization.Tools.GetLocalizedSystemString(v.ToString(), localizationPrefix),
                    v));
        }
    }
}
