/*
 * Makes report points from a stored MCGeraderBauchKraft record's LeftValue and averages them.
 * ToReportParameter emits LeftValue as a double only when it is unlocked and tied to an existing,
 * undeleted check. CreateAverage reduces those points to a mean rounded to two decimals.
 */
using System;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCGeraderBauchKraft
{
    [DataTable("MCGeraderBauchKraft")]
    public class ModuleData: MCModuleData
    {
        /// <summary>
        /// An empty array returns 0 before any division. Otherwise, for example, 50, 64 and 71 sum
        /// to 185, and 185 / 3 = 61.666… rounds to 61.67.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
                return 0;
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / (double)parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Both bounds are inclusive, so 0 and 120 pass while 120.5 or -1 yields null and the
            // check adds no point.
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)LeftValue, MCCalculator.GetScaleValue(LeftValue, false));
        }

        public override int GetActivationCode()
        {
            return 8482;
        }
    }
}
