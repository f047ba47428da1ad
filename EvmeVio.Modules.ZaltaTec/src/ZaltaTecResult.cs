/*
 * Carries a customer's four ZaltaTec classifications, as GetZaltaTecData returns them, and maps
 * enum values to embedded resource images for display. Each field starts as Undefined. The static
 * helpers pick an image with a switch, and any value without its own case gets a fallback image.
 */
namespace EvmeVio.Modules.ZaltaTec
{
    using System.Drawing;
    using System.Collections.Concurrent;
    using EvmeVio.Application.Modules;
    using EvmeVio.Application.Tools.Imaging;
    using EvmeVio.Application.Database;

    public class ZaltaTecResult
    {
        /// <summary>
        /// Because the fields start as Undefined, a result built without setting a field reports it
        /// as unset, not as the enum's zero member.
        /// </summary>
        public ModuleData.MetaTypes MetaType = ModuleData.MetaTypes.Undefined;

        public ModuleData.RecommendedSportsTypes RecommendedSportsType = ModuleData.RecommendedSportsTypes.Undefined;
        public ModuleData.SportsIntensities SportsIntensity = ModuleData.SportsIntensities.Undefined;
        public ModuleData.RatioTypes RatioType = ModuleData.RatioTypes.Undefined;

        /// <summary>
        /// Alpha to Delta each get their own image. Undefined, and any unnamed value cast into the
        /// enum, get UnknownR.
        /// </summary>
        public static Image MetaTypeIcon(ModuleData.MetaTypes metaType)
        {
            switch (metaType)
            {
                case ModuleData.MetaTypes.Alpha:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.Alpha_R;
            	case ModuleData.MetaTypes.Beta:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.Beta_R;
            	case ModuleData.MetaTypes.Gamma:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.Gamma_R;
            	case ModuleData.MetaTypes.Delta:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.Delta_R;
                default:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.UnknownR;
            }
        }

        /// <summary>
        /// Undefined, or any value other than Speed or Endurance, gets ESNoneIcon.
        /// </summary>
        public static Image SportsTypeIcon(ModuleData.RecommendedSportsTypes sportsType)
        {
            switch (sportsType)
            {
            	case ModuleData.RecommendedSportsTypes.Speed:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.Speed;
            	case ModuleData.RecommendedSportsTypes.Endurance:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.Endurance;
                default:
                    return EvmeVio.Modules.ZaltaTec.Properties.Resources.ESNoneIcon;
            }
        }

        /// <summary>
        /// This is the same resource that the XML export adds under the key "zaltatec_logo".
        /// </summary>
        public static Image ZaltaTecLogo()
        {
            return EvmeVio.Modules.ZaltaTec.Properties.Resources.zaltatec_fitness;
        }

        public static Image ZaltaTecIcon()
        {
            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ZaltaTecLogo120;
        }

        /// <summary>
        /// The sports type is chosen first and then the ratio: Endurance with Ratio3To1 gives
        /// ES3_1, and Speed with Ratio5To1 gives SE5_1. An Undefined value in either argument gives
        /// ES_None.
        /// </summary>
        public static Image RatioBar(ModuleData.RecommendedSportsTypes sportsType, ModuleData.RatioTypes ratio)
        {
            switch (sportsType)
            {
                case ModuleData.RecommendedSportsTypes.Speed:
                    switch (ratio)
                    {
                        case ModuleData.RatioTypes.Ratio2To1:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.SE2_1;
                        case ModuleData.RatioTypes.Ratio3To1:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.SE3_1;
                        case ModuleData.RatioTypes.Ratio5To1:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.SE5_1;
                        default:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ES_None;
                    }
                case ModuleData.RecommendedSportsTypes.Endurance:
                    switch (ratio)
                    {
                        case ModuleData.RatioTypes.Ratio2To1:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ES2_1;
                        case ModuleData.RatioTypes.Ratio3To1:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ES3_1;
                        case ModuleData.RatioTypes.Ratio5To1:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ES5_1;
                        default:
                            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ES_None;
                    }
            }
            // This line is reached only when the sports type is neither Speed nor Endurance, for
            // example Undefined.
            return EvmeVio.Modules.ZaltaTec.Properties.Resources.ES_None;
        }
    }
}
