/*
 * Persists one MCBeinstreckerFlex muscle-check result and exposes its left value for reports. A
 * value in range becomes a dated point with a scale value, and a set of points averages to a
 * two-decimal mean.
 */
using System;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCBeinstreckerFlex
{
    /// <summary>
    /// Maps the class to the MCBeinstreckerFlex table; the side values and locks are inherited.
    /// </summary>
    [DataTable("MCBeinstreckerFlex")]
    public class ModuleData : MCModuleData
    {
        #region IModuleDataReportable Members

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array would otherwise compute 0.0 / 0.0, which is NaN, so the integer 0 is
            // returned.
            if (parameter.Length == 0) return 0; // error

            // Example: points 10, 11 and 12.5 give 33.5 / 3 = 11.1666..., which rounds to 11.17.
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / (double)parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            // bei Abweichungsanzeige die MCScale nehmen; bei Mittelwertanzeige ScaleRenderer
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Null is returned for a left value below 0 or above 120, a locked left side, or a
            // missing or deleted check. The values 0 and 120 are kept.
            if (this.LeftValue < 0 || this.LeftValue > 120 || this.LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            return new ReportParameter(
                this.InternalId,
                relatedCheck.CheckDate,
                typeof(Double),
                (double)this.LeftValue,
                MCCalculator.GetScaleValue(this.LeftValue, false));
        }

        #endregion

        /// <summary>
        /// Fixed value; ReportWrapperRight here inherits it unchanged.
        /// </summary>
        public override int GetActivationCode() { return 8482; }
    }
}
