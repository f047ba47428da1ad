/*
 * Reports the left-side reading of the MCWadeKraft table as a dated point, averages those points
 * rounded to two decimals and names the scale used to colour them. The right-side wrapper derives
 * from this class and reuses all of it except the side it reads.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.MuscleChecks.MCWadeKraft
{
    [DataTable("MCWadeKraft")]
    public class ModuleData : MCModuleData
    {
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty set returns 0 and avoids a division by zero. Example: 7, 8 and 8 give 23 /
            // 3 = 7.666…, which rounds to 7.67.
            if (parameter.Length == 0) return 0;
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

         public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // A reading outside 0 to 120 inclusive, a locked left side, or a null or deleted check
            // gives null, so no point is reported. The null check must precede IsDeleted.
            if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted) return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)LeftValue, MCCalculator.GetScaleValue(LeftValue, false));
        }

         public override int GetActivationCode()
         {
             // ReportWrapperRight does not override this, so both series share the code.
             return 0x2120;
         }
    }
}
