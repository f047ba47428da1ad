/*
 * Keeps the body-view section of a summary: a body outline image with colored overlay layers for
 * three views (Power, Flex, FMS), switched by three drawn tabs, plus key/value lines, numbered
 * remarks per body region and medication text. Overlay merges arrive through MergeMap, are queued
 * and applied to BodyViewData on a BackgroundWorker, and the completion handler drops the cached
 * composite images so the next DrawComplexContent rebuilds them from the background and the
 * current overlays. DrawComplexContent paints into the summary control's Graphics and returns the
 * height used, while MouseMove and MouseClick use the tab rectangles it stored to switch the view.
 * ToXml writes the same content as an XML element and adds rendered images to a caller-given
 * dictionary under fixed ids. Most setters end by asking the summary controller to refresh, which
 * leads back into DrawComplexContent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using log4net;

using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.BodyView
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    /// <summary>
    /// Implements ISummaryComplex so the summary controller can draw it, export it to XML and pass
    /// it mouse events.
    /// </summary>
    public class BodyViewController : ISummaryComplex
    {
        /// <summary>
        /// Holds values, remarks, medication and overlay layers; its overlays are changed on the
        /// worker thread under _lock.
        /// </summary>
        private readonly BodyViewData _data;
        private readonly BackgroundWorker _worker;
        private readonly NaviButton _flexButton = new NaviButton();
        private readonly NaviButton _fmsButton = new NaviButton();
        /// <summary>
        /// Pending merge jobs, each an object array of alpha map, color, overlay type, layer and
        /// global-effect flag in that order, which _worker_DoWork unpacks by position; guarded by
        /// locking the queue itself.
        /// </summary>
        private readonly Queue<object[]> _jobs = new Queue<object[]>();
        /// <summary>
        /// Guards _data's overlays and the three cached composite images between the worker thread,
        /// the completion handler and drawing.
        /// </summary>
        private readonly object _lock = new object();
        private readonly NaviButton _powerButton = new NaviButton();

        /// <summary>
        /// Cached composites of background plus overlays, one per overlay type; null means
        /// DrawComplexContent rebuilds that one on its next draw.
        /// </summary>
        private Image _bodyViewFlex;
        private Image _bodyViewFMS;
        private Image _bodyViewStrength;
        private XmlNode _configration;
        /// <summary>
        /// Selects the body background: 1 and 2 pick the athletic and adipose resources, any other
        /// value the normal one.
        /// </summary>
        private int _constitutionTypes;
        /// <summary>
        /// Tab hit areas, recorded on each draw and tested by MouseMove; empty until the first
        /// draw, so no hover can start before then.
        /// </summary>
        private Rectangle _flexRect = Rectangle.Empty;
        private Rectangle _fmsRect = Rectangle.Empty;
        private BodyViewData.OverlayType _currentType;
        /// <summary>
        /// True while the pointer is over that tab and it is not the current view; MouseClick
        /// switches views only on these flags.
        /// </summary>
        private bool _flexButtonOver;
        private bool _powerButtonOver;
        private bool _fmsButtonOver;
        private Rectangle _powerRect = Rectangle.Empty;

        /// <summary>
        /// Wires the worker events, sizes and styles the three tab buttons identically with
        /// localized labels, then marks the tab matching the default overlay type as active.
        /// </summary>
        public BodyViewController()
        {
            Instance = this;
            _data = new BodyViewData();
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            _powerButton.Width = 100;
            _powerButton.Height = 41;
            _powerButton.Padding = Padding.Empty;
            _powerButton.TextAlign = ContentAlignment.MiddleCenter;
            _powerButton.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "BodyView.Kraft");

            _flexButton.Width = 100;
            _flexButton.Padding = Padding.Empty;
            _flexButton.TextAlign = ContentAlignment.MiddleCenter;
            _flexButton.Height = 41;
            _flexButton.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "BodyView.Flexibilitaet");

            _fmsButton.Width = 100;
            _fmsButton.Height = 41;
            _fmsButton.Padding = Padding.Empty;
            _fmsButton.TextAlign = ContentAlignment.MiddleCenter;
            _fmsButton.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "BodyView.Fms");

            _flexButton.SetOver(true);
            _powerButton.SetOver(true);
            _fmsButton.SetOver(true);


            _powerButton.ForeColor = _fmsButton.ForeColor = _flexButton.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _powerButton.BackColor = _fmsButton.BackColor = _flexButton.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _powerButton.BorderColorOver = _fmsButton.BorderColorOver = _flexButton.BorderColorOver = GUITools.GetColor(EvmeVioColors.Gray);
            _powerButton.BorderColorActive = _fmsButton.BorderColorActive = _flexButton.BorderColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
            _powerButton.FillColorOver = _fmsButton.FillColorOver = _flexButton.FillColorOver = GUITools.GetColor(EvmeVioColors.GrayLightLight);
            _powerButton.FillColorActive = _fmsButton.FillColorActive = _flexButton.FillColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);

            SetButtonStates();
        }

        /// <summary>
        /// Set in the constructor, so it refers to the most recently constructed controller.
        /// </summary>
        public static BodyViewController Instance { get; private set; }

        /// <summary>
        /// Returns the background selection to its default case and clears the stored data.
        /// </summary>
        public void Reset()
        {
            _constitutionTypes = 0;
            _data.Reset();
        }

        /// <summary>
        /// Stores the configuration read by AreModulesAvailable; until it is set, every module
        /// check returns false and the FMS tab is not drawn.
        /// </summary>
        public void Initialize(XmlNode configuration)
        {
            _configration = configuration;
        }

        /// <summary>
        /// Runs after DoWork's loop has found the queue empty. If it is still empty, the cached
        /// composites are disposed and cleared under _lock so the next draw recomposes them with
        /// the merged overlays; if jobs were enqueued after the loop ended, the worker is started
        /// again to drain them. In every case the summary is refreshed when a summary controller
        /// exists.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_jobs.Count == 0)
            {
                lock (_lock)
                {
                    if (_bodyViewFlex != null)
                    {
                        _bodyViewFlex.Dispose();
                    }
                    if (_bodyViewStrength != null)
                    {
                        _bodyViewStrength.Dispose();
                    }
                    if (_bodyViewFMS != null)
                    {
                        _bodyViewFMS.Dispose();
                    }
                    _bodyViewFlex = _bodyViewStrength = _bodyViewFMS = null;
                }
            }
            else if (!_worker.IsBusy)
                _worker.RunWorkerAsync();
            else
                LogManager.GetLogger(GetType()).Error("Encountered busy worker in completion event. Job count=" + _jobs.Count);

            if (EvmeVioUI.Instance.SummaryController != null)
            {
                EvmeVioUI.Instance.SummaryController.Refresh();
            }
        }

        /// <summary>
        /// Drains the queue one job at a time, holding the queue lock only for the dequeue so
        /// MergeMap can keep enqueuing while a merge runs; exits when it finds the queue empty.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                object[] job;
                lock (_jobs)
                {
                    if (_jobs.Count == 0)
                        break;
                    job = _jobs.Dequeue();
                }
                // The casts follow the element order written by MergeMap.
                RunMergeMap((Image)job[0], (Color)job[1], (BodyViewData.OverlayType)job[2], (int)job[3], (bool)job[4]);   
            }
        }

        /// <summary>
        /// Dropping the cached composites makes the next draw rebuild them over the background
        /// picked by the new value.
        /// </summary>
        public void SetConstitution(int constitution)
        {
            _constitutionTypes = constitution;
            _bodyViewFlex = null;
            _bodyViewStrength = null;
            _bodyViewFMS = null;
            EvmeVioUI.Instance.SummaryController.Refresh();
        }

        /// <summary>
        /// Stores a key/value line shown by DrawValues and exported by ToXml, then redraws.
        /// </summary>
        public void SetValue(string name, string value)
        {
            _data.SetValue(name, value);
            EvmeVioUI.Instance.SummaryController.Refresh();
        }
        
        /// <summary>
        /// Switches the shown overlay and the tab highlight from code, the same steps MouseClick
        /// takes on a tab click.
        /// </summary>
        public void SetBodyViewType(BodyViewData.OverlayType type)
        {
            _currentType = type;
            SetButtonStates();
            EvmeVioUI.Instance.SummaryController.Refresh();
        }

        /// <summary>
        /// Queues an overlay merge and returns at once; the merge itself runs on the worker. The
        /// worker is started only when idle, and a running worker picks the new job up in its loop.
        /// </summary>
        public void MergeMap(Image alphaMap, Color color, BodyViewData.OverlayType type, int layer,bool hasGlobalEffect = false)
        {
            lock (_jobs)
                _jobs.Enqueue(new object[] { alphaMap, color, type, layer,hasGlobalEffect });
            if (!_worker.IsBusy)
                _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread; _lock keeps the merge from overlapping with
        /// DrawComplexContent reading the overlays.
        /// </summary>
        private void RunMergeMap(Image alphaMap, Color color, BodyViewData.OverlayType type, int layer, bool hasGlobalEffect = false)
        {
            lock (_lock)
            {
                _data.MergeMap(alphaMap, color, type, layer,hasGlobalEffect);
            }
        }

        public void DeleteSummaryData(string id)
        {
            if (_data == null) return;
            _data.DeleteSummaryData(id);
            EvmeVioUI.Instance.SummaryController.Refresh();
        }

        /// <summary>
        /// Stores a remark under id for the given region; DrawRemarks and ToXml list remarks per
        /// region.
        /// </summary>
        public void SetSummaryData(string id, RemarkRegion region, string text, string description)
        {
            if (_data == null) return;
            _data.SetSummaryData(id, region, text, description);
            EvmeVioUI.Instance.SummaryController.Refresh();
        }

        /// <summary>
        /// Null inputs are stored as empty strings, which is what DrawMedikamente and ToXml compare
        /// against to decide whether to output the medication block.
        /// </summary>
        public void SetMedikamente(string medikamente, string betablocker)
        {
            if (_data != null)
            {
                _data.SetMedikamente(medikamente ?? "", betablocker ?? "");
                if (EvmeVioUI.Instance.SummaryController != null)
                {
                    EvmeVioUI.Instance.SummaryController.Refresh();
                }
            }
        }

        /// <summary>
        /// Looks in the configuration for child elements whose type attribute equals the overlay
        /// type name, and returns true when the inner text of any of their child nodes names a
        /// module in use. With no configuration or no matching element the result is false.
        /// Aggregate ORs over every node, so every listed module is queried.
        /// </summary>
        private bool AreModulesAvailable(BodyViewData.OverlayType overlayType)
        {
            bool result = false;

            if (_configration != null)
            {
                result =
                    _configration.ChildNodes.Cast<XmlNode>()
                        .Where(child => (child.Attributes != null) && (child.Attributes["type"] != null) && (child.Attributes["type"].Value == overlayType.ToString()))
                        .SelectMany(child => child.ChildNodes.Cast<XmlNode>(), (child, node) => new {child, node}).Aggregate(result, (current, @t) => current | EvmeVioApplication.Instance.Modules.IsModuleInUse(@t.node.InnerText));
            }

            return result;
        }

        /// <summary>
        /// Builds the bodyviewdata element and adds rendered images to the caller's dictionary
        /// under fixed ids; Dictionary.Add throws if an id is already present, so the dictionary
        /// must not yet hold these ids or the bodyview.img.number ids.
        /// </summary>
        public XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            const string idKraft = "bodyview.img.kraft";
            const string idDehnung = "bodyview.img.dehnung";
            const string idFMS = "bodyview.img.fms";
            const string idNumber = "bodyview.img.number";

            // A view counts as used only when a layer of that type was merged and one of its
            // configured modules is in use.
            bool powerModule = _data.PowerLayerMerged && AreModulesAvailable(BodyViewData.OverlayType.Power);

            bool flexModule = _data.FlexLayerMerged && AreModulesAvailable(BodyViewData.OverlayType.Flex);
            bool fmsModule = _data.FMSLayerMerged && AreModulesAvailable(BodyViewData.OverlayType.FMS);
            // With none of the three views used, the power view still reports as used when
            // globally effective layers exist.
            if (!powerModule && !flexModule && !fmsModule)
                powerModule = _data.HasGloballyEffectedLayers;

            // Bit mask of the used views: power 1, flex 2, fms 4; for example power and fms used
            // gives 1 + 4 = 5.
            var flag = (short)(Convert.ToInt16(powerModule) + Convert.ToInt16(flexModule) * 2 + Convert.ToInt16(fmsModule) * 4);

            var root = doc.CreateElement("bodyviewdata");
            root.SetAttribute("flag", flag.ToString());

            // && binds tighter than ||: the legend shows when either named interface module is in
            // use and neither flex nor fms is used, or when fms is the only used view. For
            // example, with only fms used it is true; with power and flex used it is false.
            bool legend = (EvmeVioApplication.Instance.Modules.IsModuleInUse("EasyTorqueInterface")
                           || EvmeVioApplication.Instance.Modules.IsModuleInUse("BackCheckInterface")) && !(flexModule || fmsModule) || fmsModule && (!flexModule && !powerModule);
          
            root.SetAttribute("imageIdKraft", idKraft);
            root.SetAttribute("imageIdDehnung", idDehnung);
            root.SetAttribute("imageIdFms", idFMS);
            root.SetAttribute("powerUsed", powerModule.ToString().ToLower());
            root.SetAttribute("flexUsed", flexModule.ToString().ToLower());
            root.SetAttribute("fmsUsed", fmsModule.ToString().ToLower());
            root.SetAttribute("legend", legend.ToString().ToLower());

            var values = doc.CreateElement("values");
            foreach (string key in _data.Values.Keys)
            {
                var element = doc.CreateElement("value");
                element.SetAttribute("name", key);
                element.AppendChild(doc.CreateTextNode(_data.Values[key]));
                values.AppendChild(element);
            }
            root.AppendChild(values);

            var remarks = doc.CreateElement("remarks");
            // Shared counter so region numbers in the export run 1, 2, ... over regions that have
            // remarks, in the same region order DrawComplexContent uses.
            int index = 0;
            if ((_data.Remarks != null) && (_data.Remarks.Count > 0))
            {
                RegionRemarksToXml(doc, images, remarks, RemarkRegion.Allgemein, idNumber, ref index);
                RegionRemarksToXml(doc, images, remarks, RemarkRegion.Schulter, idNumber, ref index);
                RegionRemarksToXml(doc, images, remarks, RemarkRegion.WS, idNumber, ref index);
                RegionRemarksToXml(doc, images, remarks, RemarkRegion.Huefte, idNumber, ref index);
                RegionRemarksToXml(doc, images, remarks, RemarkRegion.Knie, idNumber, ref index);
                RegionRemarksToXml(doc, images, remarks, RemarkRegion.Fuesse, idNumber, ref index);
            }
            root.AppendChild(remarks);

            // Written only when at least one of the two strings is non-empty.
            if ((_data.Medikamente != string.Empty) || (_data.Betablocker != string.Empty))
            {
                var medikamente = doc.CreateElement("medikamente");
                medikamente.SetAttribute("medikamente", _data.Medikamente);
                medikamente.SetAttribute("betablocker", _data.Betablocker);

                root.AppendChild(medikamente);
            }

            // Power and flex images are always added, the flex one always with a legend; the fms
            // image only when that view is used.
            images.Add(idKraft, BodyViewRenderer.Render(_data, BodyViewData.OverlayType.Power, _constitutionTypes,legend));
            images.Add(idDehnung, BodyViewRenderer.Render(_data, BodyViewData.OverlayType.Flex, _constitutionTypes, true));
            if (fmsModule)
            {
                images.Add(idFMS, BodyViewRenderer.Render(_data, BodyViewData.OverlayType.FMS, _constitutionTypes, legend));
            }

            return root;
        }

        /// <summary>
        /// Paints the tabs, the body image, values, region remarks and medication starting at y,
        /// and returns the total height used. The image area is a fixed 480 pixels, so the text
        /// parts start at y + 480 even when the image step fails.
        /// </summary>
        public int DrawComplexContent(Graphics g, int y)
        {
            int contentWidth = EvmeVioUI.Instance.SummaryController.Control.Width;

            try
            {
                GraphicsState state = g.Save();
                g.SmoothingMode = SmoothingMode.Default;
                g.TextRenderingHint = TextRenderingHint.SystemDefault;

                // Picks the cached composite for the current view; the FMS slot is used for any
                // type other than Power and Flex.
                Image bodyView = _currentType == BodyViewData.OverlayType.Power
                    ? _bodyViewStrength
                    : _currentType == BodyViewData.OverlayType.Flex ? _bodyViewFlex : _bodyViewFMS;

                DrawTab(g, y);

                // Rebuilds the composite: the background chosen by gender and constitution is
                // scaled to the content width minus 80, keeping its aspect ratio, and each overlay
                // of the current type is drawn over it at the same size. For example, a 480-wide
                // content area and a 200 by 500 background give a 400 by 1000 bitmap.
                if (bodyView == null)
                {
                    // Gender 0 selects the male backgrounds.
                    Image background = ModuleBroker.Instance.CurrentCustomer.Gender == 0 ? GetBackgroundMale() : GetBackgroundFemale();
                    int width = contentWidth - 80;
                    int imageHeight = (int) (background.Height*((float) width/(float) background.Width));
                    bodyView = new Bitmap(width, imageHeight, g);

                    // The lock keeps the worker from changing overlays, and the completion handler
                    // from disposing caches, while the composite is built and stored.
                    lock (_lock)
                    {
                        using (Graphics graph = Graphics.FromImage(bodyView))
                        {
                            graph.DrawImage(background, new Rectangle(0, 0, width, imageHeight),
                                            new Rectangle(0, 0, background.Width, background.Height),
                                            GraphicsUnit.Pixel);

                            foreach (Image layer in _data.GetOverlays(_currentType))
                            {
                                graph.DrawImage(layer, new Rectangle(0, 0, width, imageHeight), 
                                    new Rectangle(0, 0, layer.Width,layer.Height), 
                                    GraphicsUnit.Pixel);
                            }
                        }

                        // Stored in the cache slot of the current type, so later draws reuse it
                        // until the next completed merge batch or constitution change clears it.
                        if (_currentType == BodyViewData.OverlayType.Power)
                        {
                            _bodyViewStrength = bodyView;
                        }
                        else if (_currentType == BodyViewData.OverlayType.Flex)
                        {
                            _bodyViewFlex = bodyView;
                        }
                        else
                        {
                            _bodyViewFMS = bodyView;   
                        }
                    }
                }

                try
                {
                    // Drawn at x 30 and 40 pixels below y, under the tab row drawn at y with
                    // height 40.
                    if (bodyView != null && bodyView.PixelFormat != PixelFormat.DontCare)
                    {
                        g.DrawImage(bodyView, 30, y + 40);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(GetType()).Error("Unable to draw BodyView component:" + ex);
                }

                g.Restore(state);
            }
            catch (Exception)
            {
                /* Our SummaryController may wants to draw the BodyView component before it gets initialized */
            }

            int height = 480;

            height += DrawValues(g, 0, contentWidth, y + height);

            // Shared with each DrawRemarks call so only regions that have remarks take a number,
            // in the fixed order below; with remarks only for Schulter and Knie they get 1 and 2.
            int no = 0;

            height += DrawRemarks(RemarkRegion.Allgemein, g, y + height, contentWidth, y, ref no);
            height += DrawRemarks(RemarkRegion.Schulter, g, y + height, contentWidth, y, ref no);
            height += DrawRemarks(RemarkRegion.WS, g, y + height, contentWidth, y, ref no);
            height += DrawRemarks(RemarkRegion.Huefte, g, y + height, contentWidth, y, ref no);
            height += DrawRemarks(RemarkRegion.Knie, g, y + height, contentWidth, y, ref no);
            height += DrawRemarks(RemarkRegion.Fuesse, g, y + height, contentWidth, y, ref no);
            height += DrawMedikamente(g, y + height, contentWidth, y + height);

            return height;
        }

        /// <summary>
        /// Updates each tab's hover flag and the cursor independently, refreshing only when a flag
        /// changes. A tab that is already the current view never becomes hovered, so it shows no
        /// hand cursor and a click on it does nothing.
        /// </summary>
        public void MouseMove(object sender, MouseEventArgs args)
        {
            if (_powerRect.Contains(args.Location))
            {
                if (!_powerButtonOver && _currentType!=BodyViewData.OverlayType.Power)
                {
                    _powerButtonOver = true;
                    EvmeVioUI.Instance.SummaryController.Control.Cursor = Cursors.Hand;
                    EvmeVioUI.Instance.SummaryController.Refresh();
                }
            }
            else if (_powerButtonOver)
            {
                _powerButtonOver = false;
                EvmeVioUI.Instance.SummaryController.Control.Cursor = Cursors.Default;
                EvmeVioUI.Instance.SummaryController.Refresh();
            }
            if (_flexRect.Contains(args.Location))
            {
                if(!_flexButtonOver && _currentType!=BodyViewData.OverlayType.Flex)
                {
                    _flexButtonOver = true;
                    EvmeVioUI.Instance.SummaryController.Control.Cursor = Cursors.Hand;
                    EvmeVioUI.Instance.SummaryController.Refresh();
                }
            }
            else if (_flexButtonOver)
            {
                _flexButtonOver = false;
                EvmeVioUI.Instance.SummaryController.Control.Cursor = Cursors.Default;
                EvmeVioUI.Instance.SummaryController.Refresh();
            }

            if(_fmsRect.Contains(args.Location))
            {
                if(!_fmsButtonOver && _currentType!=BodyViewData.OverlayType.FMS)
                {
                    _fmsButtonOver = true;
                    EvmeVioUI.Instance.SummaryController.Control.Cursor = Cursors.Hand;
                    EvmeVioUI.Instance.SummaryController.Refresh();
                }
            }
            else if (_fmsButtonOver) 
            {
                _fmsButtonOver = false;
                EvmeVioUI.Instance.SummaryController.Control.Cursor = Cursors.Default;
                EvmeVioUI.Instance.SummaryController.Refresh();
            }
        }

        /// <summary>
        /// Acts on the hover flags set by MouseMove rather than on the click position; if several
        /// flags are set, flex wins, then power, then fms.
        /// </summary>
        public void MouseClick(object sender, MouseEventArgs args)
        {
            if (_flexButtonOver)
            {
                _currentType = BodyViewData.OverlayType.Flex;
                SetButtonStates();
                EvmeVioUI.Instance.SummaryController.Refresh();
            }
            else if (_powerButtonOver)
            {
                _currentType = BodyViewData.OverlayType.Power;
                SetButtonStates();
                EvmeVioUI.Instance.SummaryController.Refresh();
            }
            else if(_fmsButtonOver)
            {
                _currentType = BodyViewData.OverlayType.FMS;
                SetButtonStates();
                EvmeVioUI.Instance.SummaryController.Refresh();
            }
        }

        /// <summary>
        /// Regions with no remarks add nothing and take no number. Otherwise the counter is
        /// advanced, a 15 by 15 white image with that number is added under the base id plus the
        /// number (for example bodyview.img.number2), and each remark becomes a remark element
        /// holding text and description children only when those are non-empty.
        /// </summary>
        private void RegionRemarksToXml(XmlDocument doc, Dictionary<string, Image> images, XmlElement root,
                                        RemarkRegion region, string imageIdBase, ref int no)
        {
            RemarkInfo[] remarks = _data.GetRemarks(region);
            if (remarks.Length == 0)
                return;

            ++no;

            var regionElement = doc.CreateElement("remarkRegion");
            string idIndex = imageIdBase + no;
            var image = new Bitmap(15, 15);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                BodyViewRenderer.DrawNumber(g, no, 0, 0);
            }

            images.Add(idIndex, image);
            regionElement.SetAttribute("image", idIndex);
            regionElement.SetAttribute("name", GetHeadline(region.ToString()));

            foreach (var remark in remarks)
            {
                var remarkElement = doc.CreateElement("remark");
                if (!string.IsNullOrEmpty(remark.Text))
                {
                    var element = doc.CreateElement("text");
                    element.InnerText = remark.Text;
                    remarkElement.AppendChild(element);
                }

                if (!string.IsNullOrEmpty(remark.Desciption))
                {
                    var element = doc.CreateElement("description");
                    element.InnerText = remark.Desciption;
                    remarkElement.AppendChild(element);
                }

                regionElement.AppendChild(remarkElement);
            }

            root.AppendChild(regionElement);
        }

        /// <summary>
        /// The FMS tab is drawn only when an FMS module is configured and in use; the power and
        /// flex tabs are always drawn.
        /// </summary>
        private void DrawTab(Graphics g, int y)
        {
            DrawPowerTab(y, g);
            DrawFlexTab(y, g);
            if (AreModulesAvailable(BodyViewData.OverlayType.FMS))
                DrawFMSTab(y, g);
        }

        /// <summary>
        /// Tabs are 100 wide and 40 tall, laid out left to right with 10 pixel gaps: power at x 10,
        /// flex at 120, fms at 230.
        /// </summary>
        private void DrawFlexTab(int y, Graphics g)
        {
            _flexRect = new Rectangle(120, y, 100, 40);

            EvmeVioRenderer.TabRenderer.RenderTab(g, _flexRect, _flexButton.Text, _flexButton.IsActive, true, true);
        }

        private void DrawPowerTab(int y, Graphics g)
        {
            _powerRect = new Rectangle(10, y, 100, 40);

            EvmeVioRenderer.TabRenderer.RenderTab(g, _powerRect, _powerButton.Text,_powerButton.IsActive, true, true);
        }

        private void DrawFMSTab(int y, Graphics g)
        {
            _fmsRect = new Rectangle(230, y, 100, 40);
            
            EvmeVioRenderer.TabRenderer.RenderTab(g, _fmsRect,_fmsButton.Text, _fmsButton.IsActive, true, true);
        }

        /// <summary>
        /// 1 and 2 pick dedicated resources; 0 and any other value fall to the normal body.
        /// </summary>
        private Image GetBackgroundMale()
        {
            switch (_constitutionTypes)
            {
                case 1:
                    return Resources.KoerperschemaAthleticM;
                case 2:
                    return Resources.KoerperschemaAdiposeM;
                default:
                    return Resources.KoerperschemaNormalM;
            }
        }

        private Image GetBackgroundFemale()
        {
            switch (_constitutionTypes)
            {
                case 1:
                    return Resources.KoerperschemaAthleticF;
                case 2:
                    return Resources.KoerperschemaAdiposeF;
                default:
                    return Resources.KoerperschemaNormalF;
            }
        }

        /// <summary>
        /// Positions of the region numbers on the body image, relative to the top y of the section;
        /// a region not listed gets Point.Empty.
        /// </summary>
        private Point GetNumberPos(RemarkRegion region, int y)
        {
            switch (region)
            {
                case RemarkRegion.Schulter:
                    return new Point(30, y + 115);
                case RemarkRegion.Huefte:
                    return new Point(166, y + 240);
                case RemarkRegion.Knie:
                    return new Point(40, y + 335);
                case RemarkRegion.Fuesse:
                    return new Point(58, y + 431);
                case RemarkRegion.WS:
                    return new Point(233, y + 150);
                case RemarkRegion.Allgemein:
                    return new Point(165, y + 80);
            }

            return Point.Empty;
        }

        /// <summary>
        /// Looks up the localized region title by the enum name, for example
        /// summary.bodyview.regions.Knie.
        /// </summary>
        private string GetHeadline(string regionId)
        {
            return GlobalizationManager.Instance.GetString("checkup", DictionaryType.UI, "summary.bodyview.regions." + regionId);
        }

        /// <summary>
        /// Draws each value as a key label at x 20 and the value wrapped in a column from x 125,
        /// each row taking the larger of one font line or the wrapped height, plus 3. A further 10
        /// pixels are added after a non-empty list, and the total is returned.
        /// </summary>
        private int DrawValues(Graphics g, int p, int width, int y)
        {
            int height = 0;
            foreach (string key in _data.Values.Keys)
            {
                string value = _data.Values[key];
                if (value == null)
                    return 0; //assume that this is just the null that's returned at the end

                Brush brush = new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText));
                Font font = SummaryController.Instance.Control.Font;

                // A wrap width of control width minus 145 ends the value column 20 pixels before
                // the control's right edge, since the column starts at x 125.
                SizeF size = g.MeasureString(value, font, SummaryController.Instance.Control.Width - 145);
                var rect = new RectangleF(125, y, size.Width, size.Height);
                g.DrawString(key + ":", font, brush, 20, y);
                g.DrawString(value, font, brush, rect);

                brush.Dispose();

                int h = Math.Max(font.Height + 3, (int) rect.Height + 3);
                height += h;
                y += h;
            }

            if (_data.Values.Count > 0)
                height += 10;

            return height;
        }

        /// <summary>
        /// Draws a bold headline, then the beta-blocker line with its bold label followed by the
        /// value wrapped in the remaining width, then the medication text wrapped to width minus
        /// 20; each part advances y by its height plus 5, and 5 more are added after the block.
        /// Nothing is drawn and 0 is returned when both strings are empty.
        /// </summary>
        private int DrawMedikamente(Graphics g, int p, int width, int y)
        {
            int height = 0;

            Font font = EvmeVioUI.Instance.SummaryController.Control.Font;
            Brush brush = new SolidBrush(EvmeVioUI.Instance.SummaryController.Control.ForeColor);
            var bold = new Font(font, FontStyle.Bold);

            if ((_data.Betablocker != string.Empty) || (_data.Medikamente != string.Empty))
            {
                string headline = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "BodyView.Medikamente");
                g.DrawString(headline, bold, brush, 20, y);
                y += (int)bold.GetHeight() + 5;
                height += (int)bold.GetHeight() + 5;

                if (_data.Betablocker != string.Empty)
                {
                    string text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "BodyView.Betablocker") + ": ";
                    var size = g.MeasureString(text, bold);

                    g.DrawString(text, bold, brush, 20, y);

                    // The value starts 3 pixels after the measured label and wraps within what is
                    // left of width after the 20 pixel margin, the label and that gap.
                    SizeF size2 = g.MeasureString(_data.Betablocker, font, width - 20 - (int)size.Width - 3);
                    var rect = new RectangleF(20 + size.Width + 3, y, size2.Width, size2.Height);
                    g.DrawString(_data.Betablocker, font, brush, rect);

                    y += (int)size2.Height + 5;
                    height += (int)size2.Height + 5;
                }

                if (_data.Medikamente != string.Empty)
                {
                    var size = g.MeasureString(_data.Medikamente, font, width - 20);
                    var rect = new RectangleF(20, y, size.Width, size.Height);
                    g.DrawString(_data.Medikamente, font, brush, rect);

                    y += (int)size.Height + 5;
                    height += (int)size.Height + 5;
                }
            }

            if ((_data.Betablocker != string.Empty) || (_data.Medikamente != string.Empty))
                height += 5;

            return height;
        }

        /// <summary>
        /// For a region with remarks, advances the shared number, draws it once on the body image
        /// at the region's spot relative to grafikY and once beside the headline at x 0, then lists
        /// each non-empty text and description wrapped to width minus 20. Returns the height used,
        /// 0 for a region without remarks.
        /// </summary>
        private int DrawRemarks(RemarkRegion remarkRegion, Graphics g, int y, int width, int grafikY, ref int no)
        {
            int height = 0;
            RemarkInfo[] remarks = _data.GetRemarks(remarkRegion);
            if (remarks.Length > 0)
            {
                ++no;

                var number = GetNumberPos(remarkRegion, grafikY);
                BodyViewRenderer.DrawNumber(g, no, number.X, number.Y);

                Font font = EvmeVioUI.Instance.SummaryController.Control.Font;
                Brush fontBrush = new SolidBrush(EvmeVioUI.Instance.SummaryController.Control.ForeColor);
                SizeF size;
                RectangleF rect;
                var bold = new Font(font, FontStyle.Bold);
                string headline = GetHeadline(remarkRegion.ToString());

                size = g.MeasureString(headline, bold, width - 50);
                BodyViewRenderer.DrawNumber(g, no, 0, y);
                rect = new RectangleF(20, y, size.Width, size.Height);
                g.DrawString(headline, bold, fontBrush, rect);

                // Each part adds its measured height plus 5, and later parts are placed at y +
                // height.
                height += (int) size.Height + 5;

                foreach (RemarkInfo remark in remarks)
                {
                    if ((remark.Text != null) && (remark.Text != string.Empty))
                    {
                        size = g.MeasureString(remark.Text, font, width - 20);
                        rect = new RectangleF(20, y + height, size.Width, size.Height);
                        g.DrawString(remark.Text, font, fontBrush, rect);

                        height += (int) size.Height + 5;
                    }

                    if ((remark.Desciption != null) && (remark.Desciption != string.Empty))
                    {
                        size = g.MeasureString(remark.Desciption, font, width - 20);
                        rect = new RectangleF(20, y + height, size.Width, size.Height);
                        g.DrawString(remark.Desciption, font, fontBrush, rect);

                        height += (int) size.Height + 5;
                    }
                }

                fontBrush.Dispose();
            }
            return height;
        }

        /// <summary>
        /// Exactly one tab is active, the one matching the current type; the other two are cleared.
        /// </summary>
        private void SetButtonStates()
        {
            _flexButton.SetActive(_currentType == BodyViewData.OverlayType.Flex);
            _powerButton.SetActive(_currentType == BodyViewData.OverlayType.Power);
            _fmsButton.SetActive(_currentType == BodyViewData.OverlayType.FMS);
        }
    }
}
