/*
 * Draws one selectable 200x200 tile for ImageSelector: the image in a rounded frame on a
 * background that uses the product color when selected and gray otherwise. The framed picture is
 * prerendered into a cached bitmap whenever the image or the selection changes, and OnPaint only
 * copies it. Clicking or focusing the tile selects it. Deselection comes only from outside,
 * through Selected.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.Application.Interfaces.FaceDetect
{
    public partial class ImageSelectorItem : Control
    {
        #region Private fields

        /// <summary>
        /// Owned by the tile, since Dispose disposes it; callers must copy an image they need
        /// afterwards.
        /// </summary>
        private Image _originalImage;
        private Image _roundedImage;
        private bool _mouseOver;
        private bool _selected;

        #endregion

        #region Events

        public event EventHandler SelectionChanged;

        #endregion

        public ImageSelectorItem()
        {
            InitializeComponent();
        }


        #region Properties

        public bool Selected
        {
            get { return _selected; }
            // Every assignment rebuilds the cached bitmap, repaints and raises SelectionChanged,
            // even when the value does not change.
            set
            {
                _selected = value;
                CreateRoundedImage();
                Invalidate();

                if (SelectionChanged != null)
                {
                    SelectionChanged(this, EventArgs.Empty);
                }
            }
        }

        public Image Image
        {
            get { return _originalImage; }
            // Rebuilds the cached bitmap but does not invalidate, so the new picture shows on the
            // next paint.
            set
            {
                _originalImage = value;
                CreateRoundedImage();
            }
        }

        #endregion

        #region Control overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && _roundedImage != null)
            {
                _roundedImage.Dispose();
                _roundedImage = null;
            }

            if (disposing && _originalImage != null)
            {
                _originalImage.Dispose();
                _originalImage = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private helpers

        private void CreateRoundedImage()
        {
            if (_roundedImage != null)
            {
                _roundedImage.Dispose();
                _roundedImage = null;
            }

            // The cache is always 200x200, whatever the control size. The image is drawn 10 pixels
            // inside it, in a 180x180 area, so the background color forms the selection frame.
            _roundedImage = new Bitmap(200, 200);
            using (var g = Graphics.FromImage(_roundedImage))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Selected ? EvmeVioStyle.GetProductColor(ColorGraduations.Percent100) : EvmeVioStyle.Gray_10);

                if (_originalImage != null)
                {
                    EvmeVioRenderer.RenderRoundedImage(g, new RectangleF(10, 10, 180, 180), Selected ? EvmeVioStyle.GetProductColor(ColorGraduations.Percent100) : EvmeVioStyle.Gray_10, _originalImage);
                }
            }
        }

        #endregion

        #region Event handlers

        protected override void OnMouseEnter(EventArgs e)
        {
            _mouseOver = true;
            Cursor = Cursors.Hand;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Cursor = Cursors.Default;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// A click only ever selects, so clicking a selected tile leaves it selected.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!Selected)
            {
                Selected = true;
            }
        }

        /// <summary>
        /// Gaining focus, for example by tabbing, selects the tile the same way a click does.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (!Selected)
            {
                Selected = true;
            }

            base.OnEnter(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Clears with the same color as the cache background, so any area outside the 200x200
            // bitmap matches it.
            pe.Graphics.Clear(Selected ? EvmeVioStyle.GetProductColor(ColorGraduations.Percent100) : EvmeVioStyle.Gray_10);

            if (_roundedImage != null)
            {
                pe.Graphics.DrawImage(_roundedImage, 0, 0);
            }
        }

        #endregion
    }
}
