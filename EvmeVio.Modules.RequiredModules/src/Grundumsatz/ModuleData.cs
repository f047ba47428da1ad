/*
 * Stores a basal metabolic rate result in the Grundumsatz table through its field attributes and
 * feeds it to reports and statistics. For XML reports it writes rounded basal and total rates into
 * a dataitem node. It also adds bitmaps to the shared image dictionary: a source logo, plus
 * colored scales for FactorValue and Evaluation when each is above -1. For statistics it yields
 * the rounded total rate with FactorValue as rating, averages such values and supplies the
 * matching scale.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    [DataTable("Grundumsatz")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("Grundumsatz", true, DataFieldTypes.Double)]
        public double Grundumsatz;

        [DataField("Leistungsumsatz", false, DataFieldTypes.Double)]
        public double Leistungsumsatz;

        [DataField("Gesamtumsatz", false, DataFieldTypes.Double)]
        public double Gesamtumsatz;

        [DataField("Faktor", false, DataFieldTypes.Double)]
        public double Factor;

        /// <summary>
        /// Unlike Evaluation this defaults to 0; only -1 suppresses both the rate scale in XML and
        /// the report parameter.
        /// </summary>
        [DataField("FaktorValue",false,DataFieldTypes.Integer)]
        public int FactorValue;

        [DataField("SourceConfidence", false, DataFieldTypes.Integer)]
        public int SourceConfidence;

        [DataField("DataSourceId",false,DataFieldTypes.VarChar,32)]
        public string DataSourceId ;

        /// <summary>
        /// -1 means no evaluation, so the XML node then gets no evaluation scale.
        /// </summary>
        [DataField("Evaluation", false, DataFieldTypes.Integer)]
        public int Evaluation = -1;


        protected override System.Xml.XmlNode AbstractContentAsXmlNode(IModule module, System.Xml.XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {

            var node = doc.CreateElement("dataitem");

            // Any failure is logged and the node is still returned, possibly with only some
            // attributes set.
            try
            {

             
                // Both rates are rounded to whole values to match the kCal/d unit attribute.
                node.SetAttribute("bmr", Math.Round(this.Grundumsatz).ToString());
                node.SetAttribute("dee", Math.Round(Gesamtumsatz).ToString());
                node.SetAttribute("unit", "kCal/d");
                node.SetAttribute("dataSourceId", DataSourceId ?? String.Empty);


                // Records sharing a data source id share the same logo entry.
                images["matebolic.datasource." + DataSourceId] = Properties.Resources.aerolution_Logo;

                // The rate scale uses FactorValue and is drawn only when a rating exists.
                if (this.FactorValue > -1)
                {
                    // DBId makes the key differ per record; DoRenderScale uses Add, so a key
                    // already in the dictionary throws and lands in the catch.
                    var scaleId = "grundumsatz.image." + this.DBId;

                    RenderScale(scaleId, images);
                    node.SetAttribute("scaleId", scaleId);

                }

                if (Evaluation > -1)
                {
                    var scaleId = "grundumsatz.image.evaluation." + this.DBId;
                    RenderEvaluationScale(scaleId, images);

                    node.SetAttribute("evaluationScaleId", scaleId);
                }

            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(ModuleData)).Error("Error creating XML node.\r\n"+ ex);
            }

            return node;
        }

        private void RenderEvaluationScale(string scaleId, Dictionary<string, Image> images)
        {
            int val = this.Evaluation;

            var renderer = new EvmeVio.GUI.Controls.ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen,val);

            DoRenderScale(scaleId, images, renderer);
        }

        private void RenderScale(string scaleId, Dictionary<string, Image> images)
        {
            int val = this.FactorValue;

            var renderer = new EvmeVio.GUI.Controls.ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen, val);

            DoRenderScale(scaleId, images, renderer);
        }

        /// <summary>
        /// Draws on a white 900 by 60 bitmap, giving the scale the top-left 300 by 20 rectangle and
        /// then the value inside the rectangle the scale returns. The Graphics is disposed, and the
        /// bitmap is handed to the dictionary.
        /// </summary>
        private static void DoRenderScale(string scaleId, Dictionary<string, Image> images, ScaleRenderer renderer)
        {
            Image img = new Bitmap(900, 60);

            var gr = Graphics.FromImage(img);

            gr.Clear(Color.White);

            var rect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);

            RectangleF valueRect = renderer.RenderScale(gr, rect, true, (byte)0xFF, 3);

            renderer.RenderValue(gr, valueRect, (byte)0xFF, 3);

            gr.Dispose();

            images.Add(scaleId, img);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;

            // Records without a rating produce no parameter and so drop out of statistics.
            if (FactorValue == -1)
                return null;

            
            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, this.Gesamtumsatz.GetType(), Math.Round(this.Gesamtumsatz), this.FactorValue);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
                return 0;
            // Each parameter must hold a boxed double for the cast; 1800 and 1900 average to
            // Math.Round(3700 / 2) = 1850, while an empty array yields int 0.
            return Math.Round(parameter.Sum(param => (double)param.Parameter)/parameter.Length);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }
    }
}
