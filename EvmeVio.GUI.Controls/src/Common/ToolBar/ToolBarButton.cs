/*
 * Draws a toolbar button on top of EvmeVioButton. The instance override collects the control's
 * current state and passes it to the public static DrawToolBarButton, which can also paint the
 * same look into any Graphics and rectangle. Painting runs in a fixed order: background and
 * borders first, then a focus inner border for flat buttons, then either text alone or an image
 * with text. ButtonStyle decides whether a face is painted at all, and ButtonFunction picks arrow
 * shapes, Ok/Cancel brushes and text color. The layout helpers hand a Padding from one to the next
 * so that text is placed in the space the image leaves free.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Common.ToolBar
{
    /// <summary>
    /// ButtonStyle and ButtonFunction are plain auto-properties read in DrawCustomContent, so
    /// setting them does not trigger a repaint by itself; the new look appears on the next paint of
    /// the base button.
    /// </summary>
    public class ToolBarButton : EvmeVioButton
    {
        /// <summary>
        /// Centers horizontally only. In RenderText the vertical placement comes from the rectangle
        /// that GUITools.GetContentPosition computes, so line alignment keeps its default.
        /// </summary>
        private static readonly StringFormat CenterFormat = new StringFormat
                                                                {
                                                                    Alignment = StringAlignment.Center
                                                                };

        /// <summary>
        /// Used when text sits above the image: the text is pinned to the top of the combined
        /// text-and-image block and centered across its width.
        /// </summary>
        private static readonly StringFormat CenterTopFormat = new StringFormat
                                                                   {
                                                                       Alignment = StringAlignment.Center,
                                                                       LineAlignment = StringAlignment.Near
                                                                   };

        /// <summary>
        /// Used when the image sits above the text: the text is pinned to the bottom edge of the
        /// combined block.
        /// </summary>
        private static readonly StringFormat CenterBottomFormat = new StringFormat
                                                                      {
                                                                          Alignment = StringAlignment.Center,
                                                                          LineAlignment = StringAlignment.Far
                                                                      };

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose(bool) when disposing is
        /// true.
        /// </summary>
        private IContainer components;

        public string Action { get; set; }

        public ToolBarButtonStyle ButtonStyle { get; set; }

        public ToolBarButtonFunction ButtonFunction { get; set; }

        #region Object

        public ToolBarButton()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Paints the whole control area from the origin. MouseOverImage replaces Image only while
        /// the mouse is over the button and a hover image is set; otherwise Image is used, and a
        /// null image selects the text-only layout.
        /// </summary>
        protected override void DrawCustomContent(Graphics g)
        {
            // draw button
            DrawToolBarButton(g,
                              new Rectangle(0, 0, Width, Height),
                              Rounded,
                              ButtonStyle,
                              ButtonFunction,
                              CurrentState,
                              Text,
                              Font,
                              IsMouseOver && MouseOverImage != null ? MouseOverImage : Image,
                              TextImageRelation,
                              ContainsFocus,
                              Enabled);
        }

        #region DrawToolBarButton

        /// <summary>
        /// The optional enabled flag only changes the text color; the background reacts to state
        /// instead, where Inactive adds a washed-out overlay.
        /// </summary>
        public static void DrawToolBarButton(Graphics g, Rectangle bounds, bool rounded,
            ToolBarButtonStyle style,
            ToolBarButtonFunction function,
            ButtonState state,
            string text, Font font, Image img, TextImageRelation relation,
            bool isFocused, bool enabled = true)
        {
            // draw border
            bounds = DrawToolBarButtonBackground(bounds,
                                                 rounded,
                                                 function == ToolBarButtonFunction.ArrowLeft,
                                                 function == ToolBarButtonFunction.ArrowRight,
                                                 function == ToolBarButtonFunction.Ok,
                                                 function == ToolBarButtonFunction.Cancel,
                                                 g,
                                                 state,
                                                 style == ToolBarButtonStyle.Flat);

            // The background helper returns the rectangle it was given, so the content below is
            // laid out over the same full bounds as the background.
            Font usedFont = font;
            // Ok and Cancel text always uses the Background palette color to contrast with their
            // own fill, whether enabled or not; other functions use DefaultText when enabled and
            // LightText when disabled.
            Color textColor = GUITools.GetColor(function == ToolBarButtonFunction.Ok ||
                                                function == ToolBarButtonFunction.Cancel
                                                    ? EvmeVioColors.Background
                                                    : enabled
                                                          ? EvmeVioColors.DefaultText
                                                          : EvmeVioColors.LightText);

            // draw inner border of a focused flat button
            if (style == ToolBarButtonStyle.Flat && isFocused && state == ButtonState.Normal)
            {
                // Only flat buttons get this marker, because they paint no face in Normal state.
                // Radius 7 matches the rounded outline of the background, and the border is drawn
                // in its active colors without a white fill.
                DrawInnerBackground(bounds, rounded ? 7 : 0, g, true, false);
            }

            // Keeps content away from the arrow tip: ArrowLeft gives Padding(10, 0, 0, 0),
            // ArrowRight gives Padding(0, 0, 10, 0), and every other function gives no padding.
            Padding arrowCompensation = new Padding(function == ToolBarButtonFunction.ArrowLeft
                                                        ? 10
                                                        : 0,
                                                    0,
                                                    function == ToolBarButtonFunction.ArrowRight
                                                        ? 10
                                                        : 0,
                                                    0);

            // Both branches drop one pixel from the height to match the outer rectangle used for
            // the background; without an image the text is centered in the padded area.
            if (img == null)
                RenderText(g,
                           new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height - 1),
                           arrowCompensation,
                           text,
                           usedFont,
                           textColor,
                           ContentAlignment.MiddleCenter);

            else
                RenderImageText(g,
                                new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height - 1),
                                arrowCompensation,
                                img,
                                text,
                                usedFont,
                                textColor,
                                relation);
        }

        /// <summary>
        /// Measures the text wrapped to the width left after horizontal padding, for example 100 -
        /// (10 + 0) = 90 pixels for a 100-wide ArrowLeft button, then lets GUITools place that size
        /// inside the padded bounds according to textAlign.
        /// </summary>
        private static void RenderText(Graphics g, Rectangle bounds,
            Padding padding, string text, Font font, Color color, ContentAlignment textAlign)
        {
            RectangleF textRect = GUITools.GetContentPosition(g.MeasureString(text, font, bounds.Width - padding.Horizontal),
                                                              bounds,
                                                              padding,
                                                              textAlign);

            // draw text
            using (Brush textBrush = new SolidBrush(color))
            {
                // CenterFormat centers each wrapped line within the placed rectangle.
                g.DrawString(text, font, textBrush, textRect, CenterFormat);
            }
        }

        /// <summary>
        /// Paints fill and borders and hands back buttonRect unchanged. Transparent buttons skip
        /// fill and borders unless pushed, while the inactive overlay is applied in either case.
        /// </summary>
        private static Rectangle DrawToolBarButtonBackground(Rectangle buttonRect, bool rounded,
            bool arrowLeft, bool arrowRight, bool okButton, bool cancelButton,
            Graphics g, ButtonState state, bool transparentButton)
        {
            #region Basic rect calculation

            // One pixel is dropped from the bottom so the inner border, shifted down by one pixel,
            // still ends at the bottom of the button rectangle.
            Rectangle outerRect = new Rectangle(buttonRect.X,
                                                buttonRect.Y,
                                                buttonRect.Width,
                                                buttonRect.Height - 1);

            // Paths are built one pixel narrower and shorter than their rectangles so the pen
            // stroke on the right and bottom edges stays inside; the radius and both arrow flags
            // go to GUITools.CreateRectanglePath.
            GraphicsPath outerPath = GUITools.CreateRectanglePath(new Rectangle(outerRect.X,
                            outerRect.Y,
                            outerRect.Width - 1,
                            outerRect.Height - 1),
                            rounded
                                ? 7
                                : 0, arrowLeft,
                            arrowRight);

            // Same size as the outer rectangle but one pixel lower; because its light border is
            // drawn before the dark outer border, a light line remains just under the dark top
            // edge.
            Rectangle innerRect = new Rectangle(outerRect.X,
                                                outerRect.Y + 1,
                                                outerRect.Width,
                                                outerRect.Height);

            GraphicsPath innerPath = GUITools.CreateRectanglePath(new Rectangle(innerRect.X,
                            innerRect.Y,
                            innerRect.Width - 1,
                            innerRect.Height - 1),
                            rounded
                                ? 7
                                : 0, arrowLeft,
                            arrowRight);

            #endregion

            // Flat buttons paint their face only while pushed; Bump buttons paint it in every
            // state.
            if (!transparentButton || state == ButtonState.Pushed)
            {
                // fill original rect with graph
                using (Brush backBrush = okButton
                                             ? GUITools.CreateOkayBrush(outerRect)
                                             : cancelButton
                                                   ? GUITools.CreateCancelBrush(outerRect)
                                                   : GUITools.CreateDarkSilverBrush(outerRect))
                {
                    // Clipping to the outer rectangle keeps the filled path inside it.
                    g.SetClip(outerRect);
                    g.FillPath(backBrush, outerPath);
                }

                // The clip is reset before the borders so they and any later drawing are not cut.
                g.ResetClip();

                // Ok and Cancel borders use alpha 140 so part of their own fill shows through; all
                // other buttons use fully opaque 255.
                using (
                    LinearGradientBrush borderBrush = new LinearGradientBrush(innerRect,
                        Color.FromArgb((okButton || cancelButton)
                                           ? 140
                                           : 255,
                                       GUITools.GetColor(EvmeVioColors.GrayLight)),
                        Color.FromArgb((okButton || cancelButton)
                                           ? 140
                                           : 255,
                                       GUITools.GetColor(EvmeVioColors.GrayLightLight)),
                        LinearGradientMode.Vertical))
                {
                    using (Pen borderPen = new Pen(borderBrush))
                    {
                        g.DrawPath(borderPen, innerPath);
                    }
                }

                // The dark outer border is drawn after the inner one so it stays on top wherever
                // the two overlap.
                using (
                    LinearGradientBrush borderBrush = new LinearGradientBrush(outerRect,
                        GUITools.GetColor(EvmeVioColors.GrayDarkDark),
                        GUITools.GetColor(EvmeVioColors.GrayDark),
                        LinearGradientMode.Vertical))
                {
                    using (Pen borderPen = new Pen(borderBrush))
                    {
                        g.DrawPath(borderPen, outerPath);
                    }
                }

                // Pushed state adds a 2-pixel outline in the EvmeVioCI palette color over the dark
                // border.
                if (state == ButtonState.Pushed)
                {
                    using (Pen p = new Pen(GUITools.GetColor(EvmeVioColors.EvmeVioCI), 2))
                    {
                        g.DrawPath(p, outerPath);
                    }
                }
            }

            // Drawn for every style after any fill, so an inactive button is covered by a white
            // layer at alpha 100.
            if (state == ButtonState.Inactive)
            {
                using (SolidBrush transparent = new SolidBrush(Color.FromArgb(100, Color.White)))
                {
                    g.FillPath(transparent, outerPath);
                }
            }

            return buttonRect;
        }

        /// <summary>
        /// Lays out image and text together. The side-by-side cases use a fixed padding of 5 pixels
        /// left and right and 2 top and bottom, and place text in whatever RenderImage leaves; the
        /// stacked cases use the incoming padding.
        /// </summary>
        private static void RenderImageText(Graphics g, Rectangle buttonRect,
            Padding padding, Image img, string text, Font font, Color color,
            TextImageRelation relation)
        {
            switch (relation)
            {
                // The image goes to the right edge and the text is centered in the space to its
                // left.
                case TextImageRelation.TextBeforeImage:
                    Padding remainingArea = RenderImage(g,
                                                        buttonRect,
                                                        new Padding(5,
                                                                    2,
                                                                    5,
                                                                    2),
                                                        img,
                                                        ContentAlignment.MiddleRight);

                    RenderText(g,
                               buttonRect,
                               remainingArea,
                               text,
                               font,
                               color,
                               ContentAlignment.MiddleCenter);
                    break;
                // Also covers Overlay and ImageBeforeText: image on the left, text centered to its
                // right. With a 16-pixel image the text area starts 5 + 16 + 2 = 23 pixels from
                // the left edge.
                default:
                    remainingArea = RenderImage(g,
                                                buttonRect,
                                                new Padding(5,
                                                            2,
                                                            5,
                                                            2),
                                                img,
                                                ContentAlignment.MiddleLeft);

                    RenderText(g,
                               buttonRect,
                               remainingArea,
                               text,
                               font,
                               color,
                               ContentAlignment.MiddleCenter);
                    break;
                case TextImageRelation.ImageAboveText:
                case TextImageRelation.TextAboveImage:
                    // Null or empty text counts as zero size, so the block is just the image and
                    // no 10-pixel gap is added.
                    SizeF textBounds = string.IsNullOrEmpty(text)
                                           ? new SizeF(0, 0)
                                           : g.MeasureString(text,
                                                             font,
                                                             buttonRect.Width);

                    // Builds one block as wide as the wider of image and text and as tall as text
                    // + 10 + image, then centers it in the button inside the arrow padding.
                    // Example: a 32x32 image with 20-pixel text gives a block 62 pixels tall.
                    RectangleF remainingArea2 = GUITools.GetContentPosition(new SizeF(Math.Max(img.Width,
                                                                                               textBounds.Width),
                                                                                          textBounds.Height != 0
                                                                                              ? textBounds.Height +
                                                                                                10 +
                                                                                                img.Height
                                                                                              : img.Height),
                                                                                buttonRect,
                                                                                padding,
                                                                                ContentAlignment.MiddleCenter);
                    RectangleF imageRect;

                    // Text above image: the image sits at the bottom center of the block and the
                    // text is drawn from its top, which leaves the 10-pixel gap between them.
                    if (relation == TextImageRelation.TextAboveImage)
                    {
                        // draw image
                        imageRect = GUITools.GetContentPosition(new SizeF(img.Width, img.Height),
                                                                Rectangle.Round(remainingArea2),
                                                                Padding.Empty,
                                                                ContentAlignment.BottomCenter);

                        // The source rectangle covers the whole image in pixels, so the full image
                        // is mapped into imageRect.
                        g.DrawImage(img,
                                    imageRect,
                                    new RectangleF(0, 0, img.Width, img.Height),
                                    GraphicsUnit.Pixel);

                        // draw text
                        using (Brush textBrush = new SolidBrush(color))
                        {
                            g.DrawString(text,
                                         font,
                                         textBrush,
                                         remainingArea2,
                                         CenterTopFormat);
                        }
                    }
                    else
                    {
                        // draw image
                        imageRect = GUITools.GetContentPosition(new SizeF(img.Width, img.Height),
                                                                Rectangle.Round(remainingArea2),
                                                                Padding.Empty,
                                                                ContentAlignment.TopCenter);

                        // Image above text mirrors the branch before: the image is placed at the
                        // top center and the text is drawn against the bottom edge of the block.
                        g.DrawImage(img,
                                    imageRect,
                                    new RectangleF(0, 0, img.Width, img.Height),
                                    GraphicsUnit.Pixel);

                        // draw text
                        using (Brush textBrush = new SolidBrush(color))
                        {
                            g.DrawString(text,
                                         font,
                                         textBrush,
                                         remainingArea2,
                                         CenterBottomFormat);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws the image placed by imageAlign within the padded bounds and returns the padding to
        /// use for text, widened on the image's side by its width plus a 2-pixel gap.
        /// </summary>
        private static Padding RenderImage(Graphics g, Rectangle bounds, Padding padding,
            Image image, ContentAlignment imageAlign)
        {
            // get image rect
            RectangleF imageRect = GUITools.GetContentPosition(new SizeF(image.Width, image.Height),
                                                               bounds, padding, imageAlign);

            // draw image
            g.DrawImage(image, imageRect, new RectangleF(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            // calculate remaining area
            Padding remainingArea = padding;

            // Left alignments widen Left; every other alignment, centered ones included, widens
            // Right. Example: padding 5 and a 24-pixel image aligned MiddleRight give Right = 5 +
            // 24 + 2 = 31.
            switch (imageAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    remainingArea.Left = padding.Left + image.Width + 2;
                    break;
                default:
                    remainingArea.Right = padding.Right + image.Width + 2;
                    break;
            }

            return remainingArea;
        }

        #endregion

        /// <summary>
        /// Draws a two-line inner border: a shadow line one pixel lower in the shadow gradient,
        /// then the main line one pixel higher in either the active colors or top and bottom.
        /// Returns the path of the upper line.
        /// </summary>
        public static GraphicsPath DrawInnerBackground(Rectangle bounds, int roundedPixel, Graphics g,
            bool active, bool fillBackground, Color bottom, Color top, Color topShadow, Color bottomShadow)
        {
            GraphicsPath redurcedPath = GUITools.CreateRectanglePath(new Rectangle(bounds.X,
                            bounds.Y + 1,
                            bounds.Width - 1,
                            bounds.Height - 2),
                            roundedPixel);
            // The optional white fill goes inside the lower path before any line is drawn, so both
            // lines stay visible on top of it.
            if (fillBackground)
            {
                g.FillPath(Brushes.White, redurcedPath);
            }
            using (LinearGradientBrush backBrush = new LinearGradientBrush(bounds,
                topShadow,
                bottomShadow,
                LinearGradientMode.Vertical))
            {
                using (Pen blueBack = new Pen(backBrush)
                                      {
                                      })
                {
                    g.DrawPath(blueBack, redurcedPath);
                }
            }

            // Same size as the shadow path but starting at bounds.Y, so the main line sits one
            // pixel above the shadow line.
            redurcedPath = GUITools.CreateRectanglePath(new Rectangle(bounds.X,
                            bounds.Y,
                            bounds.Width - 1,
                            bounds.Height - 2),
                            roundedPixel);
            // When active, the palette colors GrayDark to EvmeVioCILight are used and the top and
            // bottom arguments are ignored.
            using (LinearGradientBrush blueBackBrush = new LinearGradientBrush(bounds,
                active
                    ? GUITools.GetColor(EvmeVioColors.GrayDark)
                    : top,
                active
                    ? GUITools.GetColor(EvmeVioColors.EvmeVioCILight)
                    : bottom,
                LinearGradientMode.Vertical))
            {
                using (Pen blueBack = new Pen(blueBackBrush)
                                      {
                                      })
                {
                    g.DrawPath(blueBack, redurcedPath);
                }
            }
            return redurcedPath;
        }

        /// <summary>
        /// Supplies default colors, GrayDarkDark on top to GrayDark at the bottom for the main line
        /// and GrayLight to GrayLightLight for the shadow, and discards the returned path.
        /// </summary>
        public static void DrawInnerBackground(Rectangle bounds, int roundedPixel, Graphics g,
            bool active, bool fillBackground)
        {
            DrawInnerBackground(bounds,
                                roundedPixel,
                                g,
                                active,
                                fillBackground,
                                GUITools.GetColor(EvmeVioColors.GrayDark),
                                GUITools.GetColor(EvmeVioColors.GrayDarkDark),
                                GUITools.GetColor(EvmeVioColors.GrayLight),
                                GUITools.GetColor(EvmeVioColors.GrayLightLight));
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose call, not during
        /// finalization, then lets the base button release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by the constructor; only creates the components container.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Flat paints its face only while pushed and shows a focus inner border in Normal state;
        /// Bump paints its face in every state.
        /// </summary>
        public enum ToolBarButtonStyle
        {
            Flat,
            Bump
        }

        /// <summary>
        /// ArrowLeft and ArrowRight shape the path and reserve 10 pixels on that side for content;
        /// Ok and Cancel use their own fill brush, a translucent inner border and
        /// Background-colored text.
        /// </summary>
        public enum ToolBarButtonFunction
        {
            /// <summary>
            /// Plain button: dark silver fill, no arrow shape and no extra content padding.
            /// </summary>
            Button,
            ArrowRight,
            ArrowLeft,
            Ok,
            Cancel
        }
    }
}
