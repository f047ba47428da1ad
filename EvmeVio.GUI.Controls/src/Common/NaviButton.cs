using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// Represents a NaviButton.
    /// </summary>
    public class NaviButton : Button
    {
        #region Init

        #region fields

        private Color _fillColorOver = Color.Gray;
        private Color _borderColorOver = Color.DarkGray;
        private Color _fillColorActive = Color.Red;
        private Color _borderColorActive = Color.DarkRed;

        private Color _descriptionColor = Color.Gray;
        private string _description = "";
        private Image _selectedImage;
        private Font _descriptionFont = new Font("MS Sans Serif", 8);

        private bool _over;
        private bool _active;
        private IContainer components;
        #endregion

        #region events

        /// <summary>
        /// Is thrown, when the active state has changed.
        /// </summary>
        public event EventHandler ActivationChanged;

        #endregion

        #region properties
        
        /// <summary>
        /// Gets or sets the font for the description.
        /// </summary>
        public Font DescriptionFont
        {
            get { return _descriptionFont; }
            set
            {
                _descriptionFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the active state of the <see cref="NaviButton"/>.
        /// </summary>
        public bool IsActive
        {
            get { return _active; }
            set
            {
                // The setter always repaints and raises ActivationChanged, even when the value is
                // unchanged. SetActive changes the state without either.
                _active = value;
                Invalidate();
                OnActivationChanged();
            }
        }

        /// <summary>
        /// Gets or sets the id of the action which will be executed when this NaviButton is clicked.
        /// </summary>
        public string ActionId { get; set; }

        /// <summary>
        /// Gets or sets the description of the <see cref="NaviButton"/>.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the fill color of the <see cref="NaviButton"/> if the mouse is over the <see cref="NaviButton"/>.
        /// </summary>
        public Color FillColorOver
        {
            get { return _fillColorOver; }
            set
            {
                _fillColorOver = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the border color of the <see cref="NaviButton"/> if the mouse is over the <see cref="NaviButton"/>.
        /// </summary>
        public Color BorderColorOver
        {
            get { return _borderColorOver; }
            set
            {
                _borderColorOver = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the fill color of the <see cref="NaviButton"/> if the <see cref="NaviButton"/> is active.
        /// </summary>
        public Color FillColorActive
        {
            get { return _fillColorActive; }
            set
            {
                _fillColorActive = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the border color of the <see cref="NaviButton"/> if the <see cref="NaviButton"/> is active.
        /// </summary>
        public Color BorderColorActive
        {
            get { return _borderColorActive; }
            set
            {
                _borderColorActive = value;
                Invalidate();
            }
        }
        
        /// <summary>
        /// Gets or sets the color for the description.
        /// </summary>
        public Color DescriptionColor
        {
            get { return _descriptionColor; }
            set
            {
                _descriptionColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the image of this NaviButton when it is active.
        /// </summary>
        public Image SelectedImage
        {
            get { return _selectedImage; }
            set
            {
                _selectedImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the cursor of this control.
        /// </summary>
        public override Cursor Cursor
        {
            // The hand should only be displays if this control is not active.
            get { return _active ? Cursors.Default : Cursors.Hand; }
            // The getter above derives the cursor from the active state, so the value stored here
            // does not decide which cursor is shown.
            set
            {
                base.Cursor = value;
            }
        }
        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="NaviButton"/>.
        /// </summary>
        public NaviButton()
        {
            InitializeComponent();
        }

        #endregion
        
        #region implements Button
        /// <summary>
        /// Overrides OnMouseEnter from <see cref="Control"/>.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // Hover only starts on an inactive button, so an active button keeps its active look
            // when the mouse enters it.
            if (!_active)
            {
                _over = true;
                Invalidate();
            }

            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Overrides OnMouseLeave from <see cref="Control"/>.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving clears the hover flag in any state. It repaints only when the flag was
            // actually set.
            if (_over)
            {
                _over = false;
                Invalidate();
            }

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Overrides OnMouseClick from <see cref="Control"/>.
        /// </summary>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only a left click on an inactive button activates it. Clicking an active button
            // raises no ActivationChanged, and nothing here deactivates a button, so the owner
            // must set IsActive to false on the others.
            if (e.Button == MouseButtons.Left && !IsActive)
            {
                IsActive = true;
            }

            base.OnMouseClick(e);
        }

        /// <summary>
        /// Overrides OnPaint from <see cref="Control"/> in order to draw the button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The frame is built in an off-screen bitmap that takes its resolution from the target
            // Graphics. It is copied to the screen in one step below, which avoids flicker.
            var newBitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height, pevent.Graphics);

            var newGraphics = Graphics.FromImage(newBitmap);
            newGraphics.SmoothingMode = SmoothingMode.HighQuality;
            newGraphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            newGraphics.Clear(BackColor);

            // Width - 1 and Height - 1 keep borders drawn on the right and bottom edges inside the
            // bitmap.
            var clipping = new Rectangle(0, 0, Width - 1, Height - 1);

            // Active takes precedence over hover. A disabled button gets neither background.
            if (_active && Enabled)
            {

                GUITools.DrawActiveBackgroundCIStyle(newGraphics, clipping, false);

            }

            else if (_over && Enabled)
            {
                GUITools.DrawOverBackgroundCIStyle(newGraphics, clipping, false);
            }
            // Drawing order matters: background, then text, description and image, and the
            // disabled veil last so that it dims all of them.
            DrawText(newGraphics, clipping);
            DrawDescription(newGraphics, clipping);

            DrawImage(newGraphics, clipping);
            if (!Enabled)
            {
                // Alpha 120 of 255 lays about 47% of BackColor over the finished content.
                const int alpha = 120;
                newGraphics.FillRectangle(new SolidBrush(Color.FromArgb(alpha, BackColor)), clipping);
            }

            // Only the idle state draws a bottom line. It fades from Background at both ends to
            // GrayLightLight in the middle. For a clipping width of 199, p3.X is 99.
            if (!(_over || _active))
            {

                Point p1 = new Point(clipping.X, clipping.Y + clipping.Height - 1);
                Point p2 = new Point(clipping.X + clipping.Width, clipping.Y + clipping.Height - 1);
                Point p3 = new Point(clipping.X + clipping.Width / 2, clipping.Y + clipping.Height - 1);

                Brush myBrushLeft = new LinearGradientBrush(p1, p3, GUITools.GetColor(EvmeVioColors.Background), GUITools.GetColor(EvmeVioColors.GrayLightLight));
                Brush myBrushRight = new LinearGradientBrush(p3, p2, GUITools.GetColor(EvmeVioColors.GrayLightLight), GUITools.GetColor(EvmeVioColors.Background));
                newGraphics.DrawLine(new Pen(myBrushLeft), p1, p3);
                newGraphics.DrawLine(new Pen(myBrushRight), p3, p2);
                myBrushLeft.Dispose();
                myBrushRight.Dispose();
            }

            // The whole frame is copied in a single call. OnPaintBackground is suppressed, so this
            // copy is the only thing that covers the control.
            pevent.Graphics.DrawImage(newBitmap, 0, 0);
            newGraphics.Dispose();
            newBitmap.Dispose();
        }

        /// <summary>
        /// Sets the "over" state without repainting.
        /// </summary>
        public void SetOver(bool over)
        {
            // The caller must invalidate for the change to become visible.
            _over = over;
        }

        /// <summary>
        /// Sets the active state without repainting or raising an event.
        /// </summary>
        public void SetActive(bool active)
        {
            _active = active;
        }

        /// <summary>
        /// Overrides OnPaintBackground from <see cref="Control"/> in order not to show a focus around the button.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Do not paint to suppress the focus
        }
        #endregion

        #region public

        /// <summary>
        /// Draws this button to the given Graphics object.
        /// </summary>
        /// <param name="g">The Graphics object to paint the this button.</param>
        /// <param name="x">The left coordinate of this button.</param>
        /// <param name="y">The top coordinate of this button.</param>
        public void DrawTo(Graphics g, int x, int y)
        {
            // DrawTo paints straight into the caller's Graphics at the given offset. It has no
            // buffer, no background clear and no idle bottom line. It leaves the caller's
            // SmoothingMode and TextRenderingHint changed.
            Rectangle clipping = new Rectangle(x, y, Width - 1, Height - 1);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            if (_active && Enabled)
            {
                GUITools.DrawActiveBackgroundCIStyle(g, clipping, false);
            }
                
            else if (_over && Enabled)
            {
                GUITools.DrawOverBackgroundCIStyle(g, clipping, false);
            }

            DrawText(g, clipping);
            DrawDescription(g, clipping);
            DrawImage(g, clipping);
            if (!Enabled)
            {
                const int alpha = 120;
                g.FillRectangle(new SolidBrush(Color.FromArgb(alpha, BackColor)), clipping);
            }
        }

        #endregion

        #region private

        private void DrawDescription(Graphics g, Rectangle clip)
        {
            // The description starts 5 px below one line of the main font and shares the text's
            // left offset. Example: an image 32 px wide gives xStart 40; with a clip width of 199
            // the description is 199 - 8 - 40 = 151 px wide.
            int yStart = Font.Height + 5;
            int xStart = Image != null ? Image.Width + 8 : 5;
            var rect = new Rectangle(clip.X + xStart, clip.Y + yStart, clip.Width - 8 - xStart, clip.Height - yStart);
            GUITools.DrawText(g, rect, ContentAlignment.TopLeft, _description, _descriptionFont, _active, DescriptionColor, BackColor);
        }

        private void DrawText(Graphics graphics, Rectangle clip)
        {
            // This offset comes from Image, not SelectedImage, so both images should have the same
            // width to keep the text beside the icon.
            int offset = Image != null ? Image.Width + 8 : 5;

            // The main text row is fixed at 20 px high, 4 px from the top, with an 8 px right
            // margin.
            var rect = new Rectangle(clip.X + offset, clip.Y + 4, clip.Width - offset - 8, 20);
            GUITools.DrawText(graphics, rect, ContentAlignment.TopLeft, Text, Font, _active, ForeColor, BackColor);
        }

        private void DrawImage(Graphics g, Rectangle clip)
        {
            // An active button prefers SelectedImage and falls back to Image when none is set.
            Image img = _active ? SelectedImage : Image;
            if (img == null)
            {
                img = Image;
            }

            if (img != null)
            {
                // The image is centred vertically, 4 px from the left. Example: clip height 49 and
                // image height 32 give y = 24 - 16 = 8.
                var rect = new Rectangle(clip.X + 4, clip.Y + clip.Height / 2 - img.Height / 2, img.Width, img.Height);
                g.DrawImage(img, rect, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            }
            }

        /// <summary>
        /// Called when the active state has changed.
        /// </summary>
        protected virtual void OnActivationChanged()
        {
            // Raised with empty EventArgs, so handlers must read IsActive from the sender.
            if (ActivationChanged != null)
            {
                ActivationChanged(this, new EventArgs());
            }
        }
        #endregion

        #region IDisposable Members        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
