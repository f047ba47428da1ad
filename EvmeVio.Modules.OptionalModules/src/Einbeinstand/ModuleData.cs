/*
 * Stores one integer rating (Beurteilung) as a database field, where -1 means unset, and turns it
 * into report output. That output takes three forms: an XML data item with a rendered scale image,
 * a report parameter dated by the related check, and an averaged label across parameters. Every
 * text label comes from EinbeinstandCalculator.MapValue. The image and the report scale use the
 * same five-colour scale type, so the value and the scale blocks line up.
 */
#region Usings

using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Database;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

#endregion

namespace EvmeVio.Modules.OptionalModules.Einbeinstand
{
    /// <summary>
    /// Moduldaten
    /// </summary>
    [DataTable("Einbeinstand")]
    public class ModuleData : AbstractReportModuleData
    {
        /// <summary>
        /// Enthält die Einbeinstand-Beurteilung
        /// </summary>
        [DataField("Beurteilung", false, DataFieldTypes.Integer)]
        public int Beurteilung = -1;

        /// <summary>
        /// Gibt den Inhalt der (erweiterten) abstrakten Klasse als XmlNode zurück.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="doc"></param>
        /// <param name="images"></param>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // The label and raw value are written even when the rating is -1, giving an empty
            // label and "-1".
            XmlElement xnode = doc.CreateElement("dataitem");
            xnode.SetAttribute("beurteilung", EinbeinstandCalculator.MapValue(this.Beurteilung));
            xnode.SetAttribute("beurteilungWert", this.Beurteilung.ToString());

            // Only a set rating gets a scale image. For -1 the node carries no "scale" attribute,
            // and nothing is added to images.
            if (this.Beurteilung > -1)
            {
                // The key includes DBId so that several records can share one images dictionary.
                // Dictionary.Add throws if the same key is already present.
                string imageKey = "einbeinstand.image." + DBId.ToString();
                xnode.SetAttribute("scale", imageKey);

                ScaleRenderer renderer = new ScaleRenderer(ScaleType.RedYellowGreenDarkgreenDarkdarkgreen, this.Beurteilung);
                // The bitmap is 900x60, but the scale is drawn only into its top-left third
                // (300x20). The rest stays white from the Clear call.
                Image img = new Bitmap(900, 60); 
                Graphics gr = Graphics.FromImage(img);
                gr.Clear(Color.White);
                Rectangle rect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
                // RenderScale returns the area it actually used, and RenderValue places the value
                // marker within that same area.
                RectangleF drawRect = renderer.RenderScale(gr, rect, true, 255, 3);
                renderer.RenderValue(gr, drawRect, 255, 3);
                // Only the Graphics is disposed here. The bitmap itself is handed to the images
                // dictionary for the caller to use.
                gr.Dispose();
                images.Add(imageKey, img);
            }
                  
            return xnode; 
        }

        /// <summary>
        ///Wandelt das Objekt in einen Bericht-Parameter um.
        /// </summary>
        /// <param name="providerId"></param>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // The parameter's date comes from the check, so a missing or deleted check produces no
            // parameter.
            if(relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // An unset rating is left out of reports instead of showing an empty label.
            if(this.Beurteilung == -1)
            {
                return null;
            }

            var evaluation = EinbeinstandCalculator.MapValue(this.Beurteilung);
            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, evaluation.GetType(), evaluation, this.Beurteilung);
        }

        /// <summary>
        /// Calculates the average value for a list of report parameters.
        /// </summary>
        /// <param name="parameter">An array of <see cref="IReportParameter"/>-objects.</param>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // For an empty array this returns the int 0, not a label string.
            if (parameter.Length == 0)
            {
                return 0;
            }

            // The ScaleIndex values are averaged and rounded with Math.Round's default to-even
            // rule, then mapped to a label. For example, 1,2,2 gives 5/3≈1.67, which rounds to 2,
            // the "befriedigend" label. Likewise 2,3 gives 2.5, which rounds to 2, not 3.
            return EinbeinstandCalculator.MapValue((int)(Math.Round((double)parameter.Sum(param => param.ScaleIndex) / (double)parameter.Length, 0)));
        }

        /// <summary>
        /// Returns the <see cref="IScale"/> implementation of a specific module data object.
        /// </summary>
        public override IScale CreateReportScale()
        {
            // This is the same scale type used for the XML image, so report scales match the
            // rendered ones.
            return new ScaleRenderer(ScaleType.RedYellowGreenDarkgreenDarkdarkgreen);
        }
    }
}
