/*
 * Presents the right side of a stored hand record as its own report entry. FromWrappedData copies
 * fourteen values from a hand ModuleData. ToReportParameter reports MaximalNewtonR with a grade
 * from ProzentR, keyed by InternalId. The scale comes back null.
 */
using System;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung.Hand
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType { get { return typeof(Modules.EasyTorque.Auswertung.Hand.ModuleData); } }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // ToReportParameter reads values this copy sets, namely MaximalNewtonR and ProzentR.
            Modules.EasyTorque.Auswertung.Hand.ModuleData d = (Modules.EasyTorque.Auswertung.Hand.ModuleData)data;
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
            return null;
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (MaximalNewtonR < 0d || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // Math.Round rounds half to even by default. The int cast drops any fraction of
            // ProzentR, so 64.9 gives a grade input of 64.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, MaximalNewtonR.GetType(), Math.Round(MaximalNewtonR, 2),
                MCCalculator.GetScaleValue((int)ProzentR, false)
                );
        }
    }
}
