/*
 * Draws a shared animated image centred in the control, with its Text below unless the small mode
 * is set, plus an optional border. OnPaint first fills the background, or when BackColor is
 * Transparent copies the parent's rendered pixels that lie under the control, then calls
 * DrawToGraphics. DrawToGraphics registers OnFrameChanged with ImageAnimator on first use and
 * advances the frame. Each frame change invalidates the control, so frame change and repaint form
 * a loop until Dispose unregisters it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using log4net;
using log4net.Core;

namespace EvmeVio.GUI.Controls.Common
{
    public partial class WaitAnimation : Control
    {
        /// <summary>
        /// The animated image is static and shared by every instance; the first constructor loads
        /// it. EvmeVioStyle caches it for the whole process, so no instance disposes it.
        /// </summary>
        private static Bitmap _animatedImage = null;
        /// <summary>
        /// Static, so the buffer is shared by every instance: each paint disposes whatever buffer
        /// the last painting control left here before creating its own.
        /// </summary>
        private static Bitmap Bmp = null;
        /// <summary>
        /// Per-instance flag that keeps this control registered with ImageAnimator at most once,
        /// and tells Dispose whether there is a registration to remove.
        /// </summary>
        private bool _currentlyAnimating = false;
        private bool _isSmallAnimation;

        public WaitAnimation()
        {
            InitializeComponent();

            // Only the first constructed instance loads the image; later instances reuse the
            // static field.
            if (_animatedImage == null)
                _animatedImage = EvmeVioStyle.WaitingAnimation;

            Text = "Bitte warten ...";

            // All drawing goes through OnPaint into an off-screen buffer, which avoids flicker
            // under the constant frame repaints. ResizeRedraw repaints on every size change so the
            // centring stays correct.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool IsSmallAnimation
        {
            get
            {
                return _isSmallAnimation;
            }
            set
            {
                _isSmallAnimation = value;
            }
        }

        public bool Bordered { get; set; }

        public void AnimateImage()
        {
            if (!_currentlyAnimating)
            {
                ImageAnimator.Animate(_animatedImage, OnFrameChanged);
                _currentlyAnimating = true;
            }
        }

        private void OnFrameChanged(object o, System.EventArgs e)
        {
            try
            {
                // Frame callbacks can still arrive after the control is disposed; they are
                // ignored, and any error is logged rather than thrown.
                if (this.IsDisposed || this.Disposing)
                    return;

                Invalidate();
            }
            catch(Exception ex)
            {
                LogManager.GetLogger(this.GetType()).Error(ex);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.IsDisposed || this.Disposing)
                return;

            DisposeBmp();

            if (this.BackColor == Color.Transparent)
            {
                Bmp = new Bitmap(Width, Height);
                try
                {
                    using (var parentBmp = new Bitmap(Parent.Width, Parent.Height))
                    using (var bmpGraphics = Graphics.FromImage(Bmp))
                    {
                        Parent.DrawToBitmap(parentBmp, new Rectangle(0, 0, parentBmp.Width, parentBmp.Height));
                        // DrawToBitmap includes the parent's non-client area, so clientOrigin
                        // minus outerOrigin is the border and title offset. Example: a borderless
                        // parent with this control at Left 0, Top 60 draws parentBmp at (0, -60),
                        // putting the pixels under the control at (0, 0).
                        var clientOrigin = Parent.PointToScreen(Point.Empty);
                        var outerOrigin = Parent.Parent == null ? Parent.Location : Parent.Parent.PointToScreen(Parent.Location);
                        bmpGraphics.DrawImageUnscaled(parentBmp, outerOrigin.X - clientOrigin.X - Left, outerOrigin.Y - clientOrigin.Y - Top);
                    }
                    e.Graphics.DrawImage(Bmp, 0, 0);
                }
                catch (Exception)
                {
                    // With no Parent, a zero size or any other failure, the control falls back to
                    // a plain background fill.
                    DisposeBmp();
                    e.Graphics.Clear(GUITools.GetColor(EvmeVioColors.Background));
                }
            }
            else
            {
                e.Graphics.Clear(GUITools.GetColor(EvmeVioColors.Background));
            }

            // Drawing errors are swallowed so a paint never throws.
            try
            {
                if (this.IsDisposed || this.Disposing)
                    return;

                DrawToGraphics(e.Graphics);
            }
            catch
            {
            }
        }

        private static void DisposeBmp()
        {
            try
            {
                if (Bmp != null)
                    Bmp.Dispose();
            }
            catch
            {

            }
        }

        public void DrawToGraphics(Graphics graphics)
        {
            AnimateImage();
            // UpdateFrames moves every registered image whose frame time has passed on to its next
            // frame.
            ImageAnimator.UpdateFrames();

            // The small mode scales the image into a centred 20x20 square, so for 670x390 it lands
            // at (325, 185). The large mode draws the image at native size, with the text in a
            // 50-pixel band starting 5 pixels below it.
            if (_isSmallAnimation)
                graphics.DrawImage(_animatedImage, new Rectangle(Width / 2 - 10, Height / 2 - 10, 20, 20),
                                                                new Rectangle(0, 0, _animatedImage.Width, _animatedImage.Height),
                                                                GraphicsUnit.Pixel);
            else
            {
                graphics.DrawImage(_animatedImage, new Point(Width / 2 - _animatedImage.Width / 2, Height / 2 - _animatedImage.Height / 2));
                GUITools.DrawText(graphics,
                                    new Rectangle(0, Height / 2 + _animatedImage.Height / 2 + 5, Width, 50),
                                    ContentAlignment.TopCenter,
                                    Text,
                                    Font,
                                    false,
                                    GUITools.GetColor(EvmeVioColors.DefaultText),
                                    GUITools.GetColor(EvmeVioColors.Background));
            }

            // border?
            if (this.Bordered)
            {
                // The rectangle is one pixel smaller than the control so the right and bottom
                // edges stay visible.
                var rect = new Rectangle(0, 0, Width - 1, Height - 1);
                using (var technologyPen = new Pen(Color.FromArgb(169, 179, 189)))
                    graphics.DrawRectangle(technologyPen, rect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                // Disposal runs on the UI thread, so unregistering the animation and base disposal
                // both happen there.
                Invoke(new MethodInvoker(() => { Dispose(disposing); }));
                return;
            }

            if (_currentlyAnimating && _animatedImage != null)
            {
                // Unregistering stops ImageAnimator from calling OnFrameChanged on this disposed
                // control.
                ImageAnimator.StopAnimate(_animatedImage, OnFrameChanged);
                _currentlyAnimating = false;
            }

            DisposeBmp();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
