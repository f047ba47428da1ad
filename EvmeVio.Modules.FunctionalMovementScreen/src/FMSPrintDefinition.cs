/*
 * Builds the FMS section of a printout as an XML element and fills the shared image dictionary
 * with the bitmaps that section refers to by key. Initialize must run first: it records the
 * configured module ids, and CreatePrintNode asks the ModuleBroker for each id's
 * "<id>.printdefinition" service to get one FMSPrintResult per module. The body view comes from
 * the "fmsBodyview" service and is rendered into the _bodyview field, which is kept for the life
 * of the object. Each result with a score gets a module element, a scale bitmap, its note lines
 * and its description. Clearing tests with left and right scores draw one scale with two small
 * value blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler;
using EvmeVio.Modules.FunctionalMovementScreen.Properties;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
    public class FMSPrintDefinition : AbstractPrintDefinition
    {
        #region variables

        /// <summary>
        /// Body view data passed to the "fmsBodyview" handler and then to the renderer; the same
        /// instance is reused on every CreateBodyView call.
        /// </summary>
        private readonly BodyViewData _bodyview = new BodyViewData();

        /// <summary>
        /// Module ids in configuration order; CreateDataList queries them in this order, so the
        /// print follows it too.
        /// </summary>
        private readonly List<string> _modules = new List<string>();

        #endregion

        #region public methods

        /// <summary>
        /// Callers must pass an images dictionary without the keys used here, since Dictionary.Add
        /// throws on a duplicate key; module ids must also be unique across results.
        /// </summary>
        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
        {
            // Get print definition for every Module.
            IEnumerable<FMSPrintResult> dataList = this.CreateDataList(customerId);

            // Create XML node for printing.
            XmlElement fmsNode = doc.CreateElement("FMS");

            // BodyView.
            bool bodyViewInUse;
            // bodyViewInUse can be false even when an image is rendered, if the module data holds
            // no colour above -1; the image is then left out.
            Image bodyViewImg = CreateBodyView(customerId, out bodyViewInUse);

            XmlElement bodyViewNode = doc.CreateElement("bodyView");
            bodyViewNode.SetAttribute("inUse", bodyViewInUse.ToString());
            if (bodyViewInUse)
            {
                images.Add("bodyViewImg", bodyViewImg);
                bodyViewNode.SetAttribute("img", "bodyViewImg");
            }

            fmsNode.AppendChild(bodyViewNode);

            // FMS Tests.
            foreach (FMSPrintResult printResult in dataList)
            {
                // A negative score means the test has no result, so a module is printed only if
                // its combined, left or right score is 0 or higher.
                if (printResult.Value >= 0 || printResult.ValueLeft >= 0 || printResult.ValueRight >= 0)
                {
                  
                    // The scale bitmap is stored under "<id>_scale", and the XML refers to it by
                    // this key.
                    string scaleId = printResult.Id + "_scale";

                    XmlElement testNode = doc.CreateElement("module");
                    testNode.SetAttribute("id", printResult.Id);
                    testNode.SetAttribute("name", printResult.Name);
                    // Only the combined Value goes into the attribute; left and right scores
                    // appear only on the rendered scale.
                    testNode.SetAttribute("value", printResult.Value.ToString());
                    testNode.SetAttribute("scaleImgId", scaleId);
                    testNode.SetAttribute("simpleClearing", CheckSimpleClearingModule(printResult.Id));

                    // Ankle, shoulder and hip flexor clearing get a split left/right scale; every
                    // other id, including lumbar clearing, gets the single scale.
                    if (IsRLClearingTest(printResult.Id))
                    {
                        images.Add(scaleId, RenderRLScale(printResult));
                    }
                    else
                    {
                        images.Add(scaleId, RenderScale(printResult));
                    }

                    XmlElement descriptionNode = doc.CreateElement("description");
                    descriptionNode.InnerText = printResult.Description.Trim();

                    testNode.AppendChild(CreateNote(doc, printResult.Note));
                    testNode.AppendChild(descriptionNode);

                    fmsNode.AppendChild(testNode);
                }
            }

            return fmsNode;
        }

        private bool IsRLClearingTest(string id)
        {
            switch (id)
            {
                case "FMSAnkleClearing":
                    return true;
                case "FMSShoulderClearing":
                    return true;
                case "FMSHipFlexorClearing":
                    return true;
                case "FMSLWSClearing":
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the attribute text "1" for the shoulder, hip flexor and lumbar clearing ids, and
        /// "0" for ankle clearing and any other id.
        /// </summary>
        private string CheckSimpleClearingModule(string id)
        {
            switch (id)
            {
                case "FMSAnkleClearing":
                    return "0";
                case "FMSShoulderClearing":
                    return "1";
                case "FMSHipFlexorClearing":
                    return "1";
                case "FMSLWSClearing":
                    return "1";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Reads only direct children named "module"; a missing id attribute adds an empty string.
        /// Calling it again appends to the list, so ids can repeat.
        /// </summary>
        public override void Initialize(XmlNode config)
        {
            foreach (XmlNode modNode in config.ChildNodes.Cast<XmlNode>().Where(node => node.Name == "module"))
            {
                _modules.Add(((XmlElement)modNode).GetAttribute("id"));
            }
        }

        #endregion

        #region protected methods

        protected override string GetFilename()
        {
            return "FMS";
        }

        #endregion

        #region private methods

        /// <summary>
        /// A null or empty note gives hasElements False and no children; otherwise each non-empty
        /// line split on Environment.NewLine becomes a line element. A note of only line breaks is
        /// marked True but gets no line children.
        /// </summary>
        private XmlNode CreateNote(XmlDocument doc, string note)
        {
            bool hasElements = true;
            XmlElement noteNode = doc.CreateElement("note");
            if (string.IsNullOrEmpty(note))
            {
                hasElements = false;
            }
            noteNode.SetAttribute("hasElements", hasElements.ToString());

            foreach (string noteLine in (note ?? string.Empty).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                XmlNode lineNode = doc.CreateElement("line");
                lineNode.InnerText = noteLine;
                noteNode.AppendChild(lineNode);
            }
            return noteNode;
        }

        /// <summary>
        /// The bitmap is 900x60 but the container is a third of that, 300x20; the scale factor 3
        /// passed to the renderer scales it back to full size.
        /// </summary>
        private static Image RenderScale(FMSPrintResult printResult)
        {
            Image image = new Bitmap(900, 60);
            Graphics graphics = Graphics.FromImage(image);

            graphics.Clear(Color.White);
            Rectangle containerRect = new Rectangle(0, 0, image.Width / 3, image.Height / 3);

            ScaleRenderer renderer = GetScaleRenderer(printResult.Id, printResult.Value);           

            // The returned rectangle is where the value is drawn in the next call, so the value
            // always sits on the scale just rendered.
            RectangleF rect = renderer.RenderScale(graphics, containerRect, true, 0xff, 3);
            renderer.RenderValue(graphics, rect, 0xff, 3);

            graphics.Dispose();
            return image;
        }

        private static Image RenderRLScale(FMSPrintResult printResult)
        {
            Image image = new Bitmap(900,60);
            Graphics graphics = Graphics.FromImage(image);

            graphics.Clear(Color.White);
            // Same 300x20 container and factor 3 as the single scale.
            Rectangle containerRect = new Rectangle(0, 0, image.Width / 3, image.Height / 3);

            // Both renderers share the test id, so they have the same scale type and structure and
            // differ only in the value they show.
            ScaleRenderer leftRenderer = GetScaleRenderer(printResult.Id, printResult.ValueLeft);
            ScaleRenderer rightRenderer = GetScaleRenderer(printResult.Id, printResult.ValueRight);

            // The scale itself is drawn once with the left renderer; the right renderer is used
            // only for its value block.
            RectangleF rect = leftRenderer.RenderScale(graphics, containerRect, true, 0xff, 3);

            // A side scored -1 gets no value block, so a test with only one side scored shows a
            // single L or R marker.
            if(printResult.ValueLeft != -1)
            {
                // Left and right blocks split the 60-pixel height: left uses y 0 to 30, right
                // starts at y 31 with height 30.
                rect = leftRenderer.CalcValueBlockRectangle(new Rectangle(0, 0, image.Width, image.Height / 2));
                leftRenderer.RenderSmallValue(graphics, rect, 0xff, false, 3, "L");
            }

            if(printResult.ValueRight != -1)
            {
                rect = rightRenderer.CalcValueBlockRectangle(new Rectangle(0, (image.Height / 2) + 1, image.Width, image.Height / 2));
                rightRenderer.RenderSmallValue(graphics, rect, 0xff, true, 3, "R");
            }

            graphics.Dispose();
            return image;
        }

        /// <summary>
        /// Ankle clearing and unknown ids get the red-yellow-green scale; shoulder, hip flexor and
        /// lumbar clearing get the two-block clearing structure.
        /// </summary>
        private static ScaleRenderer GetScaleRenderer(string id, int value)
        {
            ScaleStructure newStructure = GetClearingScaleStructure();

            switch (id)
            {
                default:
                    return new ScaleRenderer(EvmeVio.Application.Statistics.ScaleType.RedYellowGreen, value);

                case "FMSAnkleClearing":
                    return new ScaleRenderer(EvmeVio.Application.Statistics.ScaleType.RedYellowGreen, value);

                case "FMSShoulderClearing":
                    return new ScaleRenderer(EvmeVio.Application.Statistics.ScaleType.Custom, value){CustomStructure = newStructure};

                case "FMSHipFlexorClearing":
                    return new ScaleRenderer(EvmeVio.Application.Statistics.ScaleType.Custom, value){CustomStructure = newStructure};

                case "FMSLWSClearing":
                    return new ScaleRenderer(EvmeVio.Application.Statistics.ScaleType.Custom, value){CustomStructure = newStructure};
            }
        }

        /// <summary>
        /// Builds a two-block scale with red first and green second, each with ScaleGray1 as its
        /// second colour, identified as "Clearing".
        /// </summary>
        public static ScaleStructure GetClearingScaleStructure()
        {
            ScaleStructure newStructure = new ScaleStructure();
            newStructure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
            newStructure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray1));
            newStructure.Id = "Clearing";

            return newStructure;
        }

        /// <summary>
        /// When the "fmsBodyview" service is missing or returns null data, it reports not in use
        /// and returns a 1x1 placeholder bitmap.
        /// </summary>
        private Image CreateBodyView(string customerId, out bool bodyViewInUse)
        {
            if (ModuleBroker.Instance.ServiceAvailable("fmsBodyview"))
            {
                // invokes bodyview method of the calculator
                ModuleData moduleData =
                        ((Module.GetFMSBodyViewHandlerData)
                         (ModuleBroker.Instance.GetModuleService("fmsBodyview")))(customerId, _bodyview);
                
                // check if bodyview is in use
                bodyViewInUse = CheckIfAnyFMSHasValue(moduleData);

                //create image if data is not null
                if (moduleData != null)
                {
                    // _bodyview and the handler's module data are passed together, so the image
                    // reflects whatever the handler put into the shared field.
                    return ModuleUI.CreateBodyview(_bodyview, ref moduleData, true);
                }
            }
            bodyViewInUse = false;
            return new Bitmap(1, 1);
        }

        /// <summary>
        /// A value above -1 counts as set; it checks both sides of each paired test and the two
        /// single push-up colours, and returns true at the first match.
        /// </summary>
        private bool CheckIfAnyFMSHasValue(ModuleData moduleData)
        {
            if (moduleData == null)
            {
                return false;
            }

            if (moduleData.FFMSASLRColorLeft > -1 || moduleData.FFMSASLRColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSIliopsoasColorLeft > -1 || moduleData.FMSIliopsoasColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSDeepsquatAColorLeft > -1 || moduleData.FMSDeepsquatAColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSDeepsquatBColorLeft > -1 || moduleData.FMSDeepsquatBColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSInlineLungeColorLeft > -1 || moduleData.FMSInlineLungeColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSRotStabColorLeft > -1 || moduleData.FMSRotStabColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSShoulderMobColorLeft > -1 || moduleData.FMSShoulderMobColorRight > -1)
            {
                return true;
            }

            if (moduleData.FMSPushupAColor > -1 || moduleData.FMSPushupBColor > -1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the FMSPrintResult for all Modules.
        /// </summary>
        private IEnumerable<FMSPrintResult> CreateDataList(string customerId)
        {
            List<FMSPrintResult> dataList = new List<FMSPrintResult>();

            foreach (string moduleId in _modules)
            {
                string serviceName = moduleId + ".printdefinition";
                if (ModuleBroker.Instance.ServiceAvailable(serviceName))
                {
                    FMSPrintResult data =
                        ((GetFMSPrintData)(ModuleBroker.Instance.GetModuleService(serviceName)))
                            (customerId);
                    if (data != null)
                    {
                        dataList.Add(data);
                    }
                }
            }
            return dataList;
        }

        /// <summary>
        /// Renders one type of BodyView image.
        /// </summary>
        private Image RenderImage(BodyViewData.OverlayType type, int constitutionType)
        {
            // Renders the shared _bodyview for the given overlay type and constitution type.
            return BodyViewRenderer.Render(_bodyview, type, constitutionType, true);
        }

        #endregion
    }
}
