/*
 * Reports the right side of a MCBeinbeugerKraft record. FromWrappedData copies identifiers, both
 * values and both locks from a ModuleData. ToReportParameter then emits a point for RightValue,
 * and CreateAverage and CreateReportScale work as in ModuleData.
 */
using System;
using System.Linq;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Database;

namespace EvmeVio.Modules.MuscleChecks.MCBeinbeugerKraft
{
    /// <summary>
    /// Derives from MCModuleData directly rather than from ModuleData. For that reason it overrides
    /// GetActivationCode itself further down.
    /// </summary>
    public class ReportWrapperRight : MCModuleData
    {
        #region IDataWrapper Members

        /// <summary>
        /// Declares ModuleData as the source type, and FromWrappedData's cast depends on that.
        /// </summary>
        public override Type WrappedType
        {
            get
            {
                return typeof(ModuleData);
            }
        }

        public override void FromWrappedData(EvmeVio.Application.Modules.AbstractModuleData data)
        {
            // Null passes the cast and then fails on the next line; a non-ModuleData throws
            // InvalidCastException.
            ModuleData moduleData = (ModuleData)data;
            this.CheckId = moduleData.CheckId;
            this.CustomerId = moduleData.CustomerId;
            this.DBId = moduleData.DBId;
            this.InternalId = moduleData.InternalId;
            this.RightValue = moduleData.RightValue;
            this.LockedRight = moduleData.LockedRight;
            // Left data is copied too, although only the right side is reported.
            this.LeftValue = moduleData.LeftValue;
            this.LockedLeft = moduleData.LockedLeft;
        }

        #endregion

        public override IScale CreateReportScale()
        {
            // bei Abweichungsanzeige die MCScale nehmen; bei Mittelwertanzeige ScaleRenderer
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array would otherwise give NaN from 0.0 / 0.0, so the integer 0 is
            // returned.
            if (parameter.Length == 0) return 0; // error

            // Example: points 10, 11 and 12.5 give 33.5 / 3 = 11.1666..., which rounds to 11.17.
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / (double)parameter.Length, 2);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Returns null unless RightValue is between 0 and 120 inclusive, LockedRight is false
            // and the check exists and is not deleted. Checking for null first keeps IsDeleted
            // from being read on a missing check.
            if (this.RightValue < 0 || this.RightValue > 120 || this.LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            // The point holds the InternalId, the check date, the right value as a double and the
            // scale value MCCalculator derives from it.
            return new ReportParameter(
                this.InternalId,
                relatedCheck.CheckDate,
                typeof(Double),
                (double)this.RightValue,
                MCCalculator.GetScaleValue(this.RightValue, false));
        }
        /// <summary>
        /// Returns the same value as ModuleData in this namespace, because this class does not
        /// inherit that override.
        /// </summary>
        public override int GetActivationCode() { return 8482; }
    }
}
