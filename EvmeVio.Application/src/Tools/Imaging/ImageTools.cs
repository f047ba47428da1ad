/*
 * Static helpers for converting, copying, loading, resizing and recoloring System.Drawing images.
 * Loaders for files, streams, byte arrays and URLs can pass decoded images through CopyImage, so
 * the result does not depend on its source stream staying open. The CreateThumbnail overloads all
 * funnel into the five-argument version, supplying the image's horizontal resolution, a
 * transparent background or no crop as defaults. ResizeAndFlipImage combines EXIF orientation
 * reading with LimitImageSize and CreateThumbnail. Almost every method returns a new bitmap that
 * the caller owns; ResizeAndFlipImage may dispose its input.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using System.Net;
using EvmeVio.Application.Tools.Base64;

namespace EvmeVio.Application.Tools.Imaging
{
    public static class ImageTools
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ImageTools));

        /// <summary>
        /// Encodes as uncompressed BMP before base64, so the string grows roughly with width times
        /// height times bytes per pixel.
        /// </summary>
        public static String ImageToBase64(Image img)
        {
            MemoryStream ms = new MemoryStream();
            img.Save(ms, ImageFormat.Bmp);
            Base64Encoder enc = new Base64Encoder(ms.ToArray());
            return new String(enc.GetEncoded());
        }

        /// <summary>
        /// Unlike the loaders below, the image is not copied, so it stays bound to this
        /// MemoryStream, which is left open on purpose because GDI+ reads from the stream for the
        /// image's lifetime.
        /// </summary>
        public static Image Base64ToImage(string s)
        {
            Base64Decoder dec = new Base64Decoder(s.ToCharArray());
            MemoryStream ms = new MemoryStream(dec.GetDecoded());
            ms.Seek(0, SeekOrigin.Begin);

            return Image.FromStream(ms, true);
        }

        public static Image CopyImage(this Image img)
        {
            // A null image passes straight through as null.
            if (img == null) return img;
            // Drawing into a fresh bitmap detaches the result from the source stream or file,
            // which is why the loaders below copy before the stream closes. An indexed PixelFormat
            // source is copied into a 32 bpp ARGB bitmap, since Graphics.FromImage cannot draw on it.
            Bitmap bmp = new Bitmap(img.Width, img.Height,
                                    (img.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : img.PixelFormat);
            Graphics graphics;
            graphics = Graphics.FromImage(bmp);
            graphics.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height),
                               new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            graphics.Dispose();
            return bmp;
        }

        /// <summary>
        /// These overloads only fill in defaults. Only the bool-cut overload checks for a null
        /// image; the others read the image's properties at once.
        /// </summary>
        public static Image CreateThumbnail(Image img, int size, float dpi)
        {
            return CreateThumbnail(img,size,dpi,Color.Transparent,false);
        }

        public static Image CreateThumbnail(Image img, int size)
        {
            return CreateThumbnail(img, size, img.HorizontalResolution, Color.Transparent, false);
        }

        public static Image CreateThumbnail(Image img, int size, bool cut)
        {
            if (img == null) return null;
            return CreateThumbnail(img, size, img.HorizontalResolution, Color.Transparent, cut);
        }

        public static Image CreateThumbnail(Image img, int size, Color background)
        {
            return CreateThumbnail(img, size, img.HorizontalResolution, background, false);
        }

        public static Image CreateThumbnail(Image img, int size, Color background, bool cut)
        {
            return CreateThumbnail(img, size, img.HorizontalResolution, background, cut);
        }

        public static Image CreateThumbnail(Image img, int size, float dpi, Color background)
        {
            return CreateThumbnail(img,size,dpi,background,false);
        }


        /// <summary>
        /// Caps the height at 1000 px and scales the width by the same factor. For example,
        /// 4000x2000 gives scale 2 and a 2000x1000 result. Shorter images keep their size. The
        /// result is always tagged 300 dpi.
        /// </summary>
        public static Image CreatePanorama(Image img, Color background)
        {
            float dpi = 300f;

            int height = img.Height;
            int width = img.Width;

            float scale = 1;
            // max height
            if (height > 1000)
            {
                scale = height / 1000f;
                height = 1000;

                width = (int) (width/scale);
            }

            Bitmap resized = new Bitmap(width, height);
            Graphics graphics;
            graphics = Graphics.FromImage(resized);
            graphics.Clear(background);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(img, new Rectangle(0, 0, width, height),
                               new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            graphics.Dispose();

            resized.SetResolution(dpi, dpi);
            return resized;
        }


        /// <summary>
        /// Always returns a size-by-size square cleared to the background. With cut, the centered
        /// square of the shorter side is cropped and scaled to fill the square. Without it, the
        /// longer side is fitted to size and the image is centered, leaving background bands.
        /// </summary>
        public static Image CreateThumbnail(this Image img, int size, float dpi, Color background, bool cut)
        {
            Bitmap resized = new Bitmap(size, size);
            Graphics graphics;
            graphics = Graphics.FromImage(resized);
            graphics.Clear(background);

            if (cut)
            {
                // Crop example: a 400x300 image crops the 300x300 region starting at
                // x=(400-300)/2=50.
                if (img.Width >= img.Height)
                {
                    Image resized_img = new Bitmap(size, size);
                    Graphics graphics_img;
                    graphics_img = Graphics.FromImage(resized_img);
                    graphics_img.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics_img.DrawImage(img, new Rectangle(0, 0, size, size),
                                           new Rectangle((img.Width - img.Height) / 2, 0, img.Height, img.Height), GraphicsUnit.Pixel);
                    graphics.DrawImage(resized_img, 0, 0);
                    graphics_img.Dispose();
                    resized_img.Dispose();
                }
                else
                {
                    Image resized_img = new Bitmap(size, size);
                    Graphics graphics_img;
                    graphics_img = Graphics.FromImage(resized_img);
                    graphics_img.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics_img.DrawImage(img, new Rectangle(0, 0, size, size),
                                           new Rectangle(0, (img.Height - img.Width) / 2, img.Width, img.Width), GraphicsUnit.Pixel);
                    graphics.DrawImage(resized_img, 0, 0);
                    graphics_img.Dispose();
                    resized_img.Dispose();
                }
            }
            else
            {
                if (img.Width >= img.Height)
                {
                    // Fit example: 400x300 at size 100 gives factor 0.25, a height of 75, and a
                    // top offset of (int)12.5=12.
                    float factor = (float)size/(float)img.Width;
                    int width = size;
                    int height = (int) (factor*img.Height);

                    Image resized_img = new Bitmap(width, height);
                    Graphics graphics_img;
                    graphics_img = Graphics.FromImage(resized_img);
                    graphics_img.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics_img.DrawImage(img, new Rectangle(0, 0, width, height),
                                           new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                    graphics.DrawImage(resized_img, new Rectangle(0, (int) ((size - height)/2d), width, height),
                                       new Rectangle(0, 0, width, height), GraphicsUnit.Pixel);
                    graphics_img.Dispose();
                    resized_img.Dispose();
                }
                else
                {
                    // Portrait fit: 300x400 at size 100 gives a width of 75, centered at x=12.
                    int width = (int)((float)size / (float)img.Height * img.Width);
                    int height = size;

                    Image resized_img = new Bitmap(width, height);
                    Graphics graphics_img;
                    graphics_img = Graphics.FromImage(resized_img);
                    graphics_img.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics_img.DrawImage(img, new Rectangle(0, 0, width, height),
                                           new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                    graphics.DrawImage(resized_img, new Rectangle((int)((size - width) / 2d), 0, width, height),
                                       new Rectangle(0, 0, width, height), GraphicsUnit.Pixel);
                    graphics_img.Dispose();
                    resized_img.Dispose();
                }
            }

            graphics.Dispose();

            // SetResolution only changes the dpi metadata; the pixel dimensions stay size by size.
            resized.SetResolution(dpi, dpi);
            return resized;
        }

        internal static Image LoadImage(string file)
        {
            return LoadImage(file, true);
        }

        /// <summary>
        /// Returns null when the file does not exist. With asCopy, the pixels are moved into an
        /// independent bitmap before the using block closes the file stream. Without it, the image
        /// comes straight from that stream.
        /// </summary>
        internal static Image LoadImage(string file, bool asCopy)
        {
                if (File.Exists(file))
            {
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                Image returnImage = asCopy ? CopyImage(Image.FromStream(fs)) : Image.FromStream(fs);

                fs.Close();

                return returnImage;
            }
            }
            return null;
        }

        /// <summary>
        /// The stream is not closed here; the caller keeps ownership of it.
        /// </summary>
        internal static Image LoadImage(Stream stream, bool asCopy)
        {
            if (!asCopy)
            {
                return Image.FromStream(stream);
            }
            return CopyImage(Image.FromStream(stream));
        }

        /// <summary>
        /// PNG keeps pixels lossless. A null image yields an empty array rather than null, and
        /// ImageFromByteArray maps that empty array back to null.
        /// </summary>
        public static byte[] ImageToByteArray(Image img)
        {
            var result = new byte[0];
            if (img != null)
            {
                using (var stream = new MemoryStream())
                {
                    img.Save(stream, ImageFormat.Png);
                    result = stream.ToArray();
                }
            }
            return result;
        }

        public static Image ImageFromByteArray(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            Image img;
            using (var stream = new MemoryStream(data))
            {
                // The copy is taken inside the using block, so the returned image survives the
                // stream's disposal.
                img = CopyImage(Image.FromStream(stream));
            }
            return img;
        }

        public static Image LoadImageFromUrl(string url)
        {
            // GetResponse throws a WebException for failed requests, including non-success HTTP
            // statuses, so errors reach the caller instead of producing null.
            var myRequest = (HttpWebRequest)WebRequest.Create(url);
            myRequest.AllowWriteStreamBuffering = true;
            using (var httpWebReponse = (HttpWebResponse) myRequest.GetResponse())
            {
                using (Stream stream = httpWebReponse.GetResponseStream())
                {
                    if (stream == null)
                    {
                        return null;
                    }
                    // Load the stream and return the resulting image
                    using (var image = new Bitmap(stream))
                    {
                        // The copy is returned while the temporary Bitmap and response stream are
                        // still open; both are disposed once CopyImage has finished.
                        return CopyImage(image);
                    }
                }
            }
        }


        /// <summary>
        /// Every output channel gets 0.3 R + 0.59 G + 0.11 B, and alpha is kept; for example, pure
        /// red (255,0,0) becomes gray of about 76. On any exception, the error is logged and the
        /// original instance is returned unchanged.
        /// </summary>
        public static Image MakeGrayscale(Image original)
        {
            if (original == null) return null;

            try
            {

                System.Console.WriteLine("Grayscale");
                //convert original image to grayscale image
                //create a blank bitmap the same size as original
                Bitmap newBitmap = new Bitmap(original.Width, original.Height);

                //get a graphics object from the new image
                Graphics g = Graphics.FromImage(newBitmap);

                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(
                   new float[][]
                      {
                         new float[] {.3f, .3f, .3f, 0, 0},
                         new float[] {.59f, .59f, .59f, 0, 0},
                         new float[] {.11f, .11f, .11f, 0, 0},
                         new float[] {0, 0, 0, 1, 0},
                         new float[] {0, 0, 0, 0, 1}
                      });

                //create some image attributes
                ImageAttributes attributes = new ImageAttributes();

                //set the color matrix attribute
                attributes.SetColorMatrix(colorMatrix);

                //draw the original image on the new image
                //using the grayscale color matrix
                g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                   0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

                //dispose the Graphics object
                g.Dispose();

                return newBitmap;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return original;
            }
        }

        /// <summary>
        /// Scales so the longer side is at most 1000 while keeping the ratio. For example,
        /// 3000x1500 becomes 1000x500. A square 2000x2000 takes the second branch and becomes
        /// 1000x1000. Smaller images still come back as a new Bitmap copy.
        /// </summary>
        public static Image LimitImageSize(Image originalImage)
        {
            if (originalImage.Width > 1000 || originalImage.Height > 1000)
            {
                if ((float)originalImage.Width / (float)originalImage.Height > 1f)
                {
                    return new Bitmap(originalImage, 1000, (int)(originalImage.Height / (originalImage.Width / 1000f)));
                }
                return new Bitmap(originalImage, (int)(originalImage.Width / (originalImage.Height / 1000f)), 1000);
            }
            return new Bitmap(originalImage);
        }

        public static Image ResizeAndFlipImage(Image originalImage, bool cropToSquare, bool preserveAspectRatio, int maxWidth = 2000, int maxHeight = 2000)
        {
            var orientation = 0; 
            // Reads the first byte of property 274 (the EXIF Orientation tag) or 5029. If both
            // appear, whichever comes later in PropertyItems wins. Orientation 0 means no
            // rotation.
            foreach (var prop in originalImage.PropertyItems)
            {
                if (prop.Id == 5029 || prop.Id == 274)
                {
                    orientation = prop.Value[0];
                }
            }

            // Oversized input: cropToSquare gives a maxWidth square crop on white.
            // preserveAspectRatio gives LimitImageSize, which caps at 1000 regardless of maxWidth.
            // Otherwise the limited image is padded into a maxWidth white square.
            if (originalImage.Width > maxWidth || originalImage.Height > maxHeight)
            {
                Image resizedImage = cropToSquare
                                         ? CreateThumbnail(originalImage, maxWidth, Color.White, true)
                                         : preserveAspectRatio
                                               ? LimitImageSize(originalImage)
                                               : CreateThumbnail(LimitImageSize(originalImage), maxWidth, Color.White,
                                                                 false);
                // The input is disposed here, so the caller must not use originalImage after an
                // oversized call.
                originalImage.Dispose();
                // Orientation 6 rotates 90 degrees clockwise, 8 rotates 270 degrees, and 3 rotates
                // 180 degrees. Any other value leaves the image as it is.
                if (orientation == 6)
                {
                    resizedImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                else if (orientation == 8)
                {
                    resizedImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                else if (orientation == 3)
                {
                    resizedImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }

                return resizedImage;
            }
            // Small input is rotated in place and not disposed. With preserveAspectRatio, this
            // same instance is returned and cropToSquare has no effect.
            if (orientation == 6)
            {
                originalImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (orientation == 8)
            {
                originalImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (orientation == 3)
            {
                originalImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }

            // Otherwise a new white square is built with the longer side's length, cropped when
            // cropToSquare is set.
            return preserveAspectRatio
                       ? originalImage
                       : CreateThumbnail(originalImage, Math.Max(originalImage.Width, originalImage.Height),
                                         Color.White,
                                         cropToSquare);
        }
    }
}
