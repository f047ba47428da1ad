/*
 * Turns an FBA rating stored as an integer into a localized rating text and a scale index. The
 * enum fixes the stored values 0 to 3, plus -1 for a missing rating. EvaluateFBA looks up one UI
 * string per value. MapToScaleValue passes the number through unchanged, so the rating itself
 * serves as the scale position. Both methods have enum overloads that only cast and delegate to
 * the int versions.
 */
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.OptionalModules.FBA
{
	public static class FBALogic
	{
        public enum FBAValues
        {
            PalmToGround = 3,
            FingerToGround = 2,
            FingerToShin = 1,
            FingerToKnee = 0,
            Undefined = -1,
        }

        /// <summary>
        /// Any value outside -1..3, such as 4 or -2, falls to the default branch and yields an
        /// empty string instead of a localized text.
        /// </summary>
        public static string EvaluateFBA(int fbaValue)
        {
            switch(fbaValue)
            {
                case (int)FBAValues.FingerToKnee:
                    return GlobalizationManager.Instance.GetUIString(typeof(FBALogic), "ungenügend");
                case (int)FBAValues.FingerToShin:
                    return GlobalizationManager.Instance.GetUIString(typeof(FBALogic), "mäßig");
                case (int)FBAValues.FingerToGround:
                    return GlobalizationManager.Instance.GetUIString(typeof(FBALogic), "gut");
                case (int)FBAValues.PalmToGround:
                    return GlobalizationManager.Instance.GetUIString(typeof(FBALogic), "super");
                case (int)FBAValues.Undefined:
                    return GlobalizationManager.Instance.GetUIString(typeof(FBALogic), "undefined");
                default:
                    return "";
            }
        }
        public static string EvaluateFBA(FBAValues fbaValue)
        {
            return EvaluateFBA((int)fbaValue);
        }

        /// <summary>
        /// Identity mapping: a rating of 2 gives scale index 2, so enum order and scale order must
        /// stay the same.
        /// </summary>
        public static int MapToScaleValue(int fbaValue)
        {
            return fbaValue;
        }

        public static int MapToScaleValue(FBAValues fbaValue)
        {
            return MapToScaleValue((int)fbaValue);
        }
    }
}
