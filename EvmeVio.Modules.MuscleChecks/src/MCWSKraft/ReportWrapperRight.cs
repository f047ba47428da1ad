/*
 * Gives the right-side reading of the MCWSKraft table its own report series. It names the plain
 * ModuleData as the type it wraps and copies a stored record into itself. It then filters and
 * reports RightValue where the base class uses LeftValue. FromWrappedData has to run before
 * ToReportParameter, because otherwise the wrapper has no identifiers or values of its own to
 * report.
 */
using System;
using System.Linq;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCWSKraft
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // The cast throws InvalidCastException for any data that is not this namespace's
            // ModuleData. Both sides and both lock flags are copied, so the wrapper mirrors the
            // whole record.
            ModuleData source = (ModuleData)data;
            this.CheckId = source.CheckId;
            this.CustomerId = source.CustomerId;
            this.DBId = source.DBId;
            this.InternalId = source.InternalId;
            RightValue = source.RightValue;
            LockedRight = source.LockedRight;
            LeftValue = source.LeftValue;
            LockedLeft = source.LockedLeft;
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0) return 0;
            // This uses the same rounding as the left series, and the cast needs each Parameter to
            // be a boxed double. Example: 4 and 5 give 9 / 2 = 4.5.
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // 120 still passes, while 121 or a locked right side returns null. LeftValue and
            // LockedLeft play no part here.
            if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted) return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)RightValue, MCCalculator.GetScaleValue(RightValue, false));
        }
    }
}
