/*
 * Turns a stored adductor measurement record, marked with the "EasyTorqueAdductoren" table name,
 * into values for statistics reports. ModuleData reports the left maximal Newton value, grades it
 * by the left percentage, and supplies a coloured scale and an average. ReportWrapperLeft and
 * ReportWrapperRight copy every field from a ModuleData in FromWrappedData. They then report the
 * left or the right side and supply no scale. FromWrappedData has to run before ToReportParameter
 * on a wrapper, because otherwise its fields keep their default values.
 */
using System;
using System.Linq;

using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;


namespace EvmeVio.Modules.EasyTorque.Auswertung.Adductoren
{
	[DataTable("EasyTorqueAdductoren")]
    public class ModuleData : BaseModuleData
    {
        /// <summary>
        /// Averages the values of the given report parameters and rounds to two decimals; for 10.0,
        /// 11.0 and 12.5 the sum 33.5 divided by 3 is 11.1666…, returned as 11.17.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array returns 0 at once instead of dividing by a zero length.
            if (parameter.Length == 0)
                return 0;

            // The (double) cast unboxes each Parameter, so it only succeeds when that object holds
            // a boxed double, such as the rounded value built in ToReportParameter.
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            // Only the base record supplies this scale; both wrappers override it with null.
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck)
        {
            // A negative left maximum such as -1, or a check that is missing or deleted, gives
            // null and nothing is reported; zero still passes.
            if (MaximalNewtonL < 0 || relatedCheck == null || relatedCheck.IsDeleted) { return null; }

            // The reported value is the left maximum rounded to two decimals and dated by the
            // check; the left percentage is truncated to int before MCCalculator.GetScaleValue, so
            // 79.9 becomes 79.
            return new ReportParameter(providerId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round((double)MaximalNewtonL, 2), MCCalculator.GetScaleValue((int)ProzentL, false));
        }
    }

    /// <summary>
    /// Reports the left side; WrappedType names ModuleData as the type it is filled from.
    /// </summary>
    public class ReportWrapperLeft : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // The cast throws InvalidCastException when data is not a ModuleData.
            var wrappedData = (ModuleData)data;

            // The identity fields come first so the wrapper refers to the same check, customer and
            // record as its source.
            CheckId = wrappedData.CheckId;
            CustomerId = wrappedData.CustomerId;
            DBId = wrappedData.DBId;
            InternalId = wrappedData.InternalId;

            // Both sides are copied even though this wrapper reports only the left values.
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
            // Same test and result as the base ModuleData: left maximum, graded by the left
            // percentage.
            if (MaximalNewtonL < 0 || relatedCheck == null || relatedCheck.IsDeleted) { return null; }

            return new ReportParameter(providerId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round((double)MaximalNewtonL, 2), MCCalculator.GetScaleValue((int)ProzentL, false));
        }
    }

    /// <summary>
    /// Reports the right side and is filled from a ModuleData in the same way as the left wrapper.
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

            // The left values are copied as well, but only the right ones are read below.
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
            // Swaps in the right maximum and the right percentage; a negative right maximum, or a
            // check that is missing or deleted, gives null.
            if (MaximalNewtonR < 0 || relatedCheck == null || relatedCheck.IsDeleted) { return null; }

            return new ReportParameter(providerId, relatedCheck.CheckDate, MaximalNewtonR.GetType(), Math.Round((double)MaximalNewtonR, 2), MCCalculator.GetScaleValue((int)ProzentR, false));
        }
    }
}
