/*
 * Makes a yes/no anamnesis question with a free-text box under a configurable headline, and can be
 * inherited to add more behaviour. Configure builds a YesNoProperties from config pairs and
 * applies the text box height and headline to the controls. In edit mode a text box for the
 * headline replaces the read-only label, and its text flows back into the properties and the saved
 * config. The answer is stored as the base content plus "§" plus the free text. ConvertImportData
 * turns imported "true"/"false" values into this format.
 */
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    using EvmeVio.Application.Globalization;
    using EvmeVio.Modules.Anamnesis.Properties;

    /// <summary>
    /// This Question type has a configurable headline, which is displayed above the text box. 
    /// However, this class can also be inherited to add additional functionality.
    /// </summary>
    public partial class YesNoQuestion : SimpleYesNoQuestion
    {
        /// <summary>
        /// Starts with the default height and localized headline until Configure replaces it.
        /// </summary>
        private YesNoProperties _properties = new YesNoProperties();

        public YesNoQuestion()
        {
            this.InitializeComponent();
        }

        public override Image DisplayImage
        {
            get { return Resources.yesno; }
        }

        public override string DisplayName
        {
            get
            {
                return GlobalizationManager.Instance.GetUIString(GetType(), "textfeld");
            }
        }

        protected override void Configure(List<KeyValuePair<string, string>> configs)
        {
            this._properties = new YesNoProperties(configs);
            // Setting the headline box text here raises TextBoxHeadlineTextChanged. That handler
            // only copies the text into the properties in edit mode.
            this._textAnswer.Height = this._properties.TextBoxHeight;
            this._labelText.Text = this._textBoxHeadline.Text = this._properties.TextboxHeadline;
            base.Configure(configs);
        }

        protected override int DoAnswerLayout(int y)
        {
            y = base.DoAnswerLayout(y);

            // The label and the headline box share one position because SwitchMode shows only one
            // of them at a time.
            _labelText.Top = y;
            _textBoxHeadline.Top = y;
            y += 20;
            _textAnswer.Top = y;

            // The return value is a fixed 55 plus the answer box height. With the default height
            // of 50, that is 105.
            return 55 + _textAnswer.Height;
        }

        public override void Reset()
        {
            _textAnswer.Text = "";
            base.Reset();
        }

        public override string CreateContent()
        {
            return base.CreateContent() + "§" + _textAnswer.Text;
        }

        internal override string ConvertImportData(string content)
        {
            var items = content.Split("§".ToCharArray());
            string s = null;
            if (items.Length > 0)
            {
                // Only the exact text "true" maps to "yes"; anything else, including "True", maps
                // to "no". For example, "true§headache" becomes "yes§headache", and "false"
                // becomes "no§".
                s = items[0] == "true" ? "yes" : "no";
                s += "§";
                if (items.Length > 1)
                {
                    s += items[1];
                }
            }
            return s;
        }

        public override void SetContent(string content, int points)
        {
            // Unlike the linked-ailment question, no flag is set here, because this class has no
            // side effects on answer changes.
            string[] items = content.Split("§".ToCharArray());
            if (items.Length < 2)
            {
                Reset();
                return;
            }
            _textAnswer.Text = items[1];
            base.SetContent(items[0], points);
        }

        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            var res = (XmlElement)base.GetContentAsXml(doc, images);

            // The headline comes from the properties, not from the label, so the XML carries the
            // configured headline text.
            res.SetAttribute("descriptionheadline", _properties.TextboxHeadline);

            // The free text is split at "\n" into one "line" element per part.
            var textItems = _textAnswer.Text.Split("\n".ToCharArray());
            foreach (string item in textItems)
            {
                var itemElem = doc.CreateElement("line");
                itemElem.AppendChild(doc.CreateTextNode(item));
                res.AppendChild(itemElem);
            }

            return res;
        }

        protected override void SwitchMode(bool editmode)
        {
            base.SwitchMode(editmode);
            // While editing, the answer box is disabled and the headline becomes editable, so the
            // layout shows the question's structure rather than an answer.
            _textAnswer.Enabled = !editmode;
            _labelText.Visible = !editmode;
            _textBoxHeadline.Visible = editmode;
        }

        protected override IPropertiesObject CreatePropertiesObject()
        {
            return _properties;
        }

        private void TextBoxHeadlineTextChanged(object sender, System.EventArgs e)
        {
            // Text changes outside edit mode, such as the one made by Configure, do not touch the
            // properties.
            if (EditMode)
            {
                _properties.TextboxHeadline = _textBoxHeadline.Text;
            }
        }

        protected override void FillQuestionData(Question question)
        {
            base.FillQuestionData(question);
            var list = _properties.ToKeyValueList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Key == "textboxheadline")
                    {
                        // The saved config takes the headline straight from the edit box, so it
                        // matches what the editor typed.
                        list[i] = new KeyValuePair<string, string>("textboxheadline", _textBoxHeadline.Text);
                    }
                }
            }
            question.Config = KeyValueListToConfigString(list);
        }

        public class YesNoProperties : IPropertiesObject
        {
            /// <summary>
            /// Default height in pixels, used when the config has no "textboxheight" entry.
            /// </summary>
            private int _textBoxHeight = 50;

            /// <summary>
            /// The default headline is looked up through GlobalizationManager.Instance each time a
            /// properties object is made, so that instance must exist when one is created.
            /// </summary>
            private string _textboxHeadline = GlobalizationManager.Instance.GetUIString(typeof(YesNoQuestion), "iftrue");

            public YesNoProperties()
            {
            }

            public YesNoProperties(IEnumerable<KeyValuePair<string, string>> configs)
            {
                foreach (KeyValuePair<string, string> pair in configs)
                {
                    if (pair.Key.ToLower() == "textboxheight")
                    {
                        // int.Parse throws if the stored height is not a whole number, so a bad
                        // "textboxheight" entry stops configuration.
                        this._textBoxHeight = int.Parse(pair.Value);
                    }

                    if (pair.Key.ToLower() == "textboxheadline")
                    {
                        this._textboxHeadline = pair.Value;
                    }
                }
            }

            public int TextBoxHeight
            {
                get
                {
                    return _textBoxHeight;
                }
                set
                {
                    _textBoxHeight = value;
                }
            }

            public string TextboxHeadline
            {
                get
                {
                    return _textboxHeadline;
                }
                set
                {
                    _textboxHeadline = value;
                }
            }

            public List<KeyValuePair<string, string>> ToKeyValueList()
            {
                return new List<KeyValuePair<string, string>>()
                         {
                             new KeyValuePair<string, string>(
                                 "textboxheight", this._textBoxHeight.ToString()),
                             new KeyValuePair<string, string>(
                                 "textboxheadline", this._textboxHeadline)
                         };
            }
        }
    }
}
