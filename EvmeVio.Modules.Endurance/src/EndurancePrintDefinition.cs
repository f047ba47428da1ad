/*
 * Builds the endurance section of a printout as one XML element and fills a caller-owned image
 * dictionary whose keys the XML attributes refer to. CreatePrintNode asks the module broker for
 * the customer's step-test dataset; if the service is missing, the Stufentest module is not in use
 * or no dataset comes back, it returns the empty root. Each measurement step becomes an entry
 * element, with an optional Borg colour image from CreateBorgImage. When the diagram service is
 * also available, it appends the diagram image, the Aerolution result image and logo, and the
 * training zones. Images are added with Dictionary.Add, so a key already present throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Tools.Imaging;

using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Modules.Endurance.Stufentest.Controls;
using EvmeVio.Modules.Endurance.Auswertung;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using Globalization = EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Endurance
{
    public class EndurancePrintDefinition : AbstractPrintDefinition
    {
        /// <summary>
        /// The name matches the root element created in CreatePrintNode.
        /// </summary>
        protected override string GetFilename()
        {
            return "AusdauerDetails";
        }

        /// <summary>
        /// The returned root is never null; it may have no children. Every image made here or in
        /// CreateBorgImage is handed over to the images dictionary.
        /// </summary>
        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
        {
            XmlElement root = doc.CreateElement("AusdauerDetails");

            string leistungsdiagrammService = "LeistungsdiagnostikAuswertung.diagrammImage";

            // Ausdauer
            string service = "Stufentest.stufentestData";
            
            StufentestDataset dataset = null;
            // Both checks must pass before the service delegate is cast to GetStufentestDataset
            // and called with the customer id.
            if (ModuleBroker.Instance.ServiceAvailable(service) && EvmeVioApplication.Instance.Modules.IsModuleInUse("Stufentest"))
            {
                dataset = ((GetStufentestDataset)ModuleBroker.Instance.GetModuleService(service))(customerId);
            }

            if (dataset != null)
            {
                XmlElement node = doc.CreateElement("stufentest");
                // Booleans are written lower-case, so true becomes "true". The showLabel attribute
                // carries the ShowBlutdruck flag, just as each entry's label attribute carries
                // Blutdruck.
                node.SetAttribute("showBorg", dataset.ShowBorg.ToString().ToLower());
                node.SetAttribute("showLabel", dataset.ShowBlutdruck.ToString().ToLower());
                node.SetAttribute("showLaktat", dataset.ShowLaktat.ToString().ToLower());
                node.SetAttribute("showPWC", dataset.ShowPWC.ToString().ToLower());
                node.SetAttribute("showSpiro", dataset.ShowSpiro.ToString().ToLower());
                node.SetAttribute("borgType", dataset.BorgType.ToString());
                node.SetAttribute("unitType", dataset.PowerUnit.ToString());
                node.SetAttribute("deviceType", dataset.DeviceType.ToString());
                node.SetAttribute("showEnergy", dataset.ShowEnergy.ToString().ToLower());
                node.SetAttribute("datasource", dataset.MeasureDataSource.ToString());

                // Zero-based position of the entry, used for the first-row special cases and for
                // the step label.
                int counter = 0;

                foreach (EntryData data in dataset.Entries)
                {
                    XmlElement entry = doc.CreateElement("entry");

                    entry.SetAttribute("puls", data.Puls.ToString());
                    // Time is in minutes with a fraction; the fraction times 60 is truncated and
                    // zero-padded, so 2.5 becomes "2:30" and 2.25 becomes "2:15".
                    string time = ((int)(data.Time)).ToString() + ":" + ((int)((data.Time - (int)data.Time) * 60)).ToString("00");

                    entry.SetAttribute("zeit", time);
                    entry.SetAttribute("borg", data.BorgValue.ToString());
                    entry.SetAttribute("label", data.Blutdruck);
                    entry.SetAttribute("number", data.Number.ToString());
                    entry.SetAttribute("kraft", data.Power.ToString());
                    entry.SetAttribute("laktat", data.Laktat.ToString());
                    entry.SetAttribute("vco2", data.VCO2.ToString());
                    entry.SetAttribute("vo2", data.VO2.ToString());
                    entry.SetAttribute("energy", data.Energy.ToString());
                    // When the test starts with a rest step, the first entry shows "-*" in place
                    // of its carbohydrate and fat values. All other entries show the stored
                    // numbers, which are -1 when never set.
                    entry.SetAttribute("carbsPercent", (counter == 0 && dataset.StartWithZero) ? "-*" : data.CarbPercent.ToString());
                    entry.SetAttribute("carbsValue", (counter == 0 && dataset.StartWithZero) ? "-*" : data.CarbValue.ToString());
                    entry.SetAttribute("fatPercent", (counter == 0 && dataset.StartWithZero) ? "-*" : data.FatPercent.ToString());
                    entry.SetAttribute("fatValue", (counter == 0 && dataset.StartWithZero) ? "-*" : data.FatValue.ToString());
                    entry.SetAttribute("rqValue", data.RQValue.ToString());

                    // With a rest step the labels run "Ruhe", "1.", "2." and so on; without one
                    // they run "1.", "2.", "3.", so both schemes depend on counter starting at 0.
                    if (dataset.StartWithZero)
                    {
                        entry.SetAttribute("step", (counter == 0) ? "Ruhe" : counter.ToString() + ".");
                    }
                    else
                    {
                        entry.SetAttribute("step", (counter + 1).ToString() + ".");
                    }

                    if (dataset.ShowBorg)
                    {
                        // A colour image is made for each entry only when Borg values are shown,
                        // and its key is written to that entry.
                        CreateBorgImage(images, dataset, data, entry);
                    }

                    node.AppendChild(entry);

                    counter++;
                }

                root.AppendChild(node);

                // Diagram, Aerolution and zone output needs the diagram service and its module as
                // well; otherwise the root holds just the stufentest node.
                if (ModuleBroker.Instance.ServiceAvailable(leistungsdiagrammService) && EvmeVioApplication.Instance.Modules.IsModuleInUse("LeistungsdiagnostikAuswertung"))
                {
                    // The service renders from the same dataset and returns both the image and the
                    // zone data used below.
                    DiagrammDataResult diagramm = ((GetDiagrammImage)ModuleBroker.Instance.GetModuleService(leistungsdiagrammService))(dataset, 2100, 900, 3);

                    if (diagramm.Image != null)
                    {
                        string imageKey = "ausdauer.diagramm.image";
                        XmlElement nd = doc.CreateElement("diagramm");
                        nd.SetAttribute("imageId", imageKey);
                        root.AppendChild(nd);

                        // The fixed key means a second call that passes the same dictionary throws
                        // at this Add.
                        images.Add(imageKey, diagramm.Image);
                    }

                    if (dataset.AerolutionWorkoutData != null && dataset.AerolutionWorkoutData != null)
                    {
                        XmlElement aerolutionData = doc.CreateElement("aerolution");

                        string aerolutionImageKey = "ausdauer.aerolution.image";
                        aerolutionData.SetAttribute("aerolutionImage", aerolutionImageKey);

                        // ResultImage decodes the stored bytes anew and is null when nothing is
                        // stored or decoding fails; that value is added as it is.
                        images.Add(aerolutionImageKey, dataset.AerolutionWorkoutData.ResultImage);

                        root.AppendChild(aerolutionData);
                    }

                    // Zones
                    XmlElement zonesNode = doc.CreateElement("zones");

                    // The logo key and the recomVisible flag are set only when Aerolution data
                    // exists. The zones node itself is always appended, even with no zone
                    // children.
                    if (dataset.AerolutionWorkoutData != null)
                    {
                        string imageKey = "endurance.datasource.logo";
                        zonesNode.SetAttribute("datasource", imageKey);
                        zonesNode.SetAttribute("recomVisible", dataset.AerolutionWorkoutData.TBRegSet.ToString().ToLower());

                        images.Add(imageKey, EvmeVio.Modules.Endurance.Properties.Resources.aerolution_Logo);
                    }
                    
                    zonesNode.SetAttribute("visible", diagramm.PZones.Visible.ToString().ToLower());

                    root.AppendChild(zonesNode);

                    // Each zone is written only if it is present. Its leistung range starts at the
                    // load of the zone before it (Recom for GA1, GA1 for GA2, GA2 for GA3), or at
                    // -1 when that zone is absent. Recom always gets -1 as its lower value.
                    if (diagramm.PZones.Recom != null)
                    {
                        DiagrammDataResult.Zone zone = diagramm.PZones.Recom;

                        // Recom
                        XmlElement zoneNode = doc.CreateElement("recom");
                        zoneNode.SetAttribute("name", zone.Zonename);
                        zoneNode.SetAttribute("prozent", Helper.CreateString(zone.lowerPercentage, zone.upperPercentage));
                        zoneNode.SetAttribute("puls", Helper.CreateString(zone.lowerPulse, zone.upperPulse));
                        zoneNode.SetAttribute("laktat", Helper.CreateString(zone.lowerLak, zone.upperLak));
                        zoneNode.SetAttribute("leistung", Helper.CreateLoadString(-1, zone.Load));
                        zonesNode.AppendChild(zoneNode);
                    }

                    if (diagramm.PZones.GA1 != null)
                    {
                        DiagrammDataResult.Zone zone = diagramm.PZones.GA1;

                        // GA1
                        XmlElement zoneNode = doc.CreateElement("ga1");
                        zoneNode.SetAttribute("name", zone.Zonename);
                        zoneNode.SetAttribute("prozent", Helper.CreateString(zone.lowerPercentage, zone.upperPercentage));
                        zoneNode.SetAttribute("puls", Helper.CreateString(zone.lowerPulse, zone.upperPulse));
                        zoneNode.SetAttribute("laktat", Helper.CreateString(zone.lowerLak, zone.upperLak));
                        zoneNode.SetAttribute("leistung", Helper.CreateLoadString(diagramm.PZones.Recom != null ? diagramm.PZones.Recom.Load : -1, zone.Load));
                        zonesNode.AppendChild(zoneNode);
                    }

                    if (diagramm.PZones.GA2 != null)
                    {
                        DiagrammDataResult.Zone zone = diagramm.PZones.GA2;

                        // GA2
                        XmlElement zoneNode = doc.CreateElement("ga2");
                        zoneNode.SetAttribute("name", zone.Zonename);
                        zoneNode.SetAttribute("prozent", Helper.CreateString(zone.lowerPercentage, zone.upperPercentage));
                        zoneNode.SetAttribute("puls", Helper.CreateString(zone.lowerPulse, zone.upperPulse));
                        zoneNode.SetAttribute("laktat", Helper.CreateString(zone.lowerLak, zone.upperLak));
                        zoneNode.SetAttribute("leistung", Helper.CreateLoadString(diagramm.PZones.GA1 != null ? diagramm.PZones.GA1.Load : -1, zone.Load));
                        zonesNode.AppendChild(zoneNode);
                    }

                    if (diagramm.PZones.GA3 != null)
                    {
                        DiagrammDataResult.Zone zone = diagramm.PZones.GA3;

                        // GA3
                        XmlElement zoneNode = doc.CreateElement("ga3");
                        zoneNode.SetAttribute("name", zone.Zonename);
                        zoneNode.SetAttribute("prozent", Helper.CreateString(zone.lowerPercentage, zone.upperPercentage));
                        zoneNode.SetAttribute("puls", Helper.CreateString(zone.lowerPulse, zone.upperPulse));
                        zoneNode.SetAttribute("laktat", Helper.CreateString(zone.lowerLak, zone.upperLak));
                        zoneNode.SetAttribute("leistung", Helper.CreateLoadString(diagramm.PZones.GA2 != null ? diagramm.PZones.GA2.Load : -1, zone.Load));
                        zonesNode.AppendChild(zoneNode);
                    }

                    if (diagramm.PZones.GA4 != null)
                    {
                        DiagrammDataResult.Zone zone = diagramm.PZones.GA4;

                        // GA4
                        XmlElement zoneNode = doc.CreateElement("ga4");
                        zoneNode.SetAttribute("name", zone.Zonename);
                        zoneNode.SetAttribute("prozent", Helper.CreateString(zone.lowerPercentage, zone.upperPercentage));
                        zoneNode.SetAttribute("puls", Helper.CreateString(zone.lowerPulse, zone.upperPulse));
                        zoneNode.SetAttribute("laktat", Helper.CreateString(zone.lowerLak, zone.upperLak));
                        // GA4 gets only its own load, with no lower value taken from GA3.
                        zoneNode.SetAttribute("leistung", Helper.CreateString(zone.Load));
                        zonesNode.AppendChild(zoneNode);
                    }
                }
                
            }

            return root;
        }

        /// <summary>
        /// Draws a 150 by 50 bitmap filled with a gradient from white at the top to the Borg colour
        /// at the bottom, framed by a 3-pixel line in that colour. It adds the bitmap to images and
        /// writes its key on the entry. BorgType 0 picks the colour with GetColor, any other value
        /// with GetRPEColor. The key ends in the entry's Number, so two entries with the same
        /// Number make Dictionary.Add throw.
        /// </summary>
        private static void CreateBorgImage(Dictionary<string, Image> images, StufentestDataset dataset, EntryData data, XmlElement entry)
        {
            // Borg Image
            Image image = new Bitmap(150, 50);
            Graphics gfx = Graphics.FromImage(image);

            Color clr;
            if (dataset.BorgType == 0)
            {
                clr = BorgColors.GetColor(data.BorgValue);
            }
            else
            {
                clr = BorgColors.GetRPEColor(data.BorgValue);
            }

            Pen pen = new Pen(clr, 3);
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.White, clr, 90);
            gfx.FillRectangle(brush, rect);
            gfx.DrawRectangle(pen, rect);

            // Pen, brush and Graphics are disposed here. The bitmap is not, because it now belongs
            // to the images dictionary.
            brush.Dispose();
            pen.Dispose();
            gfx.Dispose();

            string imageKey = "LeistungsdiagnostikAuswertung.stufentest.borg." + data.Number.ToString();
            entry.SetAttribute("borgImage", imageKey);

            images.Add(imageKey, image);
        }

        /// <summary>
        /// No configuration is read; the node is ignored.
        /// </summary>
        public override void Initialize(XmlNode config)
        {

        }
    }
}
