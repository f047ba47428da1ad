/*
 * Statistics view over ModuleData. It names ModuleData as its wrapped type and copies ids and body
 * fields from a wrapped record. It reports weight as a parameter with no rating (-1) and offers no
 * report scale.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using System;
using System.Drawing;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class WeightStatisticsData : ModuleData
    {
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;

            // -1 marks a missing weight; like an absent or deleted check, it yields no parameter.
            if (Weight == -1)
                return null;


            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, Weight.GetType(), (double)Weight, -1);
        }


        public override IScale CreateReportScale()
        {
            return null;
        }




        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // The cast throws if data is not a ModuleData.
            var wd = (ModuleData)data;
            this.CheckId = wd.CheckId;
            this.CustomerId = wd.CustomerId;
            this.DBId = wd.DBId;
            this.InternalId = wd.InternalId;
            this.BMI = wd.BMI;
            this.Weight = wd.Weight;
            this.Size = wd.Size;
        }
    }
}
