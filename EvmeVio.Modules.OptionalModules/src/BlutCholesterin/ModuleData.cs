/*
 * Stores cholesterol results in the BlutCholesterin table by reusing the KleinesBlutbild data
 * handling, draws them on a green-yellow-red scale, and turns only the LDL/HDL quotient into a
 * report parameter for statistics.
 */
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Charts;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Database;
using EvmeVio.Modules.OptionalModules.KleinesBlutbild;

namespace EvmeVio.Modules.OptionalModules.BlutCholesterin
{
    [DataTable("BlutCholesterin")]
    public class ModuleData : OptionalModules.KleinesBlutbild.ModuleData
    {
        protected override ScaleType GetScaleType()
        {
            // Keep this in step with CreateReportScale, which uses the same scale type for
            // reports.
            return ScaleType.GreenYellowRed;
        }

        /// <summary>
        /// Only a non-deleted check with a recorded value produces a report parameter, and only for
        /// the Quotient test of this provider. Every other case returns null.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // Both checks must match; for example, an HDL test of this provider still returns
            // null.
            if (providerId != "BlutCholesterin" || TestId != "Quotient")
            {
                return null;
            }

            // -1 is the same missing-value marker that QuotientChanged pushes when HDL or LDL is
            // absent.
            if (Value == -1)
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, Value.GetType(), Value, ScaleValue);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.GreenYellowRed);
        }
    }
}
