/*
 * Draws a selectable tile: a framed box with a centered background picture, a picture area, and a
 * text bar of TextHeight pixels along the bottom edged by two product-colored stripes. Clicking
 * toggles Selected, which repaints and raises SelectionChanged. Mouse entry and focus entry both
 * set a hover flag that switches the text bar to Gray_10. When AllowDrag is set, a left press
 * records a small rectangle around the cursor, and leaving it with the button held starts a move
 * drag of DataObject. The picture shows the selection icon, else Image, else NoImageIcon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style.Controls
{
    public class EvmeVioTile : Control
    {
        private IContainer components;

        private bool _infoButtonOver;
        private bool _over;
        private bool _selected;

        /// <summary>
        /// Rectangle.Empty means no drag is pending. A left press sets it, and it is cleared when a
        /// drag starts or another button is pressed.
        /// </summary>
        private Rectangle _dragBounds = Rectangle.Empty;
        /// <summary>
        /// The system drag threshold, so a drag begins only after the pointer moves farther than
        /// the usual distance from the press point.
        /// </summary>
        private Size _dragSize = SystemInformation.DragSize;

        public EvmeVioTile()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Each side is limited to 80 to 200 pixels, while OnPaint always lays out the picture
            // at 110 by 110, centered above the text bar.
            MinimumSize = new Size(80, 80);
            MaximumSize = new Size(200, 200);

            TextHeight = 60;
            TextBackColor = Color.Transparent;
        }

        public bool AllowDrag { get; set; }
        public Color TextBackColor { get; set; }
        public int TextHeight { get; set; }
        public object DataObject { get; set; }
        public Image Image { get; set; }
        public Image NoImageIcon { get; set; }

        /// <summary>
        /// SelectionChanged is raised on every assignment, even when the value is unchanged.
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                Invalidate();
                SelectionChanged?.Invoke(this, new EventArgs());
            }
        }
 
        /// <summary>
        /// The hover flag, set by both mouse and focus entry. OnPaint reads the _over field
        /// directly.
        /// </summary>
        private bool MouseOver
        {
            get { return _over; }
            set
            {
                _over = value;

                Invalidate();
            }
        }

        public event EventHandler SelectionChanged;
        


        protected override void OnClick(EventArgs e)
        {
            // Toggles rather than sets, so a second click deselects the tile.
            Selected = !Selected;

            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            MouseOver = true;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseOver = false;

            base.OnMouseLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            MouseOver = true;

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            MouseOver = false;

            base.OnLeave(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!AllowDrag)
                return;

            if (e.Button == MouseButtons.Left)
            {
                // Centers a threshold rectangle on the press point. For example, a 4 by 4 drag
                // size with a press at (50, 30) spans (48, 28) to (52, 32).
                _dragBounds = new Rectangle(new Point(
                                                e.X - (_dragSize.Width / 2),
                                                e.Y - (_dragSize.Height / 2)),
                                            _dragSize);
            }
            else
                _dragBounds = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // DoDragDrop blocks until the drop completes, and clearing the rectangle afterwards
            // means one press starts at most one drag.
            if ((e.Button == MouseButtons.Left) && (_dragBounds != Rectangle.Empty) && (!_dragBounds.Contains(e.X, e.Y)))
            {
                DoDragDrop(DataObject, DragDropEffects.Move);
                _dragBounds = Rectangle.Empty;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(BackColor);
            // boxrect is one pixel smaller so the frame's right and bottom lines stay inside the
            // control. bartext is the bottom TextHeight pixels, inset one pixel per side. For
            // example, a 120 by 120 tile with TextHeight 60 gives a bartext of (1, 60, 118, 60).
            var boxrect = new Rectangle(0, 0, Width - 1, Height - 1);
            var bartext = new Rectangle(1, Height - TextHeight, Width - 2, TextHeight);

            Bitmap raster = Properties.Resources.background_box;
            pe.Graphics.DrawImage(raster, (Width / 2f - raster.Width / 2f) + 1,0);

            using (Pen pen = EvmeVioRendererHelper.CreatePenFromColor(EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull)))
            {
                pe.Graphics.DrawRectangle(pen, boxrect);
            }
            using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Background))
            {
                pe.Graphics.FillRectangle(brush, bartext);
            }
            // This second fill picks Gray_10 while hovering, then TextBackColor, treating
            // Transparent as unset and using the background color instead.
            using (
                Brush brush =
                    EvmeVioRendererHelper.CreateBrushFromColor(_over
                                                                     ? EvmeVioStyle.Gray_10
                                                                     : (TextBackColor == Color.Transparent)? EvmeVioStyle.Background : TextBackColor))
            {
                pe.Graphics.FillRectangle(brush, bartext);
            }
            using (
                Brush brush =
                    EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull)))
            {
                // Five-pixel product-colored stripes along the top and bottom of the text bar.
                pe.Graphics.FillRectangle(brush, bartext.Left, bartext.Top, bartext.Width, 5);
                pe.Graphics.FillRectangle(brush, bartext.Left, bartext.Bottom - 5, bartext.Width, 5);
            }
            using (var font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9, FontStyle.Regular))
            {
                using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Gray_90))
                {
                    using (var format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        // The text is measured wrapped to the bar width, then centered in the bar
                        // with 6 pixels of padding on every side.
                        RectangleF position =
                            EvmeVioRendererHelper.GetContentPosition(
                                pe.Graphics.MeasureString(Text, font, bartext.Width, format), bartext,
                                new Padding(6), ContentAlignment.MiddleCenter);
                        pe.Graphics.DrawString(Text, font, brush, position, format);
                    }
                }
            }

            // The picture area is the frame minus the text bar's height.
            RectangleF imgposition =
                EvmeVioRendererHelper.GetContentPosition(new SizeF(110, 110),
                                                           new Rectangle(boxrect.Left, boxrect.Top, boxrect.Width,
                                                                         boxrect.Height - bartext.Height),
                                                           new Padding(0), ContentAlignment.MiddleCenter);
            DrawImage(pe.Graphics, imgposition);

            base.OnPaint(pe);
        }

        /// <summary>
        /// Selection takes precedence: a selected tile shows the white selection icon on the
        /// product color instead of its picture. Without an Image, NoImageIcon is drawn on the
        /// background color with Gray_10.
        /// </summary>
        protected void DrawImage(Graphics g, RectangleF imgposition)
        {
            if (Selected)
            {
                EvmeVioRenderer.RenderRoundedIcon(g, imgposition, Properties.Resources.icon_tile_selected_white,
                                                    EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull), Color.Transparent);
            }
            else if (Image != null)
            {
                EvmeVioRenderer.RenderRoundedImage(g, imgposition, EvmeVioStyle.Background, Image);
            }
            else
            {
                EvmeVioRenderer.RenderRoundedIcon(g, imgposition, NoImageIcon, EvmeVioStyle.Background, EvmeVioStyle.Gray_10);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
