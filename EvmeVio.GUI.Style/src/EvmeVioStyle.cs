/*
 * Holds the application's palette, fonts, border pen, product logo and waiting animation as static
 * members, and resolves per-product colours at run time. Product-dependent lookups read the
 * current licence's product identifier through EvmeVioApplication.Instance and fall back to reha
 * when there is no instance or the read throws. The identifier and a graduation are then turned
 * into a field name that GetColorByName resolves by reflection. The static constructor runs after
 * all field initialisers and, when ContentConfiguration.ContainsPPT is set, replaces several grays
 * and MainProductColor, so every later reader sees those values.
 */
using System;
using System.Drawing;
using EvmeVio.Application;

namespace EvmeVio.GUI.Style
{
    /// <summary>
    /// Central palette, fonts and product assets. Product palettes follow the pattern
    /// EvmeVio_{product}_{graduation}. GetColorByName finds them by that exact field name through
    /// reflection, so renaming or removing a field silently falls back to black.
    /// </summary>
    public static class EvmeVioStyle
    {
        /// <summary>
        /// Product identifiers that form the {product} part of palette field names and of logo and
        /// animation resource names; the vtc palette below has no constant here but resolves the
        /// same way.
        /// </summary>
        public static readonly string Reha = "reha";
        public static readonly string FitnessWellness = "fw";
        public static readonly string PersonalTraining = "pt";
        public static readonly string BetrieblichesGesundheitsManagement = "bgm";
        public static readonly string PremiumPersonalTrainer = "ppt";

        /// <summary>
        ///     Colors
        /// </summary>
        public static EvmeVioIcons Icons = new EvmeVioIcons();

        /// <summary>
        /// Each colour is parsed once from its hex string when the class is initialised.
        /// </summary>
        public static readonly Color Background = ColorTranslator.FromHtml("#ffffff");
        public static readonly Color Gray_5 = ColorTranslator.FromHtml("#f6f6f6");
        public static readonly Color Gray_10 = ColorTranslator.FromHtml("#eeeeee");
        public static readonly Color Gray_20 = ColorTranslator.FromHtml("#c9c9c9");
        public static readonly Color Gray_40 = ColorTranslator.FromHtml("#959595");
        public static readonly Color Gray_50 = ColorTranslator.FromHtml("#838383");
        public static readonly Color Gray_90 = ColorTranslator.FromHtml("#434343");

        /// <summary>
        /// Each palette steps from 100 down to 10 in steps of 15, and GetProductColor finds a
        /// graduation only if (int)graduation equals one of these suffixes.
        /// </summary>
        public static readonly Color EvmeVio_100 = ColorTranslator.FromHtml("#ff001f");
        public static readonly Color EvmeVio_85 = ColorTranslator.FromHtml("#ff2641");
        public static readonly Color EvmeVio_70 = ColorTranslator.FromHtml("#ff4d62");
        public static readonly Color EvmeVio_55 = ColorTranslator.FromHtml("#ff7384");
        public static readonly Color EvmeVio_40 = ColorTranslator.FromHtml("#ff99a5");
        public static readonly Color EvmeVio_25 = ColorTranslator.FromHtml("#ffbfc7");
        public static readonly Color EvmeVio_10 = ColorTranslator.FromHtml("#ffe6e9");

        public static readonly Color EvmeVio_reha_100 = ColorTranslator.FromHtml("#009bd0");
        public static readonly Color EvmeVio_reha_85 = ColorTranslator.FromHtml("#00a9d8");
        public static readonly Color EvmeVio_reha_70 = ColorTranslator.FromHtml("#1ab8e0");
        public static readonly Color EvmeVio_reha_55 = ColorTranslator.FromHtml("#72c8e8");
        public static readonly Color EvmeVio_reha_40 = ColorTranslator.FromHtml("#a1d8ef");
        public static readonly Color EvmeVio_reha_25 = ColorTranslator.FromHtml("#c9e7f6");
        public static readonly Color EvmeVio_reha_10 = ColorTranslator.FromHtml("#c9e7f6");

        public static readonly Color EvmeVio_pt_100 = ColorTranslator.FromHtml("#ff001f");
        public static readonly Color EvmeVio_pt_85 = ColorTranslator.FromHtml("#ff2641");
        public static readonly Color EvmeVio_pt_70 = ColorTranslator.FromHtml("#ff4d62");
        public static readonly Color EvmeVio_pt_55 = ColorTranslator.FromHtml("#ff7384");
        public static readonly Color EvmeVio_pt_40 = ColorTranslator.FromHtml("#ff99a5");
        public static readonly Color EvmeVio_pt_25 = ColorTranslator.FromHtml("#ffbfc7");
        public static readonly Color EvmeVio_pt_10 = ColorTranslator.FromHtml("#ffe6e9");

        public static readonly Color EvmeVio_fw_100 = ColorTranslator.FromHtml("#d70926");
        public static readonly Color EvmeVio_fw_85 = ColorTranslator.FromHtml("#dd403c");
        public static readonly Color EvmeVio_fw_70 = ColorTranslator.FromHtml("#e46759");
        public static readonly Color EvmeVio_fw_55 = ColorTranslator.FromHtml("#ea8b79");
        public static readonly Color EvmeVio_fw_40 = ColorTranslator.FromHtml("#f1ad9c");
        public static readonly Color EvmeVio_fw_25 = ColorTranslator.FromHtml("#f7cdc1");
        public static readonly Color EvmeVio_fw_10 = ColorTranslator.FromHtml("#fcebe6");

        public static readonly Color EvmeVio_vtc_100 = ColorTranslator.FromHtml("#d70926");
        public static readonly Color EvmeVio_vtc_85 = ColorTranslator.FromHtml("#dd403c");
        public static readonly Color EvmeVio_vtc_70 = ColorTranslator.FromHtml("#e46759");
        public static readonly Color EvmeVio_vtc_55 = ColorTranslator.FromHtml("#ea8b79");
        public static readonly Color EvmeVio_vtc_40 = ColorTranslator.FromHtml("#f1ad9c");
        public static readonly Color EvmeVio_vtc_25 = ColorTranslator.FromHtml("#f7cdc1");
        public static readonly Color EvmeVio_vtc_10 = ColorTranslator.FromHtml("#fcebe6");


        public static readonly Color EvmeVio_bgm_100 = ColorTranslator.FromHtml("#282878");
        public static readonly Color EvmeVio_bgm_85 = ColorTranslator.FromHtml("#433c86");
        public static readonly Color EvmeVio_bgm_70 = ColorTranslator.FromHtml("#5f589a");
        public static readonly Color EvmeVio_bgm_55 = ColorTranslator.FromHtml("#7e77af");
        public static readonly Color EvmeVio_bgm_40 = ColorTranslator.FromHtml("#9f99c6");
        public static readonly Color EvmeVio_bgm_25 = ColorTranslator.FromHtml("#c2bedc");
        public static readonly Color EvmeVio_bgm_10 = ColorTranslator.FromHtml("#e6e4f2");


        public static readonly Color EvmeVio_ppt_100 = ColorTranslator.FromHtml("#363230");
        public static readonly Color EvmeVio_ppt_85 = ColorTranslator.FromHtml("#4f4c4a");
        public static readonly Color EvmeVio_ppt_70 = ColorTranslator.FromHtml("#6e6b6a");
        public static readonly Color EvmeVio_ppt_55 = ColorTranslator.FromHtml("#8d8b8a");
        public static readonly Color EvmeVio_ppt_40 = ColorTranslator.FromHtml("#acabaa");
        public static readonly Color EvmeVio_ppt_25 = ColorTranslator.FromHtml("#cccbca");
        public static readonly Color EvmeVio_ppt_10 = ColorTranslator.FromHtml("#eaeaea");

        /// <summary>
        /// Okay and Green share one value, as do Cancel, Red and EvmeVio_fw_100.
        /// </summary>
        public static readonly Color Okay = ColorTranslator.FromHtml("#009d3d");
        public static readonly Color Cancel = ColorTranslator.FromHtml("#d70926");

        /// <summary>
        /// This field is not readonly, so any code can replace the default text colour at run time;
        /// as a public static Color field, GetColorByName can also find it.
        /// </summary>
        public static Color DefaultTextColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        ///     Additional Colors
        /// </summary>
        public static readonly Color Green = ColorTranslator.FromHtml("#009d3d");

        public static readonly Color Red = ColorTranslator.FromHtml("#d70926");

        public static readonly Color Yellow = ColorTranslator.FromHtml("#ffdb34");

        public static readonly Color DarkBlue = ColorTranslator.FromHtml("#0030f0");

        public static readonly Color LightBlue = ColorTranslator.FromHtml("#00d3ef");

        /// <summary>
        /// One font instance each, shared by the whole process; disposing either would affect every
        /// other user.
        /// </summary>
        public static readonly Font DefaultText = new Font("Tahoma", 8.25F, FontStyle.Regular);
        public static readonly Font PPTText = new Font("Times", 8.25F, FontStyle.Regular);

        /// <summary>
        /// Backing cache for WaitingAnimation, null until the first access.
        /// </summary>
        private static Bitmap _waitingAnimation = null;

        /// <summary>
        /// Set to EvmeVio_100 by its initialiser and overwritten by the static constructor for PPT
        /// content.
        /// </summary>
        public static readonly Color MainProductColor = EvmeVio_100;
        /// <summary>
        /// Assigning readonly fields is allowed only here in the static constructor, and because it
        /// runs after the initialisers above, these values take precedence.
        /// </summary>
        static EvmeVioStyle()
        {
            if (ContentConfiguration.ContainsPPT)
            {
                Gray_10 = ColorTranslator.FromHtml("#eeeae7");
                Gray_20 = ColorTranslator.FromHtml("#c2bbb6");
                Gray_40 = ColorTranslator.FromHtml("#97928e");
                Gray_50 = ColorTranslator.FromHtml("#827b75");
                Gray_90 = ColorTranslator.FromHtml("#4b4744");

                MainProductColor = ColorTranslator.FromHtml("#837b75");
            }
        }


        /// <summary>
        /// Returns a new pen in Gray_20, which is the PPT gray when that applies; the caller owns
        /// and disposes it.
        /// </summary>
        public static Pen CreateBorderPen()
        {
            return EvmeVioRendererHelper.CreatePenFromColor(Gray_20);
        }

        public static System.Drawing.Bitmap WaitingAnimation
        {
            get
            {
                // The GIF is loaded on the first access only, and later calls return the same
                // Bitmap, so the product chosen then stays in use even if the licence changes.
                if (_waitingAnimation == null)
                {
                    // Default identifier, kept when there is no user manager or when reading the
                    // licence throws.
                    string productIdentifier = ContentConfiguration.ContainsPPT ? "ppt" : "reha";

                    try
                    {
                        if (EvmeVioApplication.Instance?.UserManager != null)
                        {
                             productIdentifier = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier;
                        }
                    }
                    catch (Exception e)
                    {
                        productIdentifier = ContentConfiguration.ContainsPPT ? "ppt" : "reha";
                    }

                    // GetManifestResourceStream(Type, string) prefixes the name with the type's
                    // namespace, so the lookup is
                    // EvmeVio.GUI.Style.Controls.WaitAnimation.ladeanimation_{id}.gif. A licence
                    // identifier without such a GIF gets no stream.
                    _waitingAnimation = new Bitmap(typeof(EvmeVioStyle).Assembly.GetManifestResourceStream(typeof(EvmeVioStyle), "Controls.WaitAnimation.ladeanimation_" + productIdentifier + ".gif"));
                }
                return _waitingAnimation;
            }
        }

        /// <summary>
        /// Full-strength colour of the current product, obtained through GetProductColor with
        /// ColorFull.
        /// </summary>
        public static Color EvmeVio_Product
        {
            get
            {
                return GetProductColor(ColorGraduations.ColorFull);
            }
        }

        /// <summary>
        /// Takes the identifier from the current licence when an application and a user manager
        /// exist, and reha otherwise; if GetCurrentLicense or the chained property read throws,
        /// reha is used as well.
        /// </summary>
        public static Color GetProductColor(ColorGraduations graduation)
        {
            try
            {
                return GetProductColor(graduation, EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.UserManager != null ? EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier : "reha");
            }
            catch (Exception e)
            {
                return GetProductColor(graduation, "reha");
            }
        }
        /// <summary>
        /// The graduation's integer value becomes the name suffix. For example, product fw with
        /// value 85 gives EvmeVio_fw_85. The enum values must therefore match the suffixes of the
        /// fields declared above. When there is no application instance, reha is used whatever
        /// identifier was passed.
        /// </summary>
        public static Color GetProductColor(ColorGraduations graduation, string productIdentifier)
        {
            try
            {
                // A null identifier formats as an empty segment, for example EvmeVio__85, which
                // matches no field and yields black.
                string propertyName = string.Format("EvmeVio_{0}_{1}", (EvmeVioApplication.Instance == null ? "reha" : productIdentifier), (int)graduation);

                Color color = GetColorByName(propertyName);

                return color;
            }
            catch (Exception e)
            {
                // Reached only if formatting or the lookup throws; it repeats the lookup with
                // reha.
                string propertyName = string.Format("EvmeVio_{0}_{1}", ("reha"), (int)graduation);

                Color color = GetColorByName(propertyName);

                return color;
            }
        }

        /// <summary>
        /// Scans only public static fields declared as Color and compares names exactly and
        /// case-sensitively, on every call. Besides product palettes it also finds the grays, Okay
        /// and the other named colours.
        /// </summary>
        internal static Color GetColorByName(string name)
        {
            foreach (var field in typeof(EvmeVioStyle).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
            {
                if (field.FieldType == typeof(Color) && field.Name == name)
                {
                    return (Color)field.GetValue(null);
                }
            }
            // Black is the result for any name that has no matching Color field.
            return Color.Black;
        }

        /// <summary>
        ///     LOGO
        /// </summary>
        public static Image GetLogo(string productIdentifier)
        {
            // The identifier is inserted into the component path, so only identifiers with a
            // matching logo_{id}.png resource give an image; a null stream returns null.
            var fullStream = Resources.GetResourceStream("EvmeVio.GUI.Style;component/Resources/logo_" + productIdentifier + ".png");
            if (fullStream == null) return null;
            // The stream is left open, since Image.FromStream needs it for the lifetime of the
            // image.
            return Image.FromStream(fullStream);
        }
    }
}
