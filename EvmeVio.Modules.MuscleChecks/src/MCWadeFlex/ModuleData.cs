/*
 * Maps a stored left-side reading of the MCWadeFlex table to a dated report point, averages those
 * points to two decimals and supplies their scale. CreateAverage depends on every point holding
 * the boxed double that ToReportParameter creates.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.MuscleChecks.MCWadeFlex
{
    [DataTable("MCWadeFlex")]
    public class ModuleData : MCModuleData
    {
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // With no points the result is 0. Example: 20 and 25 sum to 45, and 45 / 2 = 22.5.
            if (parameter.Length == 0) return 0;
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // A reading below 0 or above 120, a locked left side, or an absent or deleted check
            // gives null. The null test must come before IsDeleted.
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted) return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)LeftValue, MCCalculator.GetScaleValue(LeftValue, false));
        }

        public override int GetActivationCode()
        {
            // This returns the same code as the MCWSKraft data class.
            return 0x2122;
        }
    }
}
