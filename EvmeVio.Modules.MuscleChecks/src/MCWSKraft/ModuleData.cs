/*
 * Turns one stored left-side reading of this check table into a dated report point, averages such
 * points and picks the colour scale for them. ToReportParameter boxes the reading as a double,
 * which is what CreateAverage unboxes.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.MuscleChecks.MCWSKraft
{
    [DataTable("MCWSKraft")]
    public class ModuleData : MCModuleData
    {
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty set returns 0 instead of dividing by zero. Example: 10, 11 and 11 sum to
            // 32, and 32 / 3 = 10.666… rounds to 10.67.
            if (parameter.Length == 0) return 0;
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

         public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // A reading outside 0 to 120 inclusive, a locked left side, or a missing or deleted
            // check yields no point. Testing for null first keeps IsDeleted from being read on
            // null.
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted) return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)LeftValue, MCCalculator.GetScaleValue(LeftValue, false));
        }

         public override int GetActivationCode()
         {
             // ReportWrapperRight inherits this, so the right series reports the same code.
             return 0x2122;
         }
    }
}
