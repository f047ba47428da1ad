/*
 * Presents the left side of a stored abductor record as its own report entry. FromWrappedData
 * copies the values from the ModuleData type that WrappedType names. ToReportParameter then builds
 * the report value from the left-side force and percentage. This wrapper supplies no scale of its
 * own.
 */
using System;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung.Abductoren
{
    public class ReportWrapperLeft : ModuleData
    {
        public override Type WrappedType { get { return typeof(Modules.EasyTorque.Auswertung.Abductoren.ModuleData); } }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // A null argument fails on the first property read, and any other type fails the cast
            // with InvalidCastException.
            Modules.EasyTorque.Auswertung.Abductoren.ModuleData d = (Modules.EasyTorque.Auswertung.Abductoren.ModuleData)data;
            this.CheckId = d.CheckId;
            this.CustomerId = d.CustomerId;
            this.DBId = d.DBId;
            this.InternalId = d.InternalId;
            this.ProzentL = d.ProzentL;
            this.ProzentR = d.ProzentR;
            this.MaximalNewtonL = d.MaximalNewtonL;
            this.MaximalNewtonR = d.MaximalNewtonR;
            this.MeasurementL = d.MeasurementL;
            this.MeasurementR = d.MeasurementR;
            this.MaximalKraftL = d.MaximalKraftL;
            this.MaximalKraftR = d.MaximalKraftR;
            this.SkalaL = d.SkalaL;
            this.SkalaR = d.SkalaR;
        }

        public override IScale CreateReportScale()
        {
            // No scale here, unlike the base class, which returns a six-colour ScaleRenderer.
            return null;
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (MaximalNewtonL < 0d || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // Rounded to two places, so 152.346 becomes 152.35. The grade uses ProzentL cast to
            // int, so 73.8 gives 73.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round(MaximalNewtonL, 2),
                MCCalculator.GetScaleValue((int)ProzentL, false)
                );
        }
    }
}
