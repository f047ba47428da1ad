/*
 * Stores one spirometry result (vital capacity, norm value and scale value) as a database row,
 * imports it from older XML data and turns it into report output. The import reads the capacity
 * from this module's XML node and the body height from the body-data module's node in the same
 * document, then derives norm and scale value with LungenvolumenCalculator.
 * AbstractContentAsXmlNode writes the values as attributes and, when a scale value is set, adds a
 * rendered scale bitmap to the shared image dictionary. ToReportParameter and CreateAverage supply
 * statistics, and both use -1 as "not measured".
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;

using System.Xml;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Statistics;
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Endurance.Lungenspirometrie {
    [DataTable("Lungenspirometrie")]
    public class ModuleData : AbstractReportModuleData
    {     
        /// <summary>
        /// -1 marks a missing measurement; ToReportParameter returns null while it is still -1.
        /// </summary>
        [DataField("Vitalkapazitaet", true, DataFieldTypes.Double)]
        public double Vitalkapazitaet = -1;
        [DataField("Normwert", false, DataFieldTypes.Double)]
        public double Normwert = -1;
        [DataField("ScaleValue", false, DataFieldTypes.Integer)]
        public int ScaleValue = -1;

        /// <summary>
        /// Returns null when the XML has no node for this module; otherwise it returns exactly one
        /// record, tied to the given check and given a fresh id.
        /// </summary>
        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
        {
            XmlNode moduleNode = data.SelectSingleNode("module[@id='Lungenspirometrie']");
            if (moduleNode != null)
            {
                ModuleData mData = new ModuleData();
                mData.CheckId = check.Internal.CheckID;
                mData.InternalId = ApplicationHelperTools.CreateId();

                // This text node is only checked for being present and non-empty; the value itself
                // is parsed by ParseImportDoubleValue from moduleNode.
                XmlNode node = moduleNode.SelectSingleNode("data/ModuleData/Vitalkapazitaet/text()");
                if (node != null && node.Value != null && node.Value != String.Empty)
                {
                    mData.Vitalkapazitaet = ParseImportDoubleValue("Vitalkapazitaet", moduleNode);
                }
                // Height stays -1 when the body-data node is missing or empty, and it is passed to
                // GetNormValue unchanged in that case.
                double size = -1;
                node = data.SelectSingleNode("module[@id='Koerpereigenschaften']/data/ModuleData/Groesse/text()");
                if (node != null && node.Value != null && node.Value != String.Empty)
                {
                    // Invariant culture means "176.5" parses to 176.5 whatever the machine's
                    // decimal separator is.
                    size = double.Parse(node.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                mData.Normwert = LungenvolumenCalculator.GetNormValue(size, customer.GetAge(), customer.Gender);
                mData.ScaleValue = LungenvolumenCalculator.GetVolumenValue(mData.Vitalkapazitaet, mData.Normwert);
                return new AbstractModuleData[] { mData };
            }
            return null;
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // DBId in the key keeps images of several records in one report apart, because
            // Dictionary.Add throws on a key that is already present.
            string imgName = "vitalkapazitaet.image." + this.DBId.ToString();
            XmlElement el = doc.CreateElement("dataitem");            
            el.SetAttribute("scaleId", imgName);
            el.SetAttribute("vitalkapazitaet", this.Vitalkapazitaet.ToString());
            el.SetAttribute("normwert", this.Normwert.ToString());
            el.SetAttribute("scaleValue", this.ScaleValue.ToString());

            // With ScaleValue -1, the dataitem still carries a scaleId attribute, but no image is
            // added under that key.
            if (this.ScaleValue > -1)
            {
                ScaleRenderer scaleDrawer = new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen, this.ScaleValue);
                Image img = new Bitmap(900, 60);
                Graphics imgGrfx = Graphics.FromImage(img);
                imgGrfx.Clear(Color.White);
                // The rectangle is 300 by 20 inside the 900 by 60 bitmap, and 3 is passed to both
                // render calls.
                Rectangle r = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
                RectangleF rf = scaleDrawer.RenderScale(imgGrfx, r, true, 255, 3);
                scaleDrawer.RenderValue(imgGrfx, rf, 255, 3);
                // Only the Graphics object is released here; ownership of the bitmap passes to the
                // caller's dictionary.
                imgGrfx.Dispose();
                images.Add(imgName, img);
            }

            return el;
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null)
            {
                return null;
            }
            if (relatedCheck.IsDeleted)
            {
                return null;
            }
            if (this.Vitalkapazitaet == -1)
            {
                return null;    
            }

            // Status is recomputed from capacity and norm rather than read from the stored
            // ScaleValue.
            int status = LungenvolumenCalculator.GetVolumenValue(Vitalkapazitaet, Normwert);

            return new ReportParameter(InternalId, relatedCheck.CheckDate, this.Vitalkapazitaet.GetType(), this.Vitalkapazitaet, status);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        /// <summary>
        /// An empty array yields a boxed int 0; otherwise each Parameter is unboxed as double, so
        /// it must hold a double, as ToReportParameter supplies. Example: 4.2, 4.3 and 5.0 sum to
        /// 13.5, giving a mean of 4.5, which Math.Round rounds to even, so the result is 4.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return 0;
            }
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length);
        }
    }
}
