/*
 * Defines the layout read from a summary XML file. The <summary> root holds <group> elements, and
 * each group holds <value> and <complex> entries that XmlSerializer maps to SummaryValue and
 * SummaryComplex. SummaryController walks these objects for painting, mouse input, reset and
 * printing. Each entry draws itself at a given y, reports the height it used, and exports itself
 * as an XML node or null. SummaryValue reads its text from the static SummaryController.Instance
 * by Name, while SummaryComplex creates an ISummaryComplex from a type name and passes every call
 * on to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Modules
{
    /// <summary>
    /// Container für die Zusammenfassung
    /// </summary>
    [XmlRoot("summary")]
    public class SummaryConfiguration
    {
        #region Public fields

        /// <summary>
        /// Each &lt;group&gt; child of &lt;summary&gt; lands in this array, which stays empty when
        /// the file has none.
        /// </summary>
        [XmlElement("group")]
        public SummaryGroup[] Groups = new SummaryGroup[0];

        #endregion
    }

    public class SummaryGroup
    {
        #region Public fields

        [XmlAttribute("headline")] 
        public string Headline = "";

        [XmlAttribute("id")]
        public string Id = "group";

        /// <summary>
        /// A &lt;value&gt; child becomes a SummaryValue and a &lt;complex&gt; child a
        /// SummaryComplex. They are kept in file order, which is also the drawing order.
        /// </summary>
        [XmlElement("value", typeof(SummaryValue))]
        [XmlElement("complex", typeof(SummaryComplex))]
        public SummaryContent[] Content = new SummaryContent[0];

        #endregion

        /// <summary>
        /// Creates an element named after Id, not the headline, with one child per content.
        /// Contents whose ToXml returns null are left out, so a group can export as an empty
        /// element.
        /// </summary>
        public XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            var groupNode = doc.CreateElement(Id);
            if (Content != null)
            {
                var nodes = Content.Select(content => content.ToXml(doc, images)).Where(element => element != null);
                foreach (var contentNode in nodes)
                {
                    groupNode.AppendChild(contentNode);
                }
            }
            return groupNode;
        }
    }

    /// <summary>
    /// Element der Zusammenfassung, Basisklasse für alle weiteren Elemente
    /// </summary>
    public abstract class SummaryContent
    {

        #region Public fields

        [XmlAttribute("name")]
        public string Name = "";
        [XmlAttribute("text")]
        public string Text = "";

        #endregion


        /// <summary>
        /// Draws at vertical offset y and returns the height in pixels it used. The controller adds
        /// this to y for the next element, so a return of 0 means nothing was drawn.
        /// </summary>
        internal abstract int DrawContent(Graphics g, int y);

        public abstract XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images);

        internal virtual void Reset()
        {
        }

        internal virtual void MouseMove(object sender, MouseEventArgs args)
        {
        }

        internal virtual void MouseClick(object sender, MouseEventArgs args)
        {
        }
    }

    public class SummaryComplex : SummaryContent
    {
        private string _type = "";
        private ISummaryComplex _complex;
	    private XmlNode _configuration;

        #region Public fields

        /// <summary>
        /// This setter and the Configuration setter both call Initialize on the created object, so
        /// it ends up initialized with whatever configuration was assigned last. When Type is set
        /// first, that first call sees a null configuration. A null type name drops the object,
        /// after which every call on this class does nothing and ToXml returns null.
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                if (_type != null)
                {
                    var type = System.Type.GetType(_type);
                    if (type != System.Type.Missing)
                    {
                        _complex = (type.TryCreateInstance()) as  ISummaryComplex;
                        if (_complex != null)
                        {
                            _complex.Initialize(Configuration);
                        }
                    }
                }
                else
                {
                    _complex = null;
                }
            }
        }

        [XmlElement("configuration")]
        public XmlNode Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                _configuration = value;
                if (_complex != null)
                {
                    _complex.Initialize(Configuration);
                }
            }
        }

        #endregion

        internal override void Reset()
        {
            if(_complex != null)
            {
                _complex.Reset();
            }
        }

        internal override int DrawContent(Graphics g, int y)
        {
            if (_complex != null)
            {
                return _complex.DrawComplexContent(g, y);
            }
            return 0;
        }

        internal override void MouseClick(object sender, MouseEventArgs args)
        {
            if (_complex != null)
            {
                _complex.MouseClick(sender, args);
            }
        }

        internal override void MouseMove(object sender, MouseEventArgs args)
        {
            if (_complex != null)
            {
                _complex.MouseMove(sender, args);
            }
        }

        public override XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            return _complex == null ? null : _complex.ToXml(doc, images);
        }
    }

    /// <summary>
    /// Element zum Anzeigen eines im Summary Controller gesetzten Wertes, erstellt eine "Name/Value" Reihe.
    /// </summary>
    public class SummaryValue : SummaryContent
    {
        /// <summary>
        /// Draws the label text plus a colon at x 10 and the value at x 125, wrapped to the control
        /// width minus 145. Example: a width of 372 gives a 227-pixel wrap, and a font of height 15
        /// with a value wrapping to 30 pixels returns 33. With no controller or a null value,
        /// nothing is drawn and 0 is returned.
        /// </summary>
        internal override int DrawContent(Graphics g, int y)
        {
            if (SummaryController.Instance == null)
            {
                return 0;
            }
            var value = SummaryController.Instance.GetValue(Name);
            if (value == null)
            {
                return 0;
            }

            var brush = new System.Drawing.SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText));
            // The font is the control's own and is not disposed here; only the brush created above
            // is disposed.
            var font = SummaryController.Instance.Control.Font;
            var valueSize = g.MeasureString(value, font, SummaryController.Instance.Control.Width - 145);
            var r = new System.Drawing.RectangleF(125,y,valueSize.Width,valueSize.Height);
            g.DrawString(Text + ":", font, brush, 10, y);
            g.DrawString(value, font, brush, r);
            brush.Dispose();
            return Math.Max(font.Height + 3, (int)r.Height + 3);
        }

        /// <summary>
        /// Exports &lt;property name="Text"&gt;value&lt;/property&gt;. Unlike DrawContent, it skips
        /// an empty value as well as a null one.
        /// </summary>
        public override XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images)
        {

            if (SummaryController.Instance == null)
            {
                return null;
            }
            var value = SummaryController.Instance.GetValue(Name);
            if (!string.IsNullOrEmpty(value))
            {
                var valueNode = doc.CreateElement("property");
                valueNode.InnerText = value;
                valueNode.SetAttribute("name", Text);
                return valueNode;
            }
            return null;

        }
    }
}
