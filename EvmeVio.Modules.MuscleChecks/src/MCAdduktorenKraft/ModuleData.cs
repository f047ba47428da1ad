/*
 * Converts one record stored in the MCAdductorenKraft table into report values for each side.
 * ModuleData reports LeftValue. ReportWrapperRight copies a ModuleData record through
 * FromWrappedData and reports RightValue. Each ToReportParameter returns null when the value is
 * out of range, locked, or has no live check; otherwise it returns a dated double, and
 * CreateAverage reduces an array of these to a two-decimal mean.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.MuscleChecks.MCAdduktorenKraft;

namespace EvmeVio.Modules.MuscleChecks.MCAdduktorenKraft
{
    [DataTable("MCAdductorenKraft")]
    public class ModuleData : MCModuleData
    {
        /// <summary>
        /// Divides the summed doubles by the array length and rounds to two decimals; 30, 31 and 31
        /// give 92 / 3 = 30.666…, which becomes 30.67. For an empty array it returns integer 0.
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

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Testing the check first, in its own if, gives the same results as the single
            // combined condition used by the right side.
            if (relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }
            // Accepts 0 through 120 inclusive on an unlocked left side; 120.5 would already give
            // null.
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft)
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

namespace EvmeVio.Modules.MuscleChecks.MCAdduktorenKraft
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof (ModuleData); }
        }

        public override void FromWrappedData(Application.Modules.AbstractModuleData data)
        {
            // An argument that is not a ModuleData throws InvalidCastException here. Locks are
            // copied together with values, so a locked side stays excluded in the wrapper.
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
            // The null test runs before IsDeleted is read, so a missing check returns null instead
            // of throwing.
            if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double) RightValue, MCCalculator.GetScaleValue(RightValue, false));
        }
    }
}
