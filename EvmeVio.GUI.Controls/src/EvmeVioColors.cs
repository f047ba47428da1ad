/*
 * Maps color ids to Color values for the GUI, filled lazily from a per-theme XML file or from a
 * built-in fallback set. GetColor is the single entry point: on first use, or when a key is
 * missing, it calls CreateColors, which picks LoadColors or CreateDefaultColors depending on
 * whether the application instance, the styles folder and the theme file exist. Each of those two
 * loaders replaces the shared _colors dictionary with a new one rather than merging, so a reload
 * discards everything loaded before. An exception during file loading is logged and ends with the
 * fallback set.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Configuration;

namespace EvmeVio.GUI.Controls
{
    public static class EvmeVioColors
    {
        /// <summary>
        /// Each string equals its own field name and serves both as the dictionary key and as the
        /// id attribute expected in a theme file; the fallback set fills only 18 of these keys.
        /// </summary>
        public readonly static string EvmeVioCIDark = "EvmeVioCIDark";
        public readonly static string EvmeVioCI = "EvmeVioCI";
        public readonly static string EvmeVioCILight = "EvmeVioCILight";
        public readonly static string EvmeVioCILightLight = "EvmeVioCILightLight";
        public readonly static string EvmeVioRed = "EvmeVioRed";
        public readonly static string EvmeVioBlue = "EvmeVioBlue";
        public readonly static string EvmeVioBlueLight = "EvmeVioBlueLight";
        public readonly static string EvmeVioBlueLightLight = "EvmeVioBlueLightLight";

        public readonly static string GrayLightLight = "GrayLightLight";
        public readonly static string GrayLight = "GrayLight";
        public readonly static string Gray = "Gray";
        public readonly static string GrayDark = "GrayDark";
        public readonly static string GrayDarkDark = "GrayDarkDark";

        public readonly static string Background = "Background";
        public readonly static string BackgroundAlt = "BackgroundAlt";
        public readonly static string BackgroundNotices = "BackgroundNotices";

        public readonly static string DefaultText = "DefaultText";
        public readonly static string LightText = "LightText";
        public readonly static string ErrorText = "ErrorText";

        public readonly static string ScaleDarkRed = "ScaleDarkRed";
        public readonly static string ScaleRed = "ScaleRed";
        public readonly static string ScaleOrange = "ScaleOrange";
        public readonly static string ScaleYellow = "ScaleYellow";
        public readonly static string ScaleGreen = "ScaleGreen";
        public readonly static string ScaleDarkGreen = "ScaleDarkGreen";
        public readonly static string ScaleBeige = "ScaleBeige";

        public readonly static string ScaleDarkDarkGreen = "ScaleDarkDarkGreen";
        public readonly static string ScaleDarkOrange = "ScaleDarkOrange";
        public readonly static string ScaleDarkYellow = "ScaleDarkYellow";
        public readonly static string ScaleLightYellow = "ScaleLightYellow";
        public readonly static string ScaleLightGreen = "ScaleLightGreen";

        public readonly static string ScaleGray0 = "ScaleGray0";
        public readonly static string ScaleGray1 = "ScaleGray1";
        public readonly static string ScaleGray2 = "ScaleGray2";
        public readonly static string ScaleGray3 = "ScaleGray3";
        public readonly static string ScaleGray4 = "ScaleGray4";
        public readonly static string ScaleGray5 = "ScaleGray5";
        public readonly static string ScaleGray6 = "ScaleGray6";

        public readonly static string ButtonBack = "ButtonBack";
        public readonly static string ButtonText = "ButtonText";

        public readonly static string LaktateBlue = "LaktateBlue";
        public readonly static string IASGreen = "IASGreen";

        public readonly static string RecomColor = "RecomColor";
        public readonly static string GA1Color = "GA1Color";
        public readonly static string GA2Color = "GA2Color";
        public readonly static string GA3Color = "GA3Color";
        public readonly static string GA4Color = "GA4Color";

        public readonly static string AerolutionREGColor = "AerolutionREGColor";
        public readonly static string AerolutionTB1Color = "AerolutionTB1Color";
        public readonly static string AerolutionTB2Color = "AerolutionTB2Color";
        public readonly static string AerolutionTB3Color = "AerolutionTB3Color";

        public readonly static string WorkoutPower = "WorkoutPower";
        public readonly static string WorkoutFlex = "WorkoutFlex";
        public readonly static string WorkoutEndurance = "WorkoutEndurance";
        public readonly static string WorkoutCoordination = "WorkoutCoordination";
        public readonly static string WorkoutOther = "WorkoutOther";

        /// <summary>
        /// Null until the first GetColor call, shared by all callers, and replaced as a whole on
        /// every load.
        /// </summary>
        private static Dictionary<string, Color> _colors = null;

        /// <summary>
        /// A lookup makes at most two loads: a missing key triggers one full reload before giving
        /// up. So a key absent from both the file and the fallback set causes a reload on every
        /// request, logs an error and yields Color.Black.
        /// </summary>
        internal static Color GetColor(string colId)
        {
            if (_colors == null)
            {
                CreateColors();
            }

            if (_colors.ContainsKey(colId))
            {
                return _colors[colId];
            }

            // The second attempt re-reads the source from scratch, so a key added to the theme
            // file after the first load is found here.
            CreateColors();
            if (_colors.ContainsKey(colId))
            {
                return _colors[colId];
            }
            
            ILog log = LogManager.GetLogger(typeof(EvmeVioColors));
            log.Error(@"The requested color key [" + colId + @"] was not in the dictionary.");
            return Color.Black;
        }

        /// <summary>
        /// Each of these leads to the fallback set: no application instance or data layer, no
        /// styles folder, or no file named after the user's ColorThemeId. The file is parsed only
        /// when all of them exist.
        /// </summary>
        private static void CreateColors()
        {
            try
            {
                if (EvmeVioApplication.Instance == null || EvmeVioApplication.Instance.Datalayer == null)
                {
                    CreateDefaultColors();
                    return;
                }

                // The stored user-interface settings supply ColorThemeId. A null parse result is
                // replaced by a freshly constructed configuration, and whatever ColorThemeId that
                // object carries then picks the file.
                UserInterfaceConfiguration userConfig = UserInterfaceConfiguration.FromXml
                    (EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(UserInterfaceProperties.ID));

                if (userConfig == null)
                {
                    userConfig = new UserInterfaceConfiguration();
                }

                // The $INTERNAL_CONFIG_PATH token is resolved by ProcessPath; image lookups in
                // EvmeVioImages build the same styles folder path.
                string stylesPath = ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH" + Path.DirectorySeparatorChar + "styles");
                if (!Directory.Exists(stylesPath))
                {
                    try
                    {
                        CreateDefaultColors();
                        return;
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger(typeof(EvmeVioColors)).Error(ex.Message, ex);

                        LogManager.GetLogger("CreateDefaultColors").Error(ex.Message + "\r\n" + ex.StackTrace + "\r\n" + ex.InnerException);
                    }

                    return;
                }

                // A theme id X resolves to the file X.colors.xml inside the styles folder.
                string colorStyle = stylesPath + Path.DirectorySeparatorChar + userConfig.ColorThemeId + ".colors.xml";
                if (!File.Exists(colorStyle))
                {
                    CreateDefaultColors();

                    LogManager.GetLogger(typeof(EvmeVioColors)).Error("Color file " + colorStyle + " doesn't exist! Using default colors.");
                    return;
                }

                LoadColors(colorStyle);
            }
            catch (Exception ex)
            {
                // This is reached on failures in configuration access or in LoadColors, for
                // example a repeated id or a color element without a value attribute. The partly
                // filled dictionary left by LoadColors is then replaced by the fallback set.
                LogManager.GetLogger(typeof(EvmeVioColors)).Error("Error creating evmevio color styles:" + ex.Message + "\r\n" + ex.StackTrace + "\r\n" + ex.InnerException?.Message);
                LogManager.GetLogger(typeof(EvmeVioColors)).Error("Using default colors.");
                CreateDefaultColors();
            }
        }

        /// <summary>
        /// Streams the file and adds one entry per element named color, taking its id and value
        /// attributes; elements with any other name are skipped wherever they are nested.
        /// </summary>
        private static void LoadColors(string file)
        {
            _colors = new Dictionary<string, Color>();

            using (FileStream stream = new FileStream(file, FileMode.Open, System.IO.FileAccess.Read))
            {
                XmlTextReader reader = new XmlTextReader(stream);
                // With the resolver cleared, the reader does not fetch external DTDs or entities
                // that the file references.
                reader.XmlResolver = null;

                // Read XML node 
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "color")
                    {
                        string key = reader.GetAttribute("id");
                        // The value must be one prefix character followed by hex digits, parsed as
                        // a 32-bit ARGB number with alpha in the top byte: "#FF102030" gives alpha
                        // 255, red 16, green 32, blue 48. With six digits the alpha byte is 0.
                        Color c = Color.FromArgb(Convert.ToInt32(reader.GetAttribute("value").Substring(1), 16));

                        // Add throws on a repeated id, which aborts the whole load and lands in
                        // the catch in CreateColors.
                        _colors.Add(key, c);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the fallback palette from fixed RGB values and the current Windows system colors,
        /// so the gray, background and text keys follow the desktop scheme. Keys not listed here go
        /// through GetColor's error path.
        /// </summary>
        private static void CreateDefaultColors()
        {
            _colors = new Dictionary<string, Color>();

            _colors.Add(EvmeVioCI, Color.FromArgb(255, 0, 31));

            _colors.Add(GrayLightLight, SystemColors.ControlLightLight);
            _colors.Add(GrayLight, SystemColors.ControlLight);
            _colors.Add(Gray, SystemColors.Control);
            _colors.Add(GrayDark, SystemColors.ControlDark);
            _colors.Add(GrayDarkDark, SystemColors.ControlDarkDark);

            _colors.Add(Background, SystemColors.Window);
            _colors.Add(BackgroundAlt, SystemColors.Window);
            _colors.Add(BackgroundNotices, SystemColors.Window);

            _colors.Add(DefaultText, SystemColors.WindowText);
            _colors.Add(LightText, SystemColors.GrayText);

            // The only translucent entry: alpha 20 out of 255.
            _colors.Add(EvmeVioCILightLight, Color.FromArgb(20, 255, 235, 237));

            _colors.Add(WorkoutCoordination, Color.FromArgb(24, 102, 177));
            _colors.Add(WorkoutEndurance, Color.FromArgb(242, 139, 49));
            _colors.Add(WorkoutFlex, Color.FromArgb(1, 152, 75));
            _colors.Add(WorkoutPower, Color.FromArgb(223, 18, 1));
            _colors.Add(WorkoutOther, Color.FromArgb(120, 127, 133));

            _colors.Add(ErrorText, Color.Red);
        }

    }
}
