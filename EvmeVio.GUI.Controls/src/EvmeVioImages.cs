/*
 * Resolves image ids to URI strings from an images.xml file in the styles folder, loaded on the
 * first lookup, and builds a cached header bitmap painted in colors taken from EvmeVioColors.
 * GetImageUri fills the shared _images dictionary through CreateImages and LoadImageURIs, and
 * returns null for unknown ids. The three NoImage properties are filled once, when the class is
 * first initialized.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.GUI.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;

namespace EvmeVio.GUI.Controls
{
    public class EvmeVioImages
    {
        private static ILog _logger = LogManager.GetLogger(typeof(EvmeVioImages));
        /// <summary>
        /// Null until the first GetImageUri call. It is assigned before parsing starts, so if the
        /// parse throws part-way, the entries read so far remain and later calls do not reload.
        /// </summary>
        private static Dictionary<string, string> _images = null;

        /// <summary>
        /// Shared 100px width thumb for no image.
        /// </summary>
        public static Image NoImageThumb { get; } = GUITools.GetImageById("NoImageThumb", false);

        /// <summary>
        /// Shared 100px width thumb for no image, with inverted background (black).
        /// </summary>
        public static Image NoImageThumbInverted { get; } = GUITools.GetImageById("NoImageThumbInverted", false);
        
        /// <summary>
        /// Shared non scaled image for no image.
        /// </summary>
        public static Image NoImage { get; } = GUITools.GetImageById("NoImage", false);

        /// <summary>
        /// If the folder or file is missing, CreateImages throws and the exception reaches the
        /// caller; _images then stays null, so the next call tries again.
        /// </summary>
        internal static string GetImageUri(string imgId)
        {
            if (_images == null)
            {
                CreateImages();
            }

            if (_images.ContainsKey(imgId))
            {
                return _images[imgId];
            }

            return null;
        }

        /// <summary>
        /// Built on the first GetThemedHeader call and returned unchanged after that, so color
        /// changes made later do not show in it.
        /// </summary>
        private static Image _header;

        /// <summary>
        /// Gets the header image drawn in the theme colors.
        /// </summary>
        /// <returns></returns>
        public static Image GetThemedHeader()
        {
            if (_header != null)
            {
                return _header;
            }

            _header = new Bitmap(140, 40);
            using (Graphics g = Graphics.FromImage(_header))
            {
                // Vertical gradient from Background at the top to EvmeVioCILightLight at the
                // bottom. A 6 px band of EvmeVioCI is then drawn across the top.
                Rectangle recSeeded = new Rectangle(0, 0, _header.Width, _header.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(recSeeded, GUITools.GetColor(EvmeVioColors.Background), GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, recSeeded);
                }

                recSeeded = new Rectangle(0, 0, _header.Width, 6);
                using (SolidBrush brush = new SolidBrush(GUITools.GetColor(EvmeVioColors.EvmeVioCI)))
                {
                    g.FillRectangle(brush, recSeeded);
                }
            };

            return _header;
        }

        private static void CreateImages()
        {
            string stylesPath = ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH" + Path.DirectorySeparatorChar + "styles");
            if (!Directory.Exists(stylesPath))
            {
                // A missing folder or file ends the load with an exception here, whereas color
                // loading falls back to defaults.
                throw new Exception("path not exists");
            }

            string imagesStyle = stylesPath + Path.DirectorySeparatorChar + "images.xml";
            if (!File.Exists(imagesStyle))
            {
                throw new Exception("path not exists");
            }

            LoadImageURIs(imagesStyle);
        }

        private static void LoadImageURIs(string file)
        {
            _images = new Dictionary<string, string>();

            using (FileStream stream = new FileStream(file, FileMode.Open, System.IO.FileAccess.Read))
            {
                XmlTextReader reader = new XmlTextReader(stream);
                reader.XmlResolver = null;

                // Read XML node 
                while (reader.Read())
                {
                    // Each image element adds its id and value attributes exactly as written; a
                    // repeated id makes Add throw.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "image")
                    {
                        string key = reader.GetAttribute("id");
                        string value = reader.GetAttribute("value");

                        _images.Add(key, value);
                    }
                }
            }
        }

    }
}
