/*
 * Reports the right-side value of a stored MCGrosserBrustmuskelKraft ModuleData record.
 * WrappedType names ModuleData as the source type. FromWrappedData copies that record's ids and
 * both sides' values into this instance. ToReportParameter then emits RightValue instead of
 * LeftValue, so FromWrappedData has to run first for RightValue and LockedRight to hold the
 * record's data.
 */
using System;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCGrosserBrustmuskelKraft
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get
            {
                return typeof(ModuleData);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when data is not a ModuleData. The left-side fields
        /// are copied as well, so this instance carries the whole record and not only the right
        /// side.
        /// </summary>
        public override void FromWrappedData(AbstractModuleData data)
        {
            ModuleData parent = (ModuleData)data;
            this.CheckId = parent.CheckId;
            this.CustomerId = parent.CustomerId;
            this.DBId = parent.DBId;
            this.InternalId = parent.InternalId;
            this.RightValue = parent.RightValue;
            this.LockedRight = parent.LockedRight;
            this.LeftValue = parent.LeftValue;
            this.LockedLeft = parent.LockedLeft;
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        /// <summary>
        /// An empty array returns 0. Otherwise, for example, 70 and 71 give 141 / 2 = 70.5, which
        /// rounding to two decimals leaves unchanged.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
                return 0;
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / (double)parameter.Length, 2);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // The range 0 to 120 is inclusive. A locked right value, a missing check or a deleted
            // check also yields null, so no right-side point is reported.
            if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)RightValue, MCCalculator.GetScaleValue(RightValue, false));
        }
    }
}
