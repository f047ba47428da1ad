/*
 * Turns a stored butterfly measurement record, marked with the "EasyTorqueButterfly" table name,
 * into values for statistics reports. ModuleData reports the left maximal Newton value, graded by
 * the left percentage, and supplies a coloured scale and an average of report values. The two
 * wrapper classes are filled from a ModuleData by FromWrappedData, which copies its identity
 * fields and both sides. After that one reports the left side and the other the right, and neither
 * has a scale. Until FromWrappedData has run, a wrapper's fields hold their defaults.
 */
using System;
using System.Linq;

using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.EasyTorque.Auswertung.Butterfly
{
	[DataTable("EasyTorqueButterfly")]
    public class ModuleData : BaseModuleData
    {
        /// <summary>
        /// Mean of the report values, rounded to two decimals; for 4.0 and 5.25 it is 9.25 / 2 =
        /// 4.625, which Math.Round turns into 4.62 under its default round-half-to-even rule.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // No parameters give 0, so the division is never by zero.
            if (parameter.Length == 0)
                return 0;

            // Each Parameter must hold a boxed double, because unboxing with (double) fails on any
            // other boxed type.
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            // The wrappers return null here, so this coloured scale comes only from the base
            // record.
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck)
        {
            // Nothing is reported for a negative left maximum, a null check or a deleted check; a
            // value of 0 is still reported.
            if (MaximalNewtonL < 0 || relatedCheck == null || relatedCheck.IsDeleted) { return null; }

            // The value is rounded to two decimals and dated by the check; the percentage is cut
            // to an int before grading, so 64.7 becomes 64.
            return new ReportParameter(providerId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round((double)MaximalNewtonL, 2), MCCalculator.GetScaleValue((int)ProzentL, false));
        }
	}

    /// <summary>
    /// Left-side report view; WrappedType tells callers to fill it from a ModuleData.
    /// </summary>
    public class ReportWrapperLeft : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // Throws InvalidCastException for any data that is not a ModuleData.
            var wrappedData = (ModuleData)data;

            // The identity fields link the wrapper to the same check, customer and database
            // record.
            CheckId = wrappedData.CheckId;
            CustomerId = wrappedData.CustomerId;
            DBId = wrappedData.DBId;
            InternalId = wrappedData.InternalId;

            // Both sides are taken over even though only the left values are reported.
            ProzentL = wrappedData.ProzentL;
            ProzentR = wrappedData.ProzentR;
            MaximalNewtonL = wrappedData.MaximalNewtonL;
            MaximalNewtonR = wrappedData.MaximalNewtonR;
            MeasurementL = wrappedData.MeasurementL;
            MeasurementR = wrappedData.MeasurementR;
            MaximalKraftL = wrappedData.MaximalKraftL;
            MaximalKraftR = wrappedData.MaximalKraftR;
            SkalaL = wrappedData.SkalaL;
            SkalaR = wrappedData.SkalaR;
        }

        public override IScale CreateReportScale()
        {
            return null;
        }

        public override IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck)
        {
            // Same rule as the base record: the left maximum, graded by the left percentage.
            if (MaximalNewtonL < 0 || relatedCheck == null || relatedCheck.IsDeleted) { return null; }

            return new ReportParameter(providerId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round((double)MaximalNewtonL, 2), MCCalculator.GetScaleValue((int)ProzentL, false));
        }
    }

    /// <summary>
    /// Right-side report view, filled from a ModuleData like the left one.
    /// </summary>
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            var wrappedData = (ModuleData)data;

            CheckId = wrappedData.CheckId;
            CustomerId = wrappedData.CustomerId;
            DBId = wrappedData.DBId;
            InternalId = wrappedData.InternalId;

            // The left values are copied too; ToReportParameter below reads only the right ones.
            ProzentL = wrappedData.ProzentL;
            ProzentR = wrappedData.ProzentR;
            MaximalNewtonL = wrappedData.MaximalNewtonL;
            MaximalNewtonR = wrappedData.MaximalNewtonR;
            MeasurementL = wrappedData.MeasurementL;
            MeasurementR = wrappedData.MeasurementR;
            MaximalKraftL = wrappedData.MaximalKraftL;
            MaximalKraftR = wrappedData.MaximalKraftR;
            SkalaL = wrappedData.SkalaL;
            SkalaR = wrappedData.SkalaR;
        }

        public override IScale CreateReportScale()
        {
            return null;
        }

        public override IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck)
        {
            // Uses the right maximum and the right percentage; a negative right maximum, or a
            // check that is missing or deleted, yields null.
            if (MaximalNewtonR < 0 || relatedCheck == null || relatedCheck.IsDeleted) { return null; }

            return new ReportParameter(providerId, relatedCheck.CheckDate, MaximalNewtonR.GetType(), Math.Round((double)MaximalNewtonR, 2), MCCalculator.GetScaleValue((int)ProzentR, false));
        }
    }
}
