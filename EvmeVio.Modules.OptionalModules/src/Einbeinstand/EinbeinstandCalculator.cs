/*
 * Turns an integer rating from 0 to 4 into a localized label, looking up one fixed UI string key
 * per value. Any other value, including the -1 that ModuleData uses for "not rated", yields an
 * empty string and no lookup.
 */
using EvmeVio.Application.Globalization;
using System;

namespace EvmeVio.Modules.OptionalModules.Einbeinstand
{
    public static class EinbeinstandCalculator
    {
        internal static String MapValue(int value)
        {
            switch (value)
            {
                case 0:
                    return GlobalizationManager.Instance.GetUIString(typeof(EinbeinstandCalculator), "ungenügend");
                case 1:
                    return GlobalizationManager.Instance.GetUIString(typeof(EinbeinstandCalculator), "mäßig");
                case 2:
                    return GlobalizationManager.Instance.GetUIString(typeof(EinbeinstandCalculator), "befriedigend");
                case 3:
                    return GlobalizationManager.Instance.GetUIString(typeof(EinbeinstandCalculator), "gut");
                case 4:
                    return GlobalizationManager.Instance.GetUIString(typeof(EinbeinstandCalculator), "super");
                // Out-of-range input falls through to here, so callers get an empty label rather
                // than an exception.
                default: 
                    return "";
            }
        }
    }
}
