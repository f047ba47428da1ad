/*
 * Holds one stored evaluation result (points, measure index, rating, description text and two
 * image blobs) as database-bound fields and turns it into report data. ToReportParameter yields
 * one report point per check, and CreateAverage averages those points. Points and MeasureIndex
 * start at -1 until a measurement is stored.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.TheraBalance.Auswertung
{
    public class BaseModuleData : AbstractReportModuleData
    {
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            return null;
        }
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // No report point is produced for a missing or deleted check, so averages only include
            // checks that still exist.
            if (relatedCheck == null || relatedCheck.IsDeleted) return null;
            // -1 is the field's initial value, so a record that never received points is left out
            // of reports.
            if (Points == -1) return null;
            // The date comes from the related check, not from this record, and the measure index
            // travels along with the points.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, Points.GetType(), Points, MeasureIndex);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.None);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty set yields 0 rather than dividing by zero.
            if(parameter.Length == 0) return 0;
            // The parameters carry the points as boxed ints (see ToReportParameter), so each is
            // converted rather than unboxed as double. Example: 4 and 6 give 5.0.
            return parameter.Sum(param => System.Convert.ToDouble(param.Parameter)) / parameter.Length;
        }

        #region Data bindings to database

        [DataField("Points", true, DataFieldTypes.Integer)]
        public int Points = -1;

        [DataField("MeasureIndex", true, DataFieldTypes.Integer)]
        public int MeasureIndex = -1;

        [DataField("Beurteilung", true, DataFieldTypes.Double)]
        public double Beurteilung = -1;
        
        [DataField("DescriptionText", false, DataFieldTypes.Text)]
        public string Text = "";

        [DataField("ResultImage", false, DataFieldTypes.Blob)]
        public object ResultImageData = new byte[] { };

        [DataField("AnalysisImage", false, DataFieldTypes.Blob)]
        public object AnalysisImageData = new byte[] { };

        #endregion
    }
}
