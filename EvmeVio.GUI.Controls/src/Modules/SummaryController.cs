/*
 * Central state for the summary view, with one controller per SummaryControl, exposed to the
 * content classes through the static Instance. It keeps a name-to-value table filled through
 * SetValue and a set of layouts loaded at construction, keyed by configuration Id. _currentId
 * starts as "default" and is changed by SetStructureId; it picks the layout that Paint, MouseMove,
 * MouseClick, Reset and Print walk. When no layout has that id, painting and mouse calls do
 * nothing and Print emits no groups or remarks. Value changes repaint the control, moving onto the
 * UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Style;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Modules
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    public class SummaryController : IDisposable
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SummaryConfiguration));
        private delegate void RefreshDelegate();
        private readonly SummaryControl _control;
        private readonly Dictionary<string, string> _values;
	    private readonly Dictionary<string,SummaryConfiguration> _configs; // key: config id, value: the configuration loaded from file
	    private string _currentId = "default";

        /// <summary>
        /// Every construction replaces Instance, so SummaryValue reads from the most recently
        /// created controller. Without a running application no layouts are loaded. A missing
        /// structure file throws from FileStream, and two entries with the same Id throw from
        /// Dictionary.Add. Files that do not deserialize to a SummaryConfiguration are skipped.
        /// </summary>
        internal SummaryController(SummaryControl control)
        {
            Instance = this;
            _control = control;
            _values = new Dictionary<string, string>();
	        _configs = new Dictionary<string, SummaryConfiguration>();
            if(EvmeVioApplication.Instance == null)
            {
                return;   
            }

			foreach (var conf in EvmeVioApplication.Instance.Modules.SummaryStructureConfig)
			{
				var structurePath = ApplicationHelperTools.ProcessPath(conf.SummaryStructure);
				SummaryConfiguration config;
				using (var stream = new FileStream(structurePath, FileMode.Open, FileAccess.Read))
				{
					config = Serializer.Deserialize(stream) as SummaryConfiguration;
				}
				if (config != null)
				{
					_configs.Add(conf.Id, config);
				}
			}
        }

        /// <summary>
        /// Clears every value, not only those of the current layout. It then lets each content of
        /// that layout reset before repainting.
        /// </summary>
        internal void Reset()
        {
            _values.Clear();
	        if (_configs != null && _configs.ContainsKey(_currentId))
	        {
		        foreach (var group in _configs[_currentId].Groups)
		        {
			        foreach (var content in group.Content)
			        {
				        content.Reset();
			        }
		        }
	        }
            Refresh();
        }

        /// <summary>
        /// Switching the layout also discards, through Reset, all values set so far.
        /// </summary>
        public void SetStructureId(string id)
        {
            _currentId = id;
            Reset();
            _control.Invalidate();
        }

        internal static SummaryController Instance { get; private set; }

        public SummaryControl Control
        {
            get
            {
                return _control;
            }
        }

        internal void MouseMove(object sender, MouseEventArgs args)
        {
            if (_configs == null || !_configs.ContainsKey(_currentId))
            {
                return;   
            }
	        foreach (var group in _configs[_currentId].Groups)
	        {
		        foreach (var content in group.Content)
		        {
			        content.MouseMove(sender, args);
		        }
	        }
        }

        internal void MouseClick(object sender, MouseEventArgs args)
        {
            if (_configs == null || !_configs.ContainsKey(_currentId))
            {
                return;   
            }
	        foreach (var group in _configs[_currentId].Groups)
	        {
		        foreach (var content in group.Content)
		        {
			        content. MouseClick(sender, args);
		        }
	        }
        }

        /// <summary>
        /// Builds &lt;summary&gt; with one element per group, named by group Id, followed by two
        /// remarks nodes for indices 0 and 1 of the current customer; these are added only when the
        /// current layout exists. Images are passed by key: "customer.image" always, with a
        /// placeholder when the customer has none, and "demoversion" in the demo version. Rendered
        /// bytes are saved as a PDF titled with the check title plus " Zusammenfassung". The
        /// returned request id is null when the engine returns no data.
        /// </summary>
        internal string Print(Application.Printing.DefaultPrintEngine engine, Application.DataObjects.Remarks remarks, Application.DocumentManagement.IDocumentHolder documentHolder)
        {
            string requestId = null;
            var images = new Dictionary<string, Image>();
            if((bool)EvmeVioApplication.Instance["Demoversion"])
            {
                images.Add("demoversion", Resources.muster);
            }
            var doc = new XmlDocument();
            var root = doc.CreateElement("summary");
	        if (_configs != null && _configs.ContainsKey(_currentId))
	        {
                foreach (var group in _configs[_currentId].Groups)
		        {
                    var groupNode = group.ToXml(doc, images);
                    root.AppendChild(groupNode);
		        }
	        
                var remarksNode = remarks.Print(doc, images, 0, ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                root.AppendChild(remarksNode);
                var remarksNode2 = remarks.Print(doc, images, 1, ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                root.AppendChild(remarksNode2);
  
            }
            doc.AppendChild(root);
            var check = ModuleBroker.Instance.CurrentCheck;
            var customer = ModuleBroker.Instance.CurrentCustomer;
            images.Add("customer.image", customer.GetImage() ?? EvmeVioImages.NoImage);
            using(var writer = new StringWriter())
            {
                var textWriter = new XmlTextWriter(writer);
                doc.WriteTo(textWriter);
                var data = engine.RenderSummary(writer.ToString(), images);
                if (data != null)
                {
                    var title = check.Title + " Zusammenfassung";
                    requestId = EvmeVioApplication.Instance.Printing.SavePDFToDatabase(Application.Printing.PrintType.Summary, title, check, customer, null, data);
                }
            }
            return requestId;
        }

        /// <summary>
        /// Lays out from top to bottom starting at 10. A headline takes a 20-pixel band plus a
        /// 10-pixel gap, each content adds its own height, and each group ends with 20 more.
        /// Example: one headline and two values of 18 give 10+30+18+18+20 = 96, the height
        /// SummaryPaintControl then takes on. An unknown layout id returns 10.
        /// </summary>
        internal int Paint(Graphics g, Rectangle clip)
        {
            var top = 10;
	        if (_configs != null && _configs.ContainsKey(_currentId))
	        {
                foreach (var group in _configs[_currentId].Groups)
		        {
			        if (!string.IsNullOrEmpty(group.Headline)) //render headline
			        {
				        EvmeVioRenderer.RenderHeadlineElement(g, new Rectangle(0, top, clip.Width, 20), group.Headline, EvmeVioStyle.Gray_40);
				        top += 30;
			        }
			        foreach (var content in group.Content)
			        {
				        top += content.DrawContent(g, top);
			        }
			        top += 20;
		        }
	        }
            return top;
        }

        #region implementation of IDisposable

        /// <summary>
        /// Clears Instance only while it still points here, so disposing an older controller leaves
        /// a newer one registered.
        /// </summary>
        public void Dispose()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        /// <summary>
        /// Calls from other threads go through InvokeSafe so the repaint runs on the control's
        /// thread.
        /// </summary>
        public void Refresh()
        {
            if (_control.InvokeRequired)
            {
                _control.InvokeSafe(DoRefresh);
            }
            else
            {
                DoRefresh();
            }
        }

        private void DoRefresh()
        {
            _control.Refresh();   
        }

        /// <summary>
        /// Overwrites an existing name. The immediate refresh repaints the control so SummaryValue
        /// shows the new text.
        /// </summary>
        public void SetValue(string name, string value)
        {
            if (_values.ContainsKey(name))
            {
                _values[name] = value;
            }
            else
            {
                _values.Add(name, value);
            }
            if (_control.InvokeRequired)
            {
                _control.InvokeSafe(_control.Refresh);
            }
            else
            {
                _control.Refresh();   
            }
        }

        /// <summary>
        /// Returns null for an unknown name, which SummaryValue treats as nothing to draw or
        /// export.
        /// </summary>
        public string GetValue(string name)
        {
            if (!_values.ContainsKey(name))
            {
                return null;
            }
            return _values[name];
        }

        #endregion

    }
}
