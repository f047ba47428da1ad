/*
 * Builds the BodyView section of a customer print. Initialize records the service ids listed in
 * the xml configuration. CreatePrintNode then runs each of those services that is available
 * against a fresh BodyViewData and turns the filled data into images and an xml node. The rendered
 * Power, Flex and scale images, and one numbered badge per non-empty remark region, go into the
 * caller's image dictionary under the keys that the node's attributes refer to. Initialize must
 * run before CreatePrintNode, or no service contributes data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Documents;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;

namespace EvmeVio.GUI.Controls.BodyView
{
    public class BodyViewPrintDefinition : AbstractPrintDefinition
    {
        private readonly List<string> _services = new List<string>();
        /// <summary>
        /// RenderImage and RegionRemarksToXml read this field instead of taking the data as a
        /// parameter, so they only give meaningful results during a CreatePrintNode call.
        /// </summary>
        private BodyViewData _data;

        /// <summary>
        /// CTOR
        /// </summary>
        public BodyViewPrintDefinition()
        {
            // A new instance is created for each print node; within one call the values and
            // remarks of all services accumulate in it.
            this._data = new BodyViewData();
        }

        /// <summary>
        /// initializes the print definition from its xml configuration
        /// </summary>
        /// <param name="config">the root node of the definition configuration</param>
        public override void Initialize(XmlNode config)
        {
            // Only direct children named service are read and all other nodes are ignored; an id
            // listed twice is kept twice, so that service runs twice per print.
            foreach (XmlNode childNode in config.ChildNodes)
            {
                if (childNode.Name == "service")
                {
                    // A service element without an id attribute yields an empty string here, which
                    // is later passed to ServiceAvailable unchanged.
                    this._services.Add(((XmlElement) childNode).GetAttribute("id"));
                }
            }
        }

        /// <summary>
        /// return the name of the xml file for this report definition
        /// </summary>
        protected override string GetFilename()
        {
            return "BodyView";
        }

        /// <summary>
        /// create an xml node for the given customer report
        /// </summary>
        /// <param name="doc">the xml document</param>
        /// <param name="customerId">the id of the current customer</param>
        /// <param name="images">a dictionary of additional image resources to be assigned to the report's background</param>
        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
        {
            #region Variables declaration

            // Always true; it is OR-ed into hasChildNodes wherever a remark or medication section
            // is written.
            var rootchildhasvalues = true;
            var hasChildNodes = false;
            string bgKey, dhKey, scale, printImageNumberKey;
            var drawLevelFlag = false;

            #endregion

            this._data = new BodyViewData();
            foreach (String serviceId in this._services)
            {
                if (ModuleBroker.Instance.ServiceAvailable(serviceId))
                {
                    var service = ModuleBroker.Instance.GetModuleService(serviceId) as SetBodyViewPrintDataService;
                    if (service != null)
                    {
                        // Each service delegate fills _data and returns whether it contributed
                        // something printable. The results are OR-ed, so one true is enough.
                        // Services that are unavailable or are not of this delegate type are
                        // skipped silently.
                        hasChildNodes |= service(customerId, this._data);
                    }
                }
            }

            #region Images

            //calculate the keys of the render images
            bgKey = "bodyviewdef.img.kraft";
            dhKey = "bodyviewdef.img.dehnung";
            scale = "bodyviewdef.img.skala";
            printImageNumberKey = "bodyview.img.number";

            // The Power image gets a legend only when the EasyTorque interface module is in use
            // and Power data, but no Flex data, was merged; the same flag is written as the legend
            // attribute.
            drawLevelFlag = ((IModuleAccess) EvmeVioApplication.Instance.Modules).IsModuleInUse("EasyTorqueInterface") && !this._data.FlexLayerMerged && this._data.PowerLayerMerged;
            // Dictionary.Add throws when a key already exists, so the caller's dictionary must not
            // yet hold these keys; reusing one dictionary for a second call fails here.
            images.Add(bgKey, this.RenderImage(BodyViewData.OverlayType.Power, this._data.ConstitutionType, drawLevelFlag));
            // The Flex image is rendered without a legend, because RenderImage defaults
            // renderLegend to false, unlike Render.
            images.Add(dhKey, this.RenderImage(BodyViewData.OverlayType.Flex, this._data.ConstitutionType));

            images.Add(scale, this.RenderSkala());

            #endregion

            #region main "BodyView" node

            var root = doc.CreateElement("BodyView");
            var printFigures = EvmeVioApplication.Instance.Printing.PrintFigure;
            // Printing figures is enough on its own to mark the node printable, even when no
            // service supplied data.
            hasChildNodes |= printFigures;
            root.SetAttribute("printFigures", printFigures.ToString().ToLower());
            root.SetAttribute("powerUsed", this._data.PowerLayerMerged.ToString().ToLower());
            root.SetAttribute("flexUsed", this._data.FlexLayerMerged.ToString().ToLower());
            root.SetAttribute("legend", drawLevelFlag.ToString().ToLower());
            root.SetAttribute("kraft", bgKey);
            root.SetAttribute("dehnung", dhKey);
            root.SetAttribute("skala", scale);

            #endregion

            #region Values

            var valueList = doc.CreateElement("values");
            hasChildNodes |= (this._data.Values.Count > 0);

            foreach (String id in this._data.Values.Keys)
            {
                XmlElement value = doc.CreateElement("value");
                value.SetAttribute("name", id);
                value.AppendChild(doc.CreateTextNode(this._data.Values[id]));
                valueList.AppendChild(value);
            }
            root.AppendChild(valueList);

            #endregion
            #region Remarks

            XmlElement remarks = doc.CreateElement("remarks");
            var siGl = 0; // siGl = siutationGlobalNumber for printing

            if (this._data.Remarks != null && this._data.Remarks.Count > 0)
            {
                hasChildNodes |= rootchildhasvalues;
                // Regions are numbered in this fixed order, and only non-empty ones take a number;
                // Render uses the same order, so the badge beside each remark group matches the
                // badge on the body image. With remarks only for Schulter and Knie, they become 1
                // and 2, with images bodyview.img.number1 and bodyview.img.number2.
                this.RegionRemarksToXml(doc, images, remarks, RemarkRegion.Allgemein, printImageNumberKey, ref siGl);
                this.RegionRemarksToXml(doc, images, remarks, RemarkRegion.Schulter, printImageNumberKey, ref siGl);
                this.RegionRemarksToXml(doc, images, remarks, RemarkRegion.WS, printImageNumberKey, ref siGl);
                this.RegionRemarksToXml(doc, images, remarks, RemarkRegion.Huefte, printImageNumberKey, ref siGl);
                this.RegionRemarksToXml(doc, images, remarks, RemarkRegion.Knie, printImageNumberKey, ref siGl);
                this.RegionRemarksToXml(doc, images, remarks, RemarkRegion.Fuesse, printImageNumberKey, ref siGl);
            }
            // The remarks element is appended even when it has no children.
            root.AppendChild(remarks);

            #endregion
            #region Medikamente

            // The medication element is written when either string is non-empty, and then both
            // attributes are set, even if one of them is empty.
            if ((this._data.Medikamente != String.Empty && this._data.Medikamente != null) || (this._data.Betablocker != String.Empty && this._data.Betablocker != null))
            {
                hasChildNodes |= rootchildhasvalues;

                var medication = doc.CreateElement("medikamente");

                medication.SetAttribute("medikamente", this._data.Medikamente);
                medication.SetAttribute("betablocker", this._data.Betablocker);

                root.AppendChild(medication);
            }

            #endregion
            // print is true when a service reported data, figures are to be printed, values exist,
            // or remarks or medication were written.
            root.SetAttribute("print", hasChildNodes.ToString().ToLower());
            return root;
        }

        private Image RenderImage(BodyViewData.OverlayType type, int constitutionType, bool renderLegend = false)
        {
            // Uses the _data of the current CreatePrintNode call together with the constitution
            // type passed in.
            return BodyViewRenderer.Render(this._data, type, constitutionType, renderLegend);
        }

        private Image RenderSkala()
        {
            var scale = new ScaleRenderer(Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
            Image img = new Bitmap(900, 60);
            Graphics g = Graphics.FromImage(img);
            g.Clear(Color.White);
            var r = new Rectangle(0, 0, img.Width/3, img.Height/3);
            // The scale is drawn into a rectangle a third of the bitmap's width and height, 300 by
            // 20 pixels at the top-left corner of the 900 by 60 image.
            scale.RenderScale(g, r, true, 255, 3);
            g.Dispose();
            return img;
        }

        private string GetHeadline(string regionId)
        {
            // The key is built from the enum name, so RemarkRegion.Knie looks up
            // summary.bodyview.regions.Knie.
            return GlobalizationManager.Instance.GetString("checkup", DictionaryType.UI, "summary.bodyview.regions." + regionId);
        }

        private void RegionRemarksToXml(XmlDocument doc, Dictionary<string, Image> images, XmlElement root, RemarkRegion region, string imageIdBase, ref int no)
        {
            RemarkInfo[] remarks = this._data.GetRemarks(region);
            // A region without remarks adds nothing and leaves the counter unchanged, which keeps
            // the numbering consecutive.
            if (remarks.Length > 0)
            {
                no++;
                var rroot = doc.CreateElement("remarkRegion");
                string imgId = imageIdBase + no;
                // The badge is a 28 by 28 rectangle at 0,0, and its outline reaches pixel 28, so
                // the bitmap is 29 pixels on each side.
                Image img = new Bitmap(29, 29);
                Graphics g = Graphics.FromImage(img);
                g.Clear(Color.White);
                BodyViewRenderer.DrawNumberForPDFRemarks(g, no, 0, 0);
                g.Dispose();
                images.Add(imgId, img);
                rroot.SetAttribute("image", imgId);
                rroot.SetAttribute("name", this.GetHeadline(region.ToString()));
                foreach (RemarkInfo remark in remarks)
                {
                    var r = doc.CreateElement("remark");
                    // A remark element is written for every remark, even when its text and
                    // description are both empty; only the non-empty parts become child elements.
                    if (remark.Text != null && remark.Text != String.Empty)
                    {
                        var v = doc.CreateElement("text");
                        v.InnerText = remark.Text;
                        r.AppendChild(v);
                    }
                    if (remark.Desciption != null && remark.Desciption != String.Empty)
                    {
                        var v = doc.CreateElement("description");
                        v.InnerText = remark.Desciption;
                        r.AppendChild(v);
                    }
                    rroot.AppendChild(r);
                }
                root.AppendChild(rroot);
            }
        }
    }
}
