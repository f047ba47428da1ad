/*
 * Loads font family lists from two XML files in the application's printing/fonts folder: fonts.xml
 * holds the bundled set and fonts.user.xml holds user additions. Both loaders share one serializer
 * and the same file reader. A missing file, or one that cannot be read or parsed, yields an empty
 * configuration rather than an exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Printing
{
    [XmlRoot(ElementName = "fonts")]
    public class FontConfiguration
    {
        /// <summary>
        /// Built once and reused by every load, because constructing an XmlSerializer for a type is
        /// expensive.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(FontConfiguration));

        /// <summary>
        /// Each fontfamily element directly under the root becomes one entry; the empty-array
        /// default covers instances created in code.
        /// </summary>
        [XmlElement("fontfamily")]
        public FontFamilyDefinition[] Fonts = new FontFamilyDefinition[0];

        public static FontConfiguration GetInternalFonts()
        {
            try
            {
                // The printing/fonts folder under $APPLICATION_PATH is passed through ProcessPath
                // before fonts.xml is appended.
                var file = Path.Combine(ApplicationHelperTools.ProcessPath(Path.Combine("$APPLICATION_PATH", "printing" + Path.DirectorySeparatorChar + "fonts")),
                    "fonts.xml");

                return CreateFromFile(file);
            }
            catch (Exception)
            {
                return new FontConfiguration();
            }
        }

        private static FontConfiguration CreateFromFile(string file)
        {
            // A missing file is not an error and gives an empty font list.
            if (!File.Exists(file))
            {
                return new FontConfiguration();
            }

            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return (FontConfiguration)_serializer.Deserialize(fs);
            }
        }

        public static FontConfiguration GetUserFonts()
        {
            try
            {
                var file = Path.Combine(ApplicationHelperTools.ProcessPath(Path.Combine("$APPLICATION_PATH", "printing" + Path.DirectorySeparatorChar + "fonts")),
                    "fonts.user.xml");

                return CreateFromFile(file);
            }
            catch (Exception)
            {
                return new FontConfiguration();
            }
        }
    }
}
