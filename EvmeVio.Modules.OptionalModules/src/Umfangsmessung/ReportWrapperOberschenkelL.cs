/*
 * Reduces a ModuleData record to the left thigh circumference for reporting. FromWrappedData
 * copies the identifying fields CheckId, CustomerId, DBId and InternalId together with
 * OberschenkelL. ToReportParameter then builds a ReportParameter from InternalId, the related
 * check's date and that value.
 */
using System;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.Umfangsmessung
{
    public class ReportWrapperOberschenkelL
        : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // This is a direct cast, so a source that is not a ModuleData throws
            // InvalidCastException.
            ModuleData d = (ModuleData)data;

            this.CheckId = d.CheckId;
            this.CustomerId = d.CustomerId;
            this.DBId = d.DBId;
            this.InternalId = d.InternalId;

            OberschenkelL = d.OberschenkelL;
        }

        public override IScale CreateReportScale()
        {
            return null; // no kind of default scale
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }


            // An OberschenkelL of -1 is treated as not entered, and no parameter results.
            if (OberschenkelL == -1d)
            {
                return null;
            }

            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, OberschenkelL.GetType(),
                                       OberschenkelL, -1);
        }
    }
}
