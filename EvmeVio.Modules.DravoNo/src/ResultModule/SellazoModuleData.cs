/*
 * Holds one stored DravoNo result for a customer: raw left and right indices and degrees that
 * default to -1, per-side skip flags, and a flag that swaps the sides. ToMcSellazoData converts it
 * to scale indices for the muscle-check display, while the report members turn the left index into
 * a chart parameter and average such parameters.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace EvmeVio.Modules.DravoNo.ResultModule
{
    public class SellazoModuleData : AbstractReportModuleData
    {
        #region Fields
        [DataField("DegreeLeft", true, DataFieldTypes.Integer)]
        public int DegreeLeft = -1;
        [DataField("DegreeRight", true, DataFieldTypes.Integer)]
        public int DegreeRight = -1;
        [DataField("IndexLeft", true, DataFieldTypes.Double)]
        public double IndexLeft = -1;
        [DataField("IndexRight", true, DataFieldTypes.Double)]
        public double IndexRight = -1;
        [DataField("IsSwitched", false, DataFieldTypes.Boolean)]
        public bool IsSwitched = false;
        /// <summary>
        /// True, wenn Test links übersprungen wurde.
        /// </summary>
        [DataField("SkippedLeft", true, DataFieldTypes.Boolean)]
        public bool SkippedLeft;
        /// <summary>
        /// True, wenn Test rechts übersprungen wurde.
        /// </summary>
        [DataField("SkippedRight", true, DataFieldTypes.Boolean)]
        public bool SkippedRight;
        #endregion Fields

        /// <summary>
        /// The report XML for this item is an empty dataitem element; none of the fields are
        /// written into it.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            return doc.CreateElement("dataitem");
        }

        /// <summary>
        /// Konvertiert die Rohdaten des Geräts in MC Data.
        /// </summary>
        public MCSellazoData ToMcSellazoData()
        {
            // IsSwitched swaps the sides together with their skip flags; e.g. IndexLeft 3.2 and
            // IndexRight 8.9, switched, give left index 8 and right index 3. The locked and
            // single-sided flags are false.
            return new MCSellazoData(
                DravoNoScaleConverter.GetScaleIndex(IsSwitched ? IndexRight : IndexLeft),
                IsSwitched ? SkippedRight : SkippedLeft,
                false,
                DravoNoScaleConverter.GetScaleIndex(IsSwitched ? IndexLeft : IndexRight),
                IsSwitched ? SkippedLeft : SkippedRight,
                false,
                false);
        }

        #region implementation of IReportModuleData Members
        /// <summary>
        /// Reports only the stored left index: null when it lies outside 0..20, the left test was
        /// skipped, or the check is missing or deleted. The raw value and its GetScaleIndex
        /// position are passed, so 14.5 gives 14.5 with index 9.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if ((IndexLeft < 0) || (IndexLeft > 20) || (SkippedLeft) || (relatedCheck == null) || (relatedCheck.IsDeleted))
            {
                return null;
            }
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)IndexLeft, DravoNoScaleConverter.GetScaleIndex(IndexLeft));
        }
        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.Colored100PercentScale);
        }

        /// <summary>
        /// Mean of the double parameters rounded to two places, e.g. 3.0, 4.25 and 5.0 sum to 12.25
        /// and give 4.08. An empty array returns an int 0, not a double.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return (int)0;
            }
            return Math.Round(parameter.Sum((param) => { return (double)param.Parameter; }) / parameter.Length, 2);
        }

        #endregion implementation of IReportModuleData Members
    }
}
