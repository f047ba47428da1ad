/*
 * Re-presents a MCBreiterRueckenmuskelKraft record so that its right side is reported.
 * FromWrappedData copies identifiers, both values and both locks from a ModuleData. The overridden
 * ToReportParameter reads RightValue and LockedRight instead of the left fields, and averaging and
 * the scale match the base.
 */
using System;
using System.Linq;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCBreiterRueckenmuskelKraft
{
    /// <summary>
    /// Deriving from ModuleData brings in its table mapping and GetActivationCode.
    /// </summary>
    public class ReportWrapperRight : ModuleData
    {
        #region IDataWrapper Members

        /// <summary>
        /// FromWrappedData's cast accepts only this type or a subtype.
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
            // A null argument gets through the cast and fails on the next line; any other type
            // throws InvalidCastException.
            ModuleData moduleData = (ModuleData)data;
            this.CheckId = moduleData.CheckId;
            this.CustomerId = moduleData.CustomerId;
            this.DBId = moduleData.DBId;
            this.InternalId = moduleData.InternalId;
            this.RightValue = moduleData.RightValue;
            this.LockedRight = moduleData.LockedRight;
            // Left data is copied as well, although only the right value is reported.
            this.LeftValue = moduleData.LeftValue;
            this.LockedLeft = moduleData.LockedLeft;
        }

        #endregion

        #region IModuleDataReportable Members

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
            // Returns null unless the right value is between 0 and 120 inclusive and unlocked, and
            // the check exists and is not deleted. The null test comes before IsDeleted, so a
            // missing check is never dereferenced.
            if (this.RightValue < 0 || this.RightValue > 120 || this.LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            // The point holds the InternalId, the check date, the right value as a double and
            // MCCalculator's scale value for it.
            return new ReportParameter(
                this.InternalId,
                relatedCheck.CheckDate,
                typeof(Double),
                (double)this.RightValue,
                MCCalculator.GetScaleValue(this.RightValue, false));
        }

        #endregion
    }
}
