/*
 * Scales pixel values, sizes, rectangles, points and images from a 96 DPI design baseline to the
 * dimensions a form reports, and checks whether a control can be seen on a screen and whether its
 * form is the active one. The scaling methods all route through the four per-axis helpers.
 * Width-like values scale by the Width of autoScaleDimensions, and height-like values by its
 * Height.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.GUI.Style
{
    public static class ControlExtensions
    {
        public const int EnhanceClickSensitiveZone = 5;

        /// <summary>
        /// Multiplies by a raw factor and truncates toward zero, so 10 at factor 1.25 gives 12.
        /// </summary>
        public static int AutoScale(this Control control, int v, float factor) {
            return (int) (v*factor);
        }

        public static Size AutoScaleSize(this Control control, Size v, SizeF autoScaleDimensions) {
            return new Size(control.AutoScaleWidth(v.Width, autoScaleDimensions), control.AutoScaleHeight(v.Height, autoScaleDimensions));
        }

        public static SizeF AutoScaleSizeF(this Control control, SizeF v, SizeF autoScaleDimensions) {
            return new SizeF(control.AutoScaleWidthF(v.Width, autoScaleDimensions), control.AutoScaleHeightF(v.Height, autoScaleDimensions));
        }

        /// <summary>
        /// X and Width scale on the horizontal axis and Y and Height on the vertical one, so
        /// non-square dimensions stretch the rectangle unevenly.
        /// </summary>
        public static Rectangle AutoScaleRectangle(this Control control, Rectangle r, SizeF autoScaleDimensions) {
            return new Rectangle(control.AutoScaleWidth(r.X, autoScaleDimensions), control.AutoScaleHeight(r.Y, autoScaleDimensions), control.AutoScaleWidth(r.Width, autoScaleDimensions), control.AutoScaleHeight(r.Height, autoScaleDimensions));
        }
        
        public static RectangleF AutoScaleRectangleF(this Control control, RectangleF r, SizeF autoScaleDimensions) {
            return new RectangleF(control.AutoScaleWidthF(r.X, autoScaleDimensions), control.AutoScaleHeightF(r.Y, autoScaleDimensions), control.AutoScaleWidthF(r.Width, autoScaleDimensions), control.AutoScaleHeightF(r.Height, autoScaleDimensions));
        }

        public static Point AutoScalePoint(this Control control, Point p, SizeF autoScaleDimensions) {
            return new Point(control.AutoScaleWidth(p.X, autoScaleDimensions), control.AutoScaleHeight(p.Y, autoScaleDimensions));
        }

        public static Image AutoScaleImage(this Control control, Image i, SizeF autoScaleDimensions) {
            // Only the target width is derived here. At 96, or with a zero width, the same image
            // instance comes back; anything else becomes a new image from
            // ImageTools.CreateThumbnail. Example: a 40 pixel wide image at 144 asks for width 60.
            return autoScaleDimensions.Width == 0 || autoScaleDimensions.Width == 96 ? i : ImageTools.CreateThumbnail(i, (int)(i.Width * autoScaleDimensions.Width / 96));
        }
        
        public static int AutoScaleWidth(this Control control, int v, SizeF autoScaleDimensions) {
            // A zero width is treated like 96 and leaves the value unchanged. Otherwise the
            // product is computed in float and truncated, so 10 at 120 gives 12.5 and returns 12.
            return autoScaleDimensions.Width == 0 || autoScaleDimensions.Width == 96 ? v : (int) (v*autoScaleDimensions.Width/96);
        }

        public static int AutoScaleHeight(this Control control, int v, SizeF autoScaleDimensions) {
            return autoScaleDimensions.Height == 0 || autoScaleDimensions.Height == 96 ? v : (int) (v*autoScaleDimensions.Height/96);
        }

        public static float AutoScaleWidthF(this Control control, float v, SizeF autoScaleDimensions) {
            // The float variants keep the fraction, so 10 at 120 returns 12.5.
            return autoScaleDimensions.Width == 0 || autoScaleDimensions.Width == 96 ? v : v * autoScaleDimensions.Width / 96;
        }

        public static float AutoScaleHeightF(this Control control, float v, SizeF autoScaleDimensions) {
            return autoScaleDimensions.Height == 0 || autoScaleDimensions.Height == 96 ? v : v * autoScaleDimensions.Height / 96;
        }

        /// <summary>
        /// True when the control and all its parents are visible, its form is not minimized and
        /// some of it lies on a screen.
        /// </summary>
        public static bool IsControlVisibleToUser(this Control control) {
            // A control whose window handle does not exist yet counts as not visible, and no
            // screen coordinates are computed for it.
            if (!control.IsHandleCreated)
                return false;
            // Walks the parent chain to the top, so a hidden container hides everything inside it.
            for (Control c = control; c != null; c = c.Parent) {
                if (!c.Visible)
                    return false;
            }
            Form form = control.FindForm();
            if (form != null && form.WindowState == FormWindowState.Minimized)
                return false;
            // Only the client area is tested, and partial overlap with any one screen is enough.
            Rectangle bounds = control.RectangleToScreen(control.ClientRectangle);
            foreach (Screen screen in Screen.AllScreens) {
                if (screen.Bounds.IntersectsWith(bounds))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the control's form is the active form of the application.
        /// </summary>
        public static bool IsInForegroundWindow(this Control control) {
            Form form = control.FindForm();
            // Form.ActiveForm is null while another application is in front, so this also returns
            // false then.
            return form != null && Form.ActiveForm == form;
        }
    }   
}
