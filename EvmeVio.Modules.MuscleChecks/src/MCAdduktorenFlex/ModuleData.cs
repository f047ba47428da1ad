/*
 * Converts one MCAdduktorenFlex record into report values for each side. ModuleData reports
 * LeftValue and ReportWrapperRight reports RightValue. The wrapper must first receive a record
 * through FromWrappedData, because its ToReportParameter reads only the fields copied there. Both
 * classes average with the same rounded mean and build the same ScaleRenderer type.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.MuscleChecks.MCAdduktorenFlex;

namespace EvmeVio.Modules.MuscleChecks.MCAdduktorenFlex
{
    [DataTable("MCAdduktorenFlex")]
    public class ModuleData : MCModuleData
    {
        /// <summary>
        /// The mean is rounded to two decimals, so 20 and 25 give 45 / 2 = 22.5. An empty array
        /// short-circuits to the integer 0, avoiding a zero divisor.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return 0;
            }

            // The double cast matches ToReportParameter, which stores the measurement as a double.
            return Math.Round(parameter.Sum(param => (double) param.Parameter)/parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        /// <summary>
        /// Null means no report value: out of the 0 to 120 inclusive range, locked on the left, or
        /// no live check. The date comes from the check, not the record.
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

namespace EvmeVio.Modules.MuscleChecks.MCAdduktorenFlex
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof (ModuleData); }
        }

        public override void FromWrappedData(Application.Modules.AbstractModuleData data)
        {
            // The cast throws for any type other than ModuleData or a subclass. A null argument
            // fails at the first property access.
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
            // Range, lock and check tests for the right side; 0 and 120 are accepted, negatives
            // and anything above 120 give null.
            if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof (double), (double) RightValue, MCCalculator.GetScaleValue(RightValue, false));
        }
    }
}
