/*
 * Exposes the R side of the same EllbogenFlexion record for reports. The wrapper declares
 * ModuleData as its wrapped type and is filled from such a record by FromWrappedData.
 * ToReportParameter then reports MaximalNewtonR and ProzentR, and CreateAverage is inherited
 * unchanged. FromWrappedData must run first, or the R fields still hold their defaults.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using System;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.EasyTorque.Auswertung.EllbogenFlexion
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof (ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // Any argument that is not this namespace's ModuleData throws InvalidCastException.
            // The listed id fields and both sides' measurements are then copied across.
            var dat = (ModuleData) data;
            CheckId = dat.CheckId;
            CustomerId = dat.CustomerId;
            DBId = dat.DBId;
            InternalId = dat.InternalId;
            ProzentL = dat.ProzentL;
            ProzentR = dat.ProzentR;
            MaximalNewtonL = dat.MaximalNewtonL;
            MaximalNewtonR = dat.MaximalNewtonR;
            MeasurementL = dat.MeasurementL;
            MeasurementR = dat.MeasurementR;
            MaximalKraftL = dat.MaximalKraftL;
            MaximalKraftR = dat.MaximalKraftR;
            SkalaL = dat.SkalaL;
            SkalaR = dat.SkalaR;
        }

        public override IScale CreateReportScale()
        {
            // Returns null here, where the base ModuleData builds a colour scale.
            return null;
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // The same null rules as the base class, but tested on MaximalNewtonR.
            if (MaximalNewtonR < 0 || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, MaximalNewtonR.GetType(),
                                       Math.Round(MaximalNewtonR, 2), MCCalculator.GetScaleValue((int) ProzentR, false));
        }
    }
}
