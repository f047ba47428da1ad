/*
 * Stores one FBA rating per record in the "FBA" table and turns it into report and print output.
 * ToReportParameter produces a dated report point unless the check is missing or deleted, or the
 * rating is undefined. CreateAverage rounds the mean scale index and converts it back into rating
 * text through FBALogic. AbstractContentAsXmlNode writes the rating text and number as XML. For a
 * set rating it also draws a scale image into the shared images dictionary, under the id that the
 * "scale" attribute names.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.OptionalModules.FBA
{
    [DataTable("FBA")]
    public class ModuleData : AbstractReportModuleData
    {
        /// <summary>
        /// Defaults to Undefined (-1), so an unrated record is skipped both by the report code and
        /// by the image drawing.
        /// </summary>
        [DataField("Beurteilung", false, Application.Database.DataFieldTypes.Integer)]
        public int Beurteilung = (int)FBALogic.FBAValues.Undefined;
        
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted) return null;
            if (Beurteilung == (int)FBALogic.FBAValues.Undefined) return null;
            string beurteilung = FBALogic.EvaluateFBA(Beurteilung);
            // The text is the displayed value, and the raw rating travels with it as the number
            // used for averaging.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, beurteilung.GetType(), beurteilung, Beurteilung);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array returns the integer 0, not a rating text like the other branch.
            if (parameter.Length == 0) return 0;
            // Math.Round uses banker's rounding. Indexes 1,2,2 average 1.67, which rounds to 2
            // ("gut"). Indexes 2,3 average 2.5, which rounds to the even 2, not 3.
            return FBALogic.EvaluateFBA((int)Math.Round(parameter.Sum(param => param.ScaleIndex)/(double)parameter.Length));
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.RedYellowGreenDarkgreen);
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement data = doc.CreateElement("dataitem");
            data.SetAttribute("beurteilung", FBALogic.EvaluateFBA(Beurteilung));
            data.SetAttribute("beurteilungWert", Beurteilung.ToString());
            // Only ratings of 0 and above get an image; -1 writes just the two text attributes.
            if (Beurteilung > -1)
            {
                // The key includes DBId so records do not collide; Dictionary.Add throws if the
                // same key is already present.
                string id = "FBA.image." + DBId;
                data.SetAttribute("scale", id);

                ScaleRenderer r = new ScaleRenderer(ScaleType.RedYellowGreenDarkgreen, Beurteilung);
                Image image = new Bitmap(900, 60);
                Graphics graph = Graphics.FromImage(image);
                graph.Clear(Color.White);

                // The layout rectangle is a third of the 900 by 60 bitmap, that is 300 by 20.
                // RenderScale returns the area it actually used, and RenderValue draws into that
                // area.
                Rectangle rect = new Rectangle(0, 0, (image.Width / 3), (image.Height / 3));
                RectangleF realRect = r.RenderScale(graph, rect, true, 255, 3);

                r.RenderValue(graph, realRect, 255, 3);

                // Only the Graphics is disposed here; the bitmap stays alive because the images
                // dictionary now holds it.
                graph.Dispose();

                images.Add(id, image);
            }
            return data;
        }
    }
}
