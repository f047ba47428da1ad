/*
 * Converts one MCAbduktorenKraft record into report values per side. ModuleData reports the left
 * measurement. ReportWrapperRight derives from it, takes its fields from an existing ModuleData
 * through FromWrappedData, and reports the right measurement instead. Each side's
 * ToReportParameter produces a double tagged with the check date and a scale value from
 * MCCalculator, which CreateAverage can then average.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.MuscleChecks.MCAbduktorenKraft;

namespace EvmeVio.Modules.MuscleChecks.MCAbduktorenKraft
{
    [DataTable("MCAbduktorenKraft")]
    public class ModuleData : MCModuleData
    {
        /// <summary>
        /// Sums every Parameter as a double, divides by the count and rounds to two places; 12, 13
        /// and 15 give 40 / 3 = 13.33. With no parameters it returns integer 0 instead.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return 0;
            }

            return Math.Round(parameter.Sum(param => (double) param.Parameter)/parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        /// <summary>
        /// A left value below 0 or above 120, a locked left side, or a null or deleted check all
        /// give null; for example, a value of -1 never reaches the ReportParameter constructor.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double) LeftValue, MCCalculator.GetScaleValue(LeftValue, false));
        }

        public override int GetActivationCode()
        {
            return 0x2122;
        }
    }

}

namespace EvmeVio.Modules.MuscleChecks.MCAbduktorenKraft
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof (ModuleData); }
        }

        public override void FromWrappedData(Application.Modules.AbstractModuleData data)
        {
            // Copies identifiers and both sides' values and locks, so the wrapper sees the whole
            // record. The wrapper's own fields stay at their defaults until this runs.
            var d = (ModuleData) data;
            CheckId = d.CheckId;
            CustomerId = d.CustomerId;
            DBId = d.DBId;
            InternalId = d.InternalId;
            RightValue = d.RightValue;
            LockedRight = d.LockedRight;
            LeftValue = d.LeftValue;
            LockedLeft = d.LockedLeft;
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return 0;
            }

            return Math.Round(parameter.Sum(param => (double) param.Parameter)/parameter.Length, 2);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Mirrors the left-side filter using RightValue and LockedRight; the null test
            // precedes IsDeleted, so a null check returns null without throwing.
            if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof (double), (double) RightValue, MCCalculator.GetScaleValue(RightValue, false));
        }
    }
}
