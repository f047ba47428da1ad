/*
 * Provides a left-side report view of a MCBizepsKraft record, paired with ReportWrapperRight in
 * the same namespace. FromWrappedData copies identifiers, both values and both locks from a
 * ModuleData. ToReportParameter, CreateAverage and CreateReportScale repeat the base class's
 * left-side behaviour, so the points match those of ModuleData itself.
 */
using System;
using System.Linq;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCBizepsKraft
{
    /// <summary>
    /// Inherits the table mapping and GetActivationCode from ModuleData.
    /// </summary>
    public class ReportWrapperLeft : ModuleData
    {
        #region IDataWrapper Members

        /// <summary>
        /// FromWrappedData's cast relies on this type, so only ModuleData or a subtype may be
        /// passed to it.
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
            // A null argument passes the cast and then fails on the next line; a foreign type
            // throws InvalidCastException.
            ModuleData moduleData = (ModuleData)data;
            this.CheckId = moduleData.CheckId;
            this.CustomerId = moduleData.CustomerId;
            this.DBId = moduleData.DBId;
            this.InternalId = moduleData.InternalId;
            this.RightValue = moduleData.RightValue;
            this.LockedRight = moduleData.LockedRight;
            this.LeftValue = moduleData.LeftValue;
            // The right fields are copied too, although this class reports only the left side.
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
            // Stops an empty array from reaching 0.0 / 0.0, which would give NaN; the integer 0 is
            // returned instead.
            if (parameter.Length == 0) return 0; // error

            // Example: points 10, 11 and 12.5 give 33.5 / 3 = 11.1666..., which rounds to 11.17.
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / (double)parameter.Length, 2);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Returns null for a left value outside 0 to 120 inclusive, a locked left side, or a
            // missing or deleted check. The null test runs before IsDeleted is read.
            if (this.LeftValue < 0 || this.LeftValue > 120 || this.LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            // The point holds the InternalId, the check date, the left value as a double and
            // MCCalculator's scale value for it.
            return new ReportParameter(
                this.InternalId,
                relatedCheck.CheckDate,
                typeof(Double),
                (double)this.LeftValue,
                MCCalculator.GetScaleValue(this.LeftValue, false));
        }

        #endregion
    }
}
