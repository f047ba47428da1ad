/*
 * Provides static drawing helpers for the style library: brush and pen factories, scaling an image
 * onto a square canvas, placing content inside padded bounds by alignment, loading and caching
 * resource images, and painting an image's corners to make it look round. The methods do not
 * depend on each other's state, except that GetContentPosition hands each axis to one of three
 * private position helpers and CreateRoundImage builds its brush with CreateBrushFromColor. The
 * only shared state is the image dictionary behind GetImage, which is never emptied here apart
 * from dropping null entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style
{
    public class EvmeVioRendererHelper
    {
        /// <summary>
        /// Creates a temporary brush and disposes it right after filling, so the caller owns
        /// nothing afterwards.
        /// </summary>
        internal static void FillRectangleWithColor(Graphics g, Rectangle rectangle, Color color)
        {
            using (var b = CreateBrushFromColor(color)) { g.FillRectangle(b, rectangle); }
        }

        /// <summary>
        /// Returns a new SolidBrush that the caller owns and must dispose, for example with a using
        /// block as FillRectangleWithColor does.
        /// </summary>
        public static Brush CreateBrushFromColor(Color color)
        {
            return new SolidBrush(color);
        }

        /// <summary>
        /// Returns a new Pen that the caller owns and must dispose; EvmeVioStyle.CreateBorderPen
        /// builds on it.
        /// </summary>
        internal static Pen CreatePenFromColor(Color color)
        {
            return new Pen(color);
        }

        /// <summary>
        /// Scales the source so its longer side equals size, keeps the aspect ratio, and centres
        /// the result on a new size-by-size bitmap; nothing is cut off, and the shorter side leaves
        /// empty bands. Example: a 400x200 source at size 100 gets width 100 and height (int)(200 *
        /// 0.25) = 50, drawn at (0, 25). A null source returns null, and the caller owns the
        /// returned bitmap.
        /// </summary>
        public static Image ResizeAndCropImage(Image source, int size)
        {
            if (source == null) return null;
            var sourceRatio = (float)source.Width / source.Height;

            int width, height;

            // A ratio above 1 means landscape; a square source (ratio 1) takes the else branch,
            // which gives both width and height equal to size.
            if (sourceRatio > 1)
            {
                width = size;
                height = (int)(source.Height * ((float)size / source.Width));
            }
            else
            {
                height = size;
                width = (int)(source.Width * ((float)size / source.Height));
            }

            // Pixels outside destRect keep the bitmap's initial transparent value, because nothing
            // else is drawn on them.
            var b = new Bitmap(size, size);

            // Centring offsets: in the 100x50 example x = 50 - 50 = 0 and y = 50 - 25 = 25.
            var destRect = new RectangleF((size / 2f - width / 2f), (size / 2f - height / 2f), width, height);
            var srcRect = new RectangleF(0, 0, source.Width, source.Height);

            using (var g = Graphics.FromImage(b))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.DrawImage(source, destRect, srcRect, GraphicsUnit.Pixel);
            }
            return b;
        }

        /// <summary>
        /// Returns a box of contentSize in absolute coordinates inside bounds; the size stays the
        /// same and only X and Y depend on contentAlign. Example, MiddleCenter with bounds (10, 20,
        /// 200, 100), left padding 5, right padding 15, no vertical padding and content 50x30: x =
        /// 10 + 5 + (200 - 20) / 2 - 25 = 80 and y = 20 + 0 + 50 - 15 = 55. There is no clamping,
        /// so content larger than the bounds gets offsets that reach past the padded edges.
        /// </summary>
        public static RectangleF GetContentPosition(SizeF contentSize, Rectangle bounds, Padding padding, ContentAlignment contentAlign)
        {
            switch (contentAlign)
            {
                case ContentAlignment.BottomCenter:
                    return new RectangleF(
                        bounds.X + GetCenterPosition(contentSize.Width, bounds.Width, padding.Left, padding.Right),
                        bounds.Y + GetFarPosition(contentSize.Height, bounds.Height, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.BottomLeft:
                    return new RectangleF(
                        bounds.X + GetNearPosition(padding.Left),
                        bounds.Y + GetFarPosition(contentSize.Height, bounds.Height, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.BottomRight:
                    return new RectangleF(
                        bounds.X + GetFarPosition(contentSize.Width, bounds.Width, padding.Right),
                        bounds.Y + GetFarPosition(contentSize.Height, bounds.Height, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.MiddleCenter:
                    return new RectangleF(
                        bounds.X + GetCenterPosition(contentSize.Width, bounds.Width, padding.Left, padding.Right),
                        bounds.Y + GetCenterPosition(contentSize.Height, bounds.Height, padding.Top, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.MiddleLeft:
                    return new RectangleF(
                        bounds.X + GetNearPosition(padding.Left),
                        bounds.Y + GetCenterPosition(contentSize.Height, bounds.Height, padding.Top, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.MiddleRight:
                    return new RectangleF(
                        bounds.X + GetFarPosition(contentSize.Width, bounds.Width, padding.Right),
                        bounds.Y + GetCenterPosition(contentSize.Height, bounds.Height, padding.Top, padding.Bottom),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.TopCenter:
                    return new RectangleF(
                        bounds.X + GetCenterPosition(contentSize.Width, bounds.Width, padding.Left, padding.Right),
                        bounds.Y + GetNearPosition(padding.Top),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.TopLeft:
                    return new RectangleF(
                        bounds.X + GetNearPosition(padding.Left),
                        bounds.Y + GetNearPosition(padding.Top),
                        contentSize.Width, contentSize.Height);
                case ContentAlignment.TopRight:
                    return new RectangleF(
                        bounds.X + GetFarPosition(contentSize.Width, bounds.Width, padding.Right),
                        bounds.Y + GetNearPosition(padding.Top),
                        contentSize.Width, contentSize.Height);
                // Any value outside the nine ContentAlignment members yields RectangleF.Empty, a
                // zero-size rectangle at the origin.
                default:
                    return RectangleF.Empty;
            }
        }

        /// <summary>
        /// Offset that makes the content end padding units before the far edge: container 200,
        /// content 50 and padding 15 give 135.
        /// </summary>
        private static float GetFarPosition(float contentSize, float containerSize, float padding)
        {
            return containerSize - contentSize - padding;
        }

        private static float GetNearPosition(float padding)
        {
            return padding;
        }

        /// <summary>
        /// Centres within the space left between both paddings: container 200, paddings 5 and 15,
        /// content 50 give 5 + 90 - 25 = 70.
        /// </summary>
        private static float GetCenterPosition(float contentSize, float containerSize, float paddingNear, float paddingFar)
        {
            return paddingNear + ((containerSize - paddingNear - paddingFar) / 2) - (contentSize / 2);
        }

        /// <summary>
        /// Reads an image and caches it
        /// </summary>
        static Dictionary<string, Image> InternalImageDictionary = new Dictionary<string, Image>();
        /// <summary>
        /// Only URIs with the "internal::" prefix are served; any other value, including null,
        /// returns null. The rest of the string after the ten-character prefix, trimmed, names an
        /// object in Properties.Resources, and the image is cached under that name. Every caller
        /// therefore shares the same Image instance and must not dispose it.
        /// </summary>
        public static Image GetImage(string imageUri)
        {
            Image returnImage = null;
            if (imageUri != null && imageUri.StartsWith("internal::"))
            {
                imageUri = imageUri.Substring(10).Trim();
                if (InternalImageDictionary.ContainsKey(imageUri))
                {
                    // A cached null means an earlier lookup found nothing, so the entry is dropped
                    // and the resource is fetched again below. Removing it first is also needed
                    // because Dictionary.Add throws on a key that already exists.
                    if (InternalImageDictionary[imageUri] == null)
                    {
                        InternalImageDictionary.Remove(imageUri);
                    }
                    else
                    {
                        return InternalImageDictionary[imageUri];
                    }
                }
                // GetObject returns null for an unknown name, and that null is cached as well; the
                // cast throws if the resource is not an Image.
                returnImage = (Image)Properties.Resources.ResourceManager.GetObject(imageUri);
                InternalImageDictionary.Add(imageUri, returnImage);
            }
            return returnImage;
        }

        /// <summary>
        /// Füllt den Bereich um den Kreis im Bild mit der Hintergrundfarbe (auf einer Kopie des Bildes).
        /// </summary>
        public static Image CreateRoundImage(Image img, Color background)
        {
            // A null image comes back as null without any drawing.
            if (img == null) return img;

            // For a usable image the comparison is never true, so only the property read matters
            // here. If reading Width throws, for instance on a disposed image, the method returns
            // null instead of passing the exception on.
            try
            {
                if (img.Width < 0) return null;
            }
            catch
            {
                return null;
            }

            // Drawing goes to the image returned by ImageTools.CopyImage, and that image, not the
            // argument, is returned.
            img = ImageTools.CopyImage(img);

            using (Graphics newg = Graphics.FromImage(img))
            {
                newg.SmoothingMode = SmoothingMode.HighQuality;

                // The path holds a rectangle one pixel larger than the image plus the inscribed
                // ellipse. With the path's default alternate fill mode the area inside both shapes
                // stays unfilled, so only the corners outside the ellipse get the background
                // colour. The -1 offset makes the rectangle fully cover the top and left edge
                // pixels.
                GraphicsPath p = new GraphicsPath();
                Rectangle rect = new Rectangle(0, 0, img.Width, img.Height);
                p.AddRectangle(new Rectangle(rect.X - 1, rect.Y - 1, rect.Width + 1, rect.Height + 1));
                p.AddEllipse(new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                using (Brush bb = CreateBrushFromColor(background))
                {
                    newg.FillPath(bb, p);
                }
            }

            return img;
        }
    }
}
