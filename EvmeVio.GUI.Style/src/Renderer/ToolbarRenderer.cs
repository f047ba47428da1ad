/*
 * Paints toolbars and their buttons: rectangular buttons scaled for the form's DPI, arrow-shaped
 * buttons pointing left or right, and the toolbar strip with its tiled background and border
 * lines. Both button kinds first fill and outline their shape through a shared helper, then draw
 * the caption and the image. Fill, border and text colors come from the button style together with
 * the hover and selection state. Exceptions raised while painting a rectangular button are logged,
 * and the button is then painted red.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Properties;
using System.Windows.Forms;
using log4net;

namespace EvmeVio.GUI.Style.Renderer
{
    public class ToolbarRenderer
    {
        public void RenderToolBarButton(Graphics graphics, Rectangle bounds, string text, bool mouseOver, bool isSelected, Image image, System.Windows.Forms.Form parentForm, EvmeVioButtonStyle buttonStyle = EvmeVioButtonStyle.Default, ContentAlignment alignment = ContentAlignment.MiddleLeft, float fontSize = 9.25f)
        {
            try
            {
                GraphicsPath path = new GraphicsPath();
                // Without a parent form, a new form set to DPI scaling with the system DPI
                // supplies the dimensions that the AutoScale helpers scale by.
                if (parentForm == null)
                {
                    parentForm = new System.Windows.Forms.Form();
                    parentForm.AutoScaleMode = AutoScaleMode.Dpi;
                    parentForm.AutoScaleDimensions = DPIAwarenessTools.GetDPI(); 
                }
                // The outline is one pixel smaller than the bounds, so the right and bottom
                // strokes fall inside the button, and it is then scaled for the form's DPI.
                path.AddRectangle(ControlExtensions.AutoScaleRectangle(parentForm, new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1), parentForm.AutoScaleDimensions));
                // The basics clear the whole surface, so they must run before the text and image
                // are drawn, or they would erase them.
                RenderButtonBasics(graphics, path, mouseOver, isSelected, buttonStyle);
                if (!string.IsNullOrEmpty(text))
                {
                    using (Font font = new Font(EvmeVioStyle.DefaultText.FontFamily, fontSize, FontStyle.Regular))
                    {
                        // Left padding reserves room for the image: no image gives 10, a 16-pixel
                        // image gives max(26, 40) = 40, and a 48-pixel image gives 58.
                        int imageWidthRelatedPadding = (image == null) ? 10 : Math.Max(image.Width + 10, 40);
                        // The text is measured with a wrap width equal to the bounds minus the
                        // scaled side padding, so a long caption can wrap onto several lines
                        // before it is positioned.
                        RectangleF position = EvmeVioRendererHelper.GetContentPosition(graphics.MeasureString(text, font, bounds.Width - ControlExtensions.AutoScaleWidth(parentForm, 10 + imageWidthRelatedPadding, parentForm.AutoScaleDimensions)), bounds, new Padding(imageWidthRelatedPadding, ControlExtensions.AutoScaleWidth(parentForm, 11, parentForm.AutoScaleDimensions), ControlExtensions.AutoScaleWidth(parentForm, 10, parentForm.AutoScaleDimensions), ControlExtensions.AutoScaleWidth(parentForm, 10, parentForm.AutoScaleDimensions)), alignment);
                        DrawButtonText(graphics, text, mouseOver, isSelected, buttonStyle, font, position);
                    }
                }
                if (image != null)
                {
                    // With a caption, the image takes the text's alignment; with the default
                    // MiddleLeft it lands in the reserved left padding. Without a caption it is
                    // centred.
                    RectangleF imagePosition = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), bounds, new Padding(
                        ControlExtensions.AutoScaleWidth(parentForm, 10, parentForm.AutoScaleDimensions),
                        ControlExtensions.AutoScaleHeight(parentForm, 10, parentForm.AutoScaleDimensions),
                        ControlExtensions.AutoScaleWidth(parentForm, 10, parentForm.AutoScaleDimensions),
                        ControlExtensions.AutoScaleHeight(parentForm, 10, parentForm.AutoScaleDimensions)
                        ), string.IsNullOrEmpty(text) ? ContentAlignment.MiddleCenter : alignment);
                    graphics.DrawImage(image, imagePosition);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged against the renderer's type, and the surface is cleared
                // to red rather than passing the failure on to the paint caller.
                ILog log = LogManager.GetLogger(this.GetType());

                log.Error(ex);
                graphics.Clear(Color.Red);
            }
        }

        /// <summary>
        /// Selected buttons draw their text in the background color over the filled surface.
        /// Otherwise, the Yellow, Cancel and Ok styles keep their own color, and any other style
        /// uses the product color on hover and Gray_50 at rest.
        /// </summary>
        private static void DrawButtonText(Graphics graphics, string text, bool mouseOver, bool isSelected, EvmeVioButtonStyle buttonStyle, Font font, RectangleF position)
        {
            Color color;
            if (!isSelected)
            {
                if (buttonStyle != EvmeVioButtonStyle.YellowButton)
                {
                    switch (buttonStyle)
                    {
                        case EvmeVioButtonStyle.CancelButton:
                            color = EvmeVioStyle.Cancel;
                            break;
                        case EvmeVioButtonStyle.OkButton:
                            color = EvmeVioStyle.Okay;
                            break;
                        default:
                            color = (mouseOver ? EvmeVioStyle.EvmeVio_Product : EvmeVioStyle.Gray_50);
                            break;
                    }
                }
                else
                {
                    color = EvmeVioStyle.Yellow;
                }
            }
            else
            {
                color = EvmeVioStyle.Background;
            }
            using (Brush textBrush = EvmeVioRendererHelper.CreateBrushFromColor(color))
            {
                graphics.DrawString(text, font, textBrush, position);
            }
        }

        private static void RenderButtonBasics(Graphics graphics, GraphicsPath path, bool mouseOver, bool isSelected, EvmeVioButtonStyle buttonStyle)
        {
            // A selected button is filled with its style color, which is the product color for any
            // style other than Yellow, Cancel or Ok, and it returns without a border. An
            // unselected button clears to the background color.
            graphics.Clear(isSelected ? ((buttonStyle != EvmeVioButtonStyle.YellowButton) ? ((buttonStyle != EvmeVioButtonStyle.CancelButton) ? ((buttonStyle != EvmeVioButtonStyle.OkButton) ? EvmeVioStyle.EvmeVio_Product : EvmeVioStyle.Okay) : EvmeVioStyle.Cancel) : EvmeVioStyle.Yellow) : EvmeVioStyle.Background);
            if (isSelected)
            {
                return;
            }
            // A hovered border takes the same style color that a selected fill would use, and a
            // resting border is Gray_20.
            using (Pen borderPen = EvmeVioRendererHelper.CreatePenFromColor(mouseOver ? ((buttonStyle != EvmeVioButtonStyle.YellowButton) ? ((buttonStyle != EvmeVioButtonStyle.CancelButton) ? ((buttonStyle != EvmeVioButtonStyle.OkButton) ? EvmeVioStyle.EvmeVio_Product : EvmeVioStyle.Okay) : EvmeVioStyle.Cancel) : EvmeVioStyle.Yellow) : EvmeVioStyle.Gray_20))
            {
                graphics.DrawPath(borderPen, path);
            }
        }

        public void RenderToolbar(Graphics graphics, Rectangle bounds, bool drawBottomLine, bool drawBackground = true)
        {
            if (drawBackground)
            {
                Bitmap image = Properties.Resources.background_toolbar;
                // Tiles start at bounds.X and step by the image width until they pass the right
                // edge, so the last tile may overhang; a width of 250 with 100-pixel tiles draws
                // tiles at 0, 100 and 200, always at y 0.
                for (int i = bounds.X; i < bounds.X + bounds.Width; i += image.Width)
                {
                    graphics.DrawImage(image, i, 0);
                }
            }
            using (Pen borderPen = EvmeVioRendererHelper.CreatePenFromColor(EvmeVioStyle.Gray_20))
            {
                graphics.DrawLine(borderPen, bounds.X, bounds.Y, bounds.X + bounds.Width, bounds.Y);
                if (drawBottomLine)
                {
                    graphics.DrawLine(borderPen, bounds.X, bounds.Y + bounds.Height - 1, bounds.X + bounds.Width, bounds.Y + bounds.Height - 1);
                }
            }
        }

        /// <summary>
        /// Builds and paints an arrow-shaped button and returns its outline path; any direction
        /// other than Left or Right draws nothing and returns null.
        /// </summary>
        internal GraphicsPath RenderArrowButton(Graphics graphics, Rectangle bounds, string text, bool over, bool selected, Image image, EvmeVioButtonStyle buttonStyle, ArrowDirection direction)
        {
            switch (direction)
            {
                case ArrowDirection.Left:
                case ArrowDirection.Right:
                    {
                        GraphicsPath path = new GraphicsPath();
                        switch (direction)
                        {
                            case ArrowDirection.Left:
                                // For bounds 0,0,80,24 the path runs (10,0), (79,0), (79,23) and
                                // (10,23), then to the tip at (0,12) and back, giving a 10-pixel
                                // point on the left.
                                path.AddLine(bounds.X + 10, bounds.Y, bounds.Width - 1, bounds.Y);
                                path.AddLine(bounds.Width - 1, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                                path.AddLine(bounds.Width - 1, bounds.Height - 1, bounds.X + 10, bounds.Height - 1);
                                path.AddLine(bounds.X + 10, bounds.Height - 1, bounds.X, bounds.Height / 2);
                                path.AddLine(bounds.X, bounds.Height / 2, bounds.X + 10, bounds.Y);
                                break;
                            case ArrowDirection.Right:
                                // The right arrow mirrors this: for bounds 0,0,80,24 the flat body
                                // ends at x 69 and the tip is at (79,12).
                                path.AddLine(bounds.X, bounds.Y, bounds.Width - 11, bounds.Y);
                                path.AddLine(bounds.Width - 11, bounds.Y, bounds.Width - 1, bounds.Height / 2);
                                path.AddLine(bounds.Width - 1, bounds.Height / 2, bounds.Width - 11, bounds.Height - 1);
                                path.AddLine(bounds.Width - 11, bounds.Height - 1, bounds.X, bounds.Height - 1);
                                path.AddLine(bounds.X, bounds.Height - 1, bounds.X, bounds.Y);
                                break;
                        }
                        // Anti-aliasing is on only while the slanted outline is filled and
                        // stroked, and it is reset to Default before the text and image are drawn.
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        RenderButtonBasics(graphics, path, over, selected, buttonStyle);
                        graphics.SmoothingMode = SmoothingMode.Default;
                        if (!string.IsNullOrEmpty(text))
                        {
                            using (Font font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9f, FontStyle.Regular))
                            {
                                // The tip side reserves space for the image, because the image
                                // sits toward the tip; a 16-pixel image gives max(26, 30) = 30,
                                // while the other side keeps 10.
                                int leftPadding = (direction == ArrowDirection.Left) ? ((image == null) ? 10 : Math.Max(image.Width + 10, 30)) : 10;
                                int rightPadding = (direction == ArrowDirection.Right) ? ((image == null) ? 10 : Math.Max(image.Width + 10, 30)) : 10;
                                // The text aligns away from the tip, MiddleLeft for a Right arrow
                                // and MiddleRight for a Left arrow, with a fixed top padding of 11
                                // and bottom padding of 10.
                                RectangleF position = EvmeVioRendererHelper.GetContentPosition(graphics.MeasureString(text, font, bounds.Width - rightPadding - leftPadding), bounds, new Padding(leftPadding, 11, rightPadding, 10), (direction == ArrowDirection.Right) ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight);
                                DrawButtonText(graphics, text, over, selected, buttonStyle, font, position);
                            }
                        }
                        if (image != null)
                        {
                            // With a caption the image sits toward the tip, inside a uniform
                            // 10-pixel padding; without one it is centred.
                            RectangleF imagePosition = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), bounds, new Padding(10), (!string.IsNullOrEmpty(text)) ? ((direction == ArrowDirection.Right) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft) : ContentAlignment.MiddleCenter);
                            graphics.DrawImage(image, imagePosition);
                        }
                        return path;
                    }
            }
            return null;
        }
    }
}
