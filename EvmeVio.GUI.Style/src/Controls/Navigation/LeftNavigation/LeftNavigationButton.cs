/*
 * A self-painted navigation button that shows an icon over a text label and marks the selected
 * state with a coloured bar on its right edge. Selection takes two steps: a left click or
 * PerformClick on an unselected button only raises Activating, and the button becomes selected
 * when FinishActivation sets IsSelected. Setting IsSelected to true repaints and raises Activated;
 * setting it to false only repaints. Hover, tracked by the mouse enter and leave handlers,
 * switches the label colour and icon just as selection does.
 */
namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    public class LeftNavigationButton : Control
    {
        private Image _imageDefault;
        private Image _imageSelected;
        private bool _isMouseOver;
        private bool _isSelected;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fixed pixel offsets for the icon and the label inside the button; the label sits at (13,
        /// 35).
        /// </summary>
        protected static readonly Point ImagePosition = new Point(15, 10);
        protected static readonly Point TextPosition = new Point(13, 0x23);

        /// <summary>
        /// Raised each time IsSelected is set to true, including when it was already true.
        /// </summary>
        public event EventHandler Activated;

        /// <summary>
        /// Raised when selection is requested; the button stays unselected until FinishActivation
        /// runs.
        /// </summary>
        public event FinishActivationEventHandler Activating;

        public LeftNavigationButton()
        {
            this.InitializeComponent();
            // User painting with double buffering and repaint on resize, with transparent back
            // colours allowed so the parent background can show through.
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Completes a selection started through Activating.
        /// </summary>
        internal void FinishActivation()
        {
            this.IsSelected = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected virtual void OnActivated()
        {
            if (this.Activated != null)
            {
                this.Activated(this, new EventArgs());
            }
        }

        protected virtual void OnActivating()
        {
            if (this.Activating != null)
            {
                this.Activating(this, new NaviButtonActivatingEventArgs(this));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // A click on an already selected button, or with any button other than the left,
            // requests nothing.
            if ((e.Button == MouseButtons.Left) && !this.IsSelected)
            {
                this.OnActivating();
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // A selected button gets no hover flag, since it already draws in the highlight style.
            if (!this.IsSelected)
            {
                this.IsMouseOver = true;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.IsMouseOver)
            {
                this.IsMouseOver = false;
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The hand cursor only appears over buttons that can still be selected.
            base.Cursor = this.IsSelected ? Cursors.Default : Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Rectangle cs = base.ClientRectangle;
            // The parent's background is drawn first, so the label and icon sit on top of it.
            ButtonRenderer.DrawParentBackground(g, cs, this);
            using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(((this.IsMouseOver || this.IsSelected) ? EvmeVioStyle.EvmeVio_Product : EvmeVioStyle.Gray_50)))
            {
                g.DrawString(this.Text, this.Font, brush, TextPosition);
            }
            g.SmoothingMode = SmoothingMode.None;
            // Selection and hover share the same icon; if no image is set for that state, nothing
            // is drawn.
            Image image = (this.IsSelected || this.IsMouseOver) ? this.ImageSelected : this.ImageDefault;
            if (image != null)
            {
                // The icon is drawn unscaled, at its own pixel size, from ImagePosition.
                g.DrawImage(image, new RectangleF(ImagePosition, new SizeF((float) image.Width, (float) image.Height)), new RectangleF(0f, 0f, (float) image.Width, (float) image.Height), GraphicsUnit.Pixel);
            }
            if (this.IsSelected)
            {
                using (Brush barBrush = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.EvmeVio_Product))
                {
                    // A 10-pixel bar along the right edge: for a 328-pixel-wide button it covers x
                    // 318 to 327.
                    Rectangle rect = new Rectangle((cs.X + cs.Width) - 10, cs.Y, 10, cs.Height);
                    g.FillRectangle(barBrush, rect);
                }
            }
            else
            {
                using (Pen pen = EvmeVioRendererHelper.CreatePenFromColor(EvmeVioStyle.Gray_20))
                {
                    // Unselected buttons instead get a 1-pixel gray line in the rightmost column.
                    g.DrawLine(pen, cs.Right - 1, cs.Top, cs.Right - 1, cs.Bottom);
                }
            }
            // Restores the text and smoothing settings changed above before the base paint runs.
            g.TextRenderingHint = TextRenderingHint.SystemDefault;
            g.SmoothingMode = SmoothingMode.Default;
            base.OnPaint(pe);
        }

        /// <summary>
        /// Starts the same request as a left click, without a mouse event.
        /// </summary>
        public void PerformClick()
        {
            if (!this.IsSelected)
            {
                this.OnActivating();
            }
        }

        public string ActionId { get; set; }

        public Image ImageDefault
        {
            get
            {
                return this._imageDefault;
            }
            set
            {
                this._imageDefault = value;
                this.Invalidate();
            }
        }

        public Image ImageSelected
        {
            get
            {
                return this._imageSelected;
            }
            set
            {
                this._imageSelected = value;
                this.Invalidate();
            }
        }

        public bool IsModalActionButton { get; set; }

        public bool IsMouseOver
        {
            get
            {
                return this._isMouseOver;
            }
            set
            {
                this._isMouseOver = value;
                this.Invalidate();
            }
        }

        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            // The field is updated before Activated is raised, so handlers read the new value;
            // deselecting raises nothing.
            set
            {
                this._isSelected = value;
                this.Invalidate();
                if (this._isSelected)
                {
                    this.OnActivated();
                }
            }
        }
    }
}
