/*
 * Makes the right-side result of a stored ModuleData record available to reports. FromWrappedData
 * copies a record of WrappedType into this instance, and ToReportParameter then works only on
 * those copied fields.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.DravoNo.ResultModule.RumpfmuskulaturSitzend
{
    public class ReportWrapperRight : ModuleData
    {
        public override Type WrappedType
        {
            get { return typeof(ModuleData); }
        }

        public override void FromWrappedData(AbstractModuleData data)
        {
            // A record of any other type makes the cast throw. The key, degree, index, skip and
            // switch fields are copied.
            ModuleData convert = (ModuleData)data;
            CheckId = convert.CheckId;
            CustomerId = convert.CustomerId;
            DBId = convert.DBId;
            InternalId = convert.InternalId;
            DegreeLeft = convert.DegreeLeft;
            DegreeRight = convert.DegreeRight;
            IndexLeft = convert.IndexLeft;
            IndexRight = convert.IndexRight;
            IsSwitched = convert.IsSwitched;
            SkippedLeft = convert.SkippedLeft;
            SkippedRight = convert.SkippedRight;
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Null, meaning nothing is reported, results from a right index outside 0 to 20, a
            // skipped right side, or a missing or deleted check. So -1, the UI's empty marker, is
            // dropped, and 20.1 is dropped too.
            if (IndexRight < 0 || IndexRight > 20 || SkippedRight || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }
            else
            {
                // Reports the raw right index as a Double along with its converted scale position.
                return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(Double), IndexRight, DravoNoScaleConverter.GetScaleIndex(IndexRight));
            }
        }

        public override IScale CreateReportScale()
        {
            // Same colored 100-percent scale type as the ModuleUI scale control.
            return new GUI.Controls.ScaleRenderer(ScaleType.Colored100PercentScale);
        }
    }
}
