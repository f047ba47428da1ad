/*
 * Wraps a ModuleData record so that reports see only its waist circumference. FromWrappedData
 * copies the four identifying fields and Taille. ToReportParameter yields a ReportParameter dated
 * by the related check, or null for a missing or deleted check or an unset value.
 */
using System;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.Umfangsmessung
{
    public class ReportWrapperTaille
        : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // This is a direct cast, so any non-ModuleData input throws InvalidCastException.
            ModuleData d = (ModuleData)data;

            this.CheckId = d.CheckId;
            this.CustomerId = d.CustomerId;
            this.DBId = d.DBId;
            this.InternalId = d.InternalId;

            Taille = d.Taille;
        }

        public override IScale CreateReportScale()
        {
            return null; // no kind of default scale
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;

            // -1 marks an unset waist value, and it gives null.
            if (Taille == -1d)
                return null;

            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, Taille.GetType(),
                                       Taille, -1);
        }
    }
}
