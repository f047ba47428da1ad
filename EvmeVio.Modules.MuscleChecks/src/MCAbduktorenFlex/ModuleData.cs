/*
 * Converts one stored muscle-check record into report values for its left and right side.
 * ModuleData maps to the MCAbduktorenFlex table and reports LeftValue, while ReportWrapperRight
 * reports RightValue from a ModuleData record whose fields FromWrappedData copies in. For each
 * side, ToReportParameter yields one value dated by its check or null, and CreateAverage reduces
 * an array of those values to a two-decimal mean.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.MuscleChecks.MCAbduktorenFlex;

namespace EvmeVio.Modules.MuscleChecks.MCAbduktorenFlex
{
    [DataTable("MCAbduktorenFlex")]
    public class ModuleData : MCModuleData
    {
        /// <summary>
        /// Returns the mean rounded to two decimals: for values 10, 11 and 11 it is 32 / 3 =
        /// 10.666…, which becomes 10.67. An empty array returns the boxed integer 0 before any
        /// division by Length.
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

        public override int GetActivationCode()
        {
            return 0x2122;
        }

        /// <summary>
        /// Returns null when LeftValue lies outside 0 to 120 inclusive, the left side is locked, or
        /// the check is missing or deleted. Because || short-circuits, IsDeleted is read only after
        /// relatedCheck is known to be non-null.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof (double), (double) LeftValue, MCCalculator.GetScaleValue(LeftValue, false));
        }
    }
}

namespace EvmeVio.Modules.MuscleChecks.MCAbduktorenFlex
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof (ModuleData); }
        }

        public override void FromWrappedData(Application.Modules.AbstractModuleData data)
        {
            // A non-ModuleData argument makes this cast throw InvalidCastException. A null
            // argument passes the cast and then fails on the first field read.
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
            // Applies the same 0 to 120 bounds and check tests as the left side, but to RightValue
            // and LockedRight, so 120 passes and 121 gives null.
            if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof (double), (double) RightValue, MCCalculator.GetScaleValue(RightValue, false));
        }
    }
}
