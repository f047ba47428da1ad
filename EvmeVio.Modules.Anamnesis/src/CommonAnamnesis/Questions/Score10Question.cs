/*
 * Presents a 0-to-10 rating question as eleven radio buttons above a coloured scale control, and
 * keeps the scale, the stored answer and a per-customer watcher entry in step. Each radio handler,
 * when a current customer exists, moves the scale to the chosen number minus one and reports the
 * chosen number to Module.Watcher under RiscWatcherCategory. CreateContent and SetContent convert
 * between that scale value and a numeric answer string, so the scale control's Value is the state
 * they share. Configure loads a Score10Properties object: its Value labels go on the buttons, and
 * its Print labels go into the XML that GetContentAsXml builds along with a rendered bitmap of the
 * scale.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using log4net;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class Score10Question : BaseDisplayControl 
    {
        /// <summary>
        /// The properties of the question.
        /// </summary>
        protected Score10Properties Properties 
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// Starts with default labels, so the control has a usable properties object before
        /// Configure replaces it.
        /// </summary>
        private Score10Properties _properties = new Score10Properties();

        public Score10Question()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Icon shown for this question type, taken from the module's resources.
        /// </summary>
        public override System.Drawing.Image DisplayImage
        {
            get { return global::EvmeVio.Modules.Anamnesis.Properties.Resources.score; }
        }

        /// <summary>
        /// Localised name looked up by this control's runtime type and a fixed key, so a derived
        /// class is looked up under its own type rather than Score10Question.
        /// </summary>
        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "bewertung10"); }
        }

        /// <summary>
        /// Button 0 maps to scale value -1, which leaves no marker drawn, while 0 itself is
        /// reported to the watcher. With no current customer the handler returns before touching
        /// the scale, so checking a button then leaves the scale where it was; this also holds for
        /// the checks made by Reset and SetContent.
        /// </summary>
        private void _rb0_CheckedChanged(object sender, System.EventArgs e)
        {
            if(ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb0.Checked)
            {
                this._pictureScale.Value = -1;
                // The watcher entry is keyed by the current customer's internal id, so each
                // customer gets their own score.
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 0);
            }
        }

        /// <summary>
        /// Buttons 1 to 10 follow one pattern: the scale gets the button's number minus one and the
        /// watcher gets the number itself, so checking _rb3 sets the scale to 2 and reports 3. Only
        /// the handler of the newly checked button acts, because the button being unchecked fails
        /// its Checked test.
        /// </summary>
        private void _rb1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb1.Checked)
            {
                this._pictureScale.Value = 0;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 1);
            }
        }

        private void _rb2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb2.Checked)
            {
                this._pictureScale.Value = 1;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 2);
            }
        }

        private void _rb3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb3.Checked)
            {
                this._pictureScale.Value = 2;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 3);
            }
        }

        private void _rb4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb4.Checked)
            {
                this._pictureScale.Value = 3;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 4);
            }
        }

        private void _rb5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb5.Checked)
            {
                this._pictureScale.Value = 4;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 5);
            }
        }

        private void _rb6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb6.Checked)
            {
                this._pictureScale.Value = 5;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 6);
            }
        }

        private void _rb7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb7.Checked)
            {
                this._pictureScale.Value = 6;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 7);
            }
        }

        private void _rb8_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb8.Checked)
            {
                this._pictureScale.Value = 7;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 8);
            }
        }

        private void _rb9_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb9.Checked)
            {
                this._pictureScale.Value = 8;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 9);
            }
        }

        /// <summary>
        /// The top button writes 9, the highest scale value any handler sets; CreateContent turns
        /// it back into "10".
        /// </summary>
        private void _rb10_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            if (_rb10.Checked)
            {
                this._pictureScale.Value = 9;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, RiscWatcherCategory, 10);
            }
        }

        /// <summary>
        /// Category passed to every watcher call in the handlers above; derived questions can
        /// override it to file their scores under their own category. It is not read from
        /// Score10Properties.
        /// </summary>
        protected virtual string RiscWatcherCategory 
        {
            get { return ""; }
        }

        /// <summary>
        /// Decides whether the 0 button is visible; Configure and DoAnswerLayout read this virtual
        /// property, not the Show0 flag of Score10Properties. By default the button is hidden,
        /// though Reset still checks it.
        /// </summary>
        protected virtual bool Show0 
        {
            get { return false; }
        }

        #region Output
        /// <summary>
        /// Returns the control to its unanswered state: the scale goes to -1 and _rb0 is checked,
        /// which also fires _rb0_CheckedChanged and reports 0 to the watcher when a customer is
        /// current.
        /// </summary>
        public override void Reset()
        {
            _pictureScale.Value = -1;
            _rb0.Checked = true;
            // Every other button is cleared explicitly, leaving _rb0 as the only checked one.
            this._rb1.Checked = this._rb2.Checked = this._rb3.Checked = this._rb4.Checked 
                = this._rb5.Checked = this._rb6.Checked = this._rb7.Checked = this._rb8.Checked 
                = this._rb9.Checked = this._rb10.Checked = false;
        }

        /// <summary>
        /// Lays out the answer area starting at y: all eleven buttons share that top, whatever
        /// their visibility. The returned 60 is the height the answer takes, independent of y and
        /// of the button sizes.
        /// </summary>
        protected override int DoAnswerLayout(int y)
        {
            _rb0.Visible = Show0;
            this._rb10.Top = this._rb9.Top = this._rb8.Top = this._rb7.Top 
                = this._rb6.Top = this._rb5.Top = this._rb4.Top = this._rb3.Top 
                = this._rb2.Top = this._rb1.Top = this._rb0.Top = y;

            // _rb1 stands for the whole row since all buttons now share its top; the scale sits 10
            // pixels below the row's bottom edge.
            this._pictureScale.Top = this._rb1.Top + this._rb1.Height + 10;

            return 60; //fixed height
        }

        /// <summary>
        /// Serialises the answer as the scale value plus one, so _rb0 or no selection gives "0" and
        /// _rb10 gives "10"; the string comes from the scale, not from the buttons.
        /// </summary>
        public override string CreateContent()
        {
            return (_pictureScale.Value + 1).ToString();
        }

        /// <summary>
        /// Returns imported content unchanged, so it reaches SetContent in whatever form it was
        /// imported.
        /// </summary>
        internal override string ConvertImportData(string content)
        {
            return content;
        }

        /// <summary>
        /// Restores a saved answer. Text that is not an integer becomes -1, and after Reset that
        /// leaves every button unchecked, because _rb0 is cleared again too; a number outside 0 to
        /// 10 ends the same way. For "7" only _rb7 ends up checked, and its handler moves the scale
        /// to 6.
        /// </summary>
        public override void SetContent(string content, int points)
        {
            int value = -1;
            if (!int.TryParse(content, out value))
                value = -1;
            // Animation is turned off around the Reset and the checks below and turned back on at
            // the end, so every scale value the handlers set in between is applied with Animate
            // false.
            _pictureScale.Animate = false;
            // Reset runs first so no earlier answer survives; it checks _rb0, which the next line
            // clears again unless value is 0.
            this.Reset();
            // Each button is set to whether its number equals value, so at most one ends up
            // checked, and its handler updates the scale when a customer is current.
            _rb0.Checked = value == 0;
            _rb1.Checked = value == 1;
            _rb2.Checked = value == 2;
            _rb3.Checked = value == 3;
            _rb4.Checked = value == 4;
            _rb5.Checked = value == 5;
            _rb6.Checked = value == 6;
            _rb7.Checked = value == 7;
            _rb8.Checked = value == 8;
            _rb9.Checked = value == 9;
            _rb10.Checked = value == 10;
            _pictureScale.Animate = true;
        }

        /// <summary>
        /// Replaces the properties with ones built only from configs, so a key absent from configs
        /// falls back to its default rather than to an earlier setting; then the Value labels are
        /// copied onto the buttons.
        /// </summary>
        protected override void Configure(List<KeyValuePair<string, string>> configs) 
        {
            _properties = new Score10Properties(configs);
            this._rb0.Text = this._properties.Value0;
            this._rb1.Text = this._properties.Value1;
            this._rb2.Text = this._properties.Value2;
            this._rb3.Text = this._properties.Value3;
            this._rb4.Text = this._properties.Value4;
            this._rb5.Text = this._properties.Value5;
            this._rb6.Text = this._properties.Value6;
            this._rb7.Text = this._properties.Value7;
            this._rb8.Text = this._properties.Value8;
            this._rb9.Text = this._properties.Value9;
            this._rb10.Text = this._properties.Value10;
            // _rb0's visibility is applied here as well as in DoAnswerLayout, so it is right
            // before the next layout pass.
            _rb0.Visible = Show0;
        }

        /// <summary>
        /// Creates the xml output for this question.
        /// </summary>
        /// <param name="doc">document to create the elements in.</param>
        /// <param name="images">dictionary to add the images (created by method).</param>
        /// <returns>The xml content for the question.</returns>
        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            // The image key is fixed text around the question id, so two questions with the same
            // id in one export produce the same key.
            string pictureKey = "anamnesis.score10." + Question.Id + ".value";
            
            XmlElement singleContent = doc.CreateElement("content");
            singleContent.SetAttribute("type", "Score10");
            singleContent.SetAttribute("imageId", pictureKey);
            // Export labels come from the Print strings, which are kept apart from the Value
            // strings shown on the buttons.
            singleContent.SetAttribute("label0", this.Properties.Print0);
            singleContent.SetAttribute("label1", this.Properties.Print1);
            singleContent.SetAttribute("label2", this.Properties.Print2);
            singleContent.SetAttribute("label3", this.Properties.Print3);
            singleContent.SetAttribute("label4", this.Properties.Print4);
            singleContent.SetAttribute("label5", this.Properties.Print5);
            singleContent.SetAttribute("label6", this.Properties.Print6);
            singleContent.SetAttribute("label7", this.Properties.Print7);
            singleContent.SetAttribute("label8", this.Properties.Print8);
            singleContent.SetAttribute("label9", this.Properties.Print9);
            singleContent.SetAttribute("label10", this.Properties.Print10);

            // Through the handlers this ranges from -1 to 9; the renderer uses the same scale type
            // as the on-screen control.
            int value = this._pictureScale.Value;
            ScaleRenderer renderer = new ScaleRenderer(ScaleType.RedToGreenToRed0To10Scale, value);

            System.Drawing.Image img = new System.Drawing.Bitmap(2400, 60);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);

            g.Clear(System.Drawing.Color.White);
            // The scale is given the top-left third of the 2400 by 60 white bitmap, an 800 by 20
            // rectangle.
            System.Drawing.Rectangle pictureRectangle = new System.Drawing.Rectangle(0, 0, img.Width / 3, img.Height / 3);
            System.Drawing.RectangleF scale = renderer.RenderScale(g, pictureRectangle, true, 255, 3);
            // The value marker is drawn only for an answered scale; at -1 the export shows the
            // bare scale.
            if (value > -1)
            {
                renderer.RenderValue(g, scale, 255, 3);
            }

            // The Graphics is disposed once drawing is done; the bitmap itself is what goes into
            // images.
            g.Dispose();

            // On a duplicate key the first picture stays in images, this one is not added, and an
            // error naming the key and the question id is logged; the XML element is returned
            // either way.
            if (!images.ContainsKey(pictureKey))
                images.Add(pictureKey, img);
            else
                LogManager.GetLogger("CommonAnamnesis.Score10Question").Error("Duplicate scaleID! The scaleId \"" + pictureKey + "\" for questionId \"" + Question.Id + "\" was already in the dictionary! Omitted adding scale picture.");

            // The element is created in doc but not appended to it; the caller attaches it, and
            // finds the picture in images under the key held in its imageId attribute.
            return singleContent;
        }

        protected override void SwitchMode(bool editmode) 
        { 
            base.SwitchMode(editmode);
            // Buttons are disabled in edit mode, so an answer can be picked only outside it.
            this._rb10.Enabled = this._rb9.Enabled = this._rb8.Enabled = this._rb7.Enabled 
                = _rb6.Enabled = _rb5.Enabled = _rb4.Enabled = _rb3.Enabled 
                = _rb2.Enabled = _rb1.Enabled = _rb0.Enabled = !editmode;
        }

        /// <summary>
        /// Returns _properties itself rather than a copy; edits made through it change this
        /// question's properties object but not the button texts, which only Configure sets.
        /// </summary>
        protected override IPropertiesObject CreatePropertiesObject()
        {
            return _properties;
        }

        /// <summary>
        /// Holds the configurable labels of one Score10 question: Value strings for the on-screen
        /// buttons and Print strings for the XML export, each defaulting to its own number.
        /// </summary>
        public class Score10Properties : IPropertiesObject 
        {
            private bool _show0;
            private string _print1 = "1";
            private string _print2 = "2";
            private string _print3 = "3";
            private string _print4 = "4";
            private string _print5 = "5";
            private string _print6 = "6";
            private string _print7 = "7";
            private string _print8 = "8";
            private string _print9 = "9";
            private string _print10 = "10";
            private string _print0 = "0";
            private string _value1 = "1";
            private string _value2 = "2";
            private string _value3 = "3";
            private string _value4 = "4";
            private string _value5 = "5";
            private string _value6 = "6";
            private string _value7 = "7";
            private string _value8 = "8";
            private string _value9 = "9";
            private string _value10 = "10";
            private string _value0 = "0";            
            /// <summary>
            /// _riscWatcherCategory and _show0 are set only through their properties; the config
            /// constructor does not read them.
            /// </summary>
            private string _riscWatcherCategory = "";

            public Score10Properties()
            { }

            /// <summary>
            /// Starts from the field defaults and overwrites one label per recognised key. Keys are
            /// compared after ToLower, so "Value3" and "VALUE3" both match; unknown keys are
            /// ignored, and a key given twice keeps the last value read.
            /// </summary>
            public Score10Properties(List<KeyValuePair<string, string>> configs) 
            {
                foreach (KeyValuePair<string,string> current in configs) 
                {
                    if (current.Key.ToLower() == "value0")
                        this._value0 = current.Value;
                    if (current.Key.ToLower() == "value1")
                        this._value1 = current.Value;
                    if (current.Key.ToLower() == "value2")
                        this._value2 = current.Value;
                    if (current.Key.ToLower() == "value3")
                        this._value3 = current.Value;
                    if (current.Key.ToLower() == "value4")
                        this._value4 = current.Value;
                    if (current.Key.ToLower() == "value5")
                        this._value5 = current.Value;
                    if (current.Key.ToLower() == "value6")
                        this._value6 = current.Value;
                    if (current.Key.ToLower() == "value7")
                        this._value7 = current.Value;
                    if (current.Key.ToLower() == "value8")
                        this._value8 = current.Value;
                    if (current.Key.ToLower() == "value9")
                        this._value9 = current.Value;
                    if (current.Key.ToLower() == "value10")
                        this._value10 = current.Value;

                    // Print keys feed the export labels written by GetContentAsXml.
                    if (current.Key.ToLower() == "print0")
                        this._print0 = current.Value;
                    if (current.Key.ToLower() == "print1")
                        this._print1 = current.Value;
                    if (current.Key.ToLower() == "print2")
                        this._print2 = current.Value;
                    if (current.Key.ToLower() == "print3")
                        this._print3 = current.Value;
                    if (current.Key.ToLower() == "print4")
                        this._print4 = current.Value;
                    if (current.Key.ToLower() == "print5")
                        this._print5 = current.Value;
                    if (current.Key.ToLower() == "print6")
                        this._print6 = current.Value;
                    if (current.Key.ToLower() == "print7")
                        this._print7 = current.Value;
                    if (current.Key.ToLower() == "print8")
                        this._print8 = current.Value;
                    if (current.Key.ToLower() == "print9")
                        this._print9 = current.Value;
                    if (current.Key.ToLower() == "print10")
                        this._print10 = current.Value;                    
                }
            }

            public string Value1 
            {
                get { return this._value1; }
                set { this._value1 = value; }
            }

            public string Value2 
            {
                get { return this._value2; }
                set { this._value2 = value; }
            }

            public string Value3
            {
                get { return this._value3; }
                set { this._value3 = value; }
            }

            public string Value4
            {
                get { return this._value4; }
                set { this._value4 = value; }
            }

            public string Value5
            {
                get { return this._value5; }
                set { this._value5 = value; }
            }

            public string Value6
            {
                get { return this._value6; }
                set { this._value6 = value; }
            }

            public string Value7
            {
                get { return this._value7; }
                set { this._value7 = value; }
            }

            public string Value8
            {
                get { return this._value8; }
                set { this._value8 = value; }
            }

            public string Value9
            {
                get { return this._value9; }
                set { this._value9 = value; }
            }

            public string Value10
            {
                get { return this._value10; }
                set { this._value10 = value; }
            }

            public string Value0
            {
                get { return this._value0; }
                set { this._value0 = value; }
            }

            public string Print1
            {
                get { return this._print1; }
                set { this._print1 = value; }
            }

            public string Print2
            {
                get { return this._print2; }
                set { this._print2 = value; }
            }

            public string Print3
            {
                get { return this._print3; }
                set { this._print3 = value; }
            }

            public string Print4
            {
                get { return this._print4; }
                set { this._print4 = value; }
            }

            public string Print5
            {
                get { return this._print5; }
                set { this._print5 = value; }
            }

            public string Print6
            {
                get { return this._print6; }
                set { this._print6 = value; }
            }

            public string Print7
            {
                get { return this._print7; }
                set { this._print7 = value; }
            }

            public string Print8
            {
                get { return this._print8; }
                set { this._print8 = value; }
            }

            public string Print9
            {
                get { return this._print9; }
                set { this._print9 = value; }
            }

            public string Print10
            {
                get { return this._print10; }
                set { this._print10 = value; }
            }

            public string Print0
            {
                get { return this._print0; }
                set { this._print0 = value; }
            }

            /// <summary>
            /// Stored here separately from the control's virtual RiscWatcherCategory, which is what
            /// the handlers pass to the watcher.
            /// </summary>
            public string RiscWatcherCatgeory 
            {
                get { return _riscWatcherCategory; }
                set { _riscWatcherCategory = value; }
            }

            /// <summary>
            /// Separate from the control's own Show0 property, which is what sets _rb0's
            /// visibility.
            /// </summary>
            public bool Show0 
            {
                get { return _show0; }
                set { _show0 = value; }
            }

            /// <summary>
            /// Produces the 22 label entries under the same lowercase keys the config constructor
            /// accepts, so passing this list back rebuilds the same labels; the category and Show0
            /// are not included.
            /// </summary>
            public List<KeyValuePair<string, string>> ToKeyValueList()
            {
                return new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("value1", this._value1),
                    new KeyValuePair<string, string>("value2", this._value2),
                    new KeyValuePair<string, string>("value3", this._value3),
                    new KeyValuePair<string, string>("value4", this._value4),
                    new KeyValuePair<string, string>("value5", this._value5),
                    new KeyValuePair<string, string>("value6", this._value6),
                    new KeyValuePair<string, string>("value7", this._value7),
                    new KeyValuePair<string, string>("value8", this._value8),
                    new KeyValuePair<string, string>("value9", this._value9),
                    new KeyValuePair<string, string>("value10", this._value10),
                    new KeyValuePair<string, string>("value0", this._value0),
                    new KeyValuePair<string, string>("print1", this._print1),
                    new KeyValuePair<string, string>("print2", this._print2),
                    new KeyValuePair<string, string>("print3", this._print3),
                    new KeyValuePair<string, string>("print4", this._print4),
                    new KeyValuePair<string, string>("print5", this._print5),
                    new KeyValuePair<string, string>("print6", this._print6),
                    new KeyValuePair<string, string>("print7", this._print7),
                    new KeyValuePair<string, string>("print8", this._print8),
                    new KeyValuePair<string, string>("print9", this._print9),
                    new KeyValuePair<string, string>("print10", this._print10),
                    new KeyValuePair<string, string>("print0", this._print0)
                };     
            }
        }
        #endregion       
    }
}
