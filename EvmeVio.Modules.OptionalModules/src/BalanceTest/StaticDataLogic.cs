/*
 * Reports whether any measurement in a group has been entered, treating -1 as the marker for "no
 * value" and anything else as present. Each group predicate reads twelve fields of the same
 * ModuleData: six numbered positions, each with an L and an R field. AnyValueLegReaches and
 * AnyValueArmReaches each combine three group predicates with short-circuit OR, so they are true
 * as soon as any one of their thirty-six fields holds a value. moduleData is dereferenced directly
 * and must not be null.
 */
namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    internal static class StaticDataLogic
    {
        #region Subroutins

        /// <summary>
        /// Checks PM first, then AN, then PL, and stops at the first group that has a value. The PL
        /// fields are read only when every PM and AN field is -1.
        /// </summary>
        internal static bool AnyValueLegReaches(ModuleData moduleData)
        {
            return AnyValuePMMeasurements(moduleData) ||
                AnyValueANMeasurements(moduleData) ||
                AnyValuePLMeasurements(moduleData);
        }

        /// <summary>
        /// Any single field differing from -1 makes the result true. For example, if only
        /// MeasurementIL4R is 12, the method returns true. If all twelve fields are -1, it returns
        /// false.
        /// </summary>
        internal static bool AnyValueILMeasurements(ModuleData moduleData)
        {
            return moduleData.MeasurementIL1L != -1 ||
                moduleData.MeasurementIL1R != -1 ||
                moduleData.MeasurementIL2L != -1 ||
                moduleData.MeasurementIL2R != -1 ||
                moduleData.MeasurementIL3L != -1 ||
                moduleData.MeasurementIL3R != -1 ||
                moduleData.MeasurementIL4L != -1 ||
                moduleData.MeasurementIL4R != -1 ||
                moduleData.MeasurementIL5L != -1 ||
                moduleData.MeasurementIL5R != -1 ||
                moduleData.MeasurementIL6L != -1 ||
                moduleData.MeasurementIL6R != -1;
        }

        /// <summary>
        /// Same twelve-field test as the IL group, applied to the SL fields.
        /// </summary>
        internal static bool AnyValueSLMeasurements(ModuleData moduleData)
        {
            return moduleData.MeasurementSL1L != -1 ||
                moduleData.MeasurementSL1R != -1 ||
                moduleData.MeasurementSL2L != -1 ||
                moduleData.MeasurementSL2R != -1 ||
                moduleData.MeasurementSL3L != -1 ||
                moduleData.MeasurementSL3R != -1 ||
                moduleData.MeasurementSL4L != -1 ||
                moduleData.MeasurementSL4R != -1 ||
                moduleData.MeasurementSL5L != -1 ||
                moduleData.MeasurementSL5R != -1 ||
                moduleData.MeasurementSL6L != -1 ||
                moduleData.MeasurementSL6R != -1;
        }

        /// <summary>
        /// Same twelve-field test applied to the ME fields.
        /// </summary>
        internal static bool AnyValueMEMeasurements(ModuleData moduleData)
        {
            return moduleData.MeasurementME1L != -1 ||
                moduleData.MeasurementME1R != -1 ||
                moduleData.MeasurementME2L != -1 ||
                moduleData.MeasurementME2R != -1 ||
                moduleData.MeasurementME3L != -1 ||
                moduleData.MeasurementME3R != -1 ||
                moduleData.MeasurementME4L != -1 ||
                moduleData.MeasurementME4R != -1 ||
                moduleData.MeasurementME5L != -1 ||
                moduleData.MeasurementME5R != -1 ||
                moduleData.MeasurementME6L != -1 ||
                moduleData.MeasurementME6R != -1;
        }

        /// <summary>
        /// Evaluates ME, then SL, then IL, returning at the first group that reports a value. With
        /// every field at -1, all three groups are read and the result is false.
        /// </summary>
        internal static bool AnyValueArmReaches(ModuleData moduleData)
        {
            return AnyValueMEMeasurements(moduleData) ||
                AnyValueSLMeasurements(moduleData) ||
                AnyValueILMeasurements(moduleData);
        }


        /// <summary>
        /// Same twelve-field test applied to the PL fields. It runs last in AnyValueLegReaches.
        /// </summary>
        internal static bool AnyValuePLMeasurements(ModuleData moduleData)
        {
            return moduleData.MeasurementPL1L != -1 ||
                moduleData.MeasurementPL1R != -1 ||
                moduleData.MeasurementPL2L != -1 ||
                moduleData.MeasurementPL2R != -1 ||
                moduleData.MeasurementPL3L != -1 ||
                moduleData.MeasurementPL3R != -1 ||
                moduleData.MeasurementPL4L != -1 ||
                moduleData.MeasurementPL4R != -1 ||
                moduleData.MeasurementPL5L != -1 ||
                moduleData.MeasurementPL5R != -1 ||
                moduleData.MeasurementPL6L != -1 ||
                moduleData.MeasurementPL6R != -1;
        }

        /// <summary>
        /// Same twelve-field test applied to the AN fields.
        /// </summary>
        internal static bool AnyValueANMeasurements(ModuleData moduleData)
        {
            return moduleData.MeasurementAN1L != -1 ||
                moduleData.MeasurementAN1R != -1 ||
                moduleData.MeasurementAN2L != -1 ||
                moduleData.MeasurementAN2R != -1 ||
                moduleData.MeasurementAN3L != -1 ||
                moduleData.MeasurementAN3R != -1 ||
                moduleData.MeasurementAN4L != -1 ||
                moduleData.MeasurementAN4R != -1 ||
                moduleData.MeasurementAN5L != -1 ||
                moduleData.MeasurementAN5R != -1 ||
                moduleData.MeasurementAN6L != -1 ||
                moduleData.MeasurementAN6R != -1;
        }

        /// <summary>
        /// Same twelve-field test applied to the PM fields. It runs first in AnyValueLegReaches.
        /// </summary>
        internal static bool AnyValuePMMeasurements(ModuleData moduleData)
        {
            return moduleData.MeasurementPM1L != -1 ||
                moduleData.MeasurementPM1R != -1 ||
                moduleData.MeasurementPM2L != -1 ||
                moduleData.MeasurementPM2R != -1 ||
                moduleData.MeasurementPM3L != -1 ||
                moduleData.MeasurementPM3R != -1 ||
                moduleData.MeasurementPM4L != -1 ||
                moduleData.MeasurementPM4R != -1 ||
                moduleData.MeasurementPM5L != -1 ||
                moduleData.MeasurementPM5R != -1 ||
                moduleData.MeasurementPM6L != -1 ||
                moduleData.MeasurementPM6R != -1;
        }
        #endregion
    }
}
