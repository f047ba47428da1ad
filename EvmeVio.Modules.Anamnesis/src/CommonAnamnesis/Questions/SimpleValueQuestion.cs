/*
 * A free-text answer question: one text box for the answer, plus a unit shown as a label or, while
 * editing, as a second text box. Configure builds the properties from key/value pairs, then sizes
 * and places the controls from them. FillQuestionData writes the properties back as a config
 * string. The answer is held only in the text box, which CreateContent, SetContent and
 * GetContentAsXml read or write directly.
 */
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class SimpleValueQuestion : BaseDisplayControl
    {
        /// <summary>
        /// Typed view of this question's config pairs; ToKeyValueList gives the reverse mapping, so
        /// settings round-trip.
        /// </summary>
        public class SimpleValueProperties : IPropertiesObject
        {
            private int _textBoxWidth = 100;
            private string _unit = "";

            public SimpleValueProperties()
            { 
            }

            /// <summary>
            /// Keys are compared case-insensitively, and a repeated key overwrites the earlier
            /// value. A textboxwidth value that is not an integer makes int.Parse throw.
            /// </summary>
            public SimpleValueProperties(List<KeyValuePair<string, string>> configs)
            {
                foreach (KeyValuePair<string, string> pair in configs)
                {
                    if (pair.Key.ToLower() == "textboxwidth")
                        _textBoxWidth = int.Parse(pair.Value);

                    if (pair.Key.ToLower() == "unit")
                        _unit = pair.Value;
                }
            }

            public int TextBoxWidth
            {
                get { return _textBoxWidth; }
                set { _textBoxWidth = value; }
            }

            public string UnitText
            {
                get { return _unit; }
                set { _unit = value; }
            }

            public List<KeyValuePair<string,string>> ToKeyValueList()
            {
                return new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string,string>("textboxwidth", _textBoxWidth.ToString()),
                    new KeyValuePair<string,string>("unit", _unit),
                };
            }
        }

        /// <summary>
        /// The same instance is returned by CreatePropertiesObject, so edits made through that
        /// object change this field directly.
        /// </summary>
        private SimpleValueProperties _properties = new SimpleValueProperties();


        protected SimpleValueProperties Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }



        public SimpleValueQuestion()
        {
            InitializeComponent();
        }

        protected override void FillQuestionData(Question question)
        {
            base.FillQuestionData(question);

        	// The stored unit is swapped for the unit text box's current text, so the saved config
        	// holds what is on screen.
        	List<KeyValuePair<string, string>> props = _properties.ToKeyValueList();
        	if (props != null)
				for (int i = 0; i < props.Count; i++)
				{
					if (props[i].Key == "unit")
            			props[i] = new KeyValuePair<string, string>("unit", _textboxUnit.Text);
				}
            question.Config = KeyValueListToConfigString(props);

        }

        public override Image DisplayImage
        {
            get { return global::EvmeVio.Modules.Anamnesis.Properties.Resources.simpletext; }
        }

        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(GetType(), "textfeld"); }
        }


        protected override void Configure(List<KeyValuePair<string, string>> configs)
        {
            _properties = new SimpleValueProperties(configs);

            _textAnswer.Width = _properties.TextBoxWidth;

            // Both unit controls sit 5 pixels right of the answer box; with a width of 100 and
            // Left 33 they start at 138.
            _labelUnit.Left = _textAnswer.Right + 5;
            _textboxUnit.Left = _textAnswer.Right + 5;

            // Setting the unit text box's text raises its TextChanged; in edit mode that writes
            // the same value back into the properties.
            _labelUnit.Text = _textboxUnit.Text = _properties.UnitText;

            base.Configure(configs);
        }

        protected override int DoAnswerLayout(int y)
        {
            _textAnswer.Top = y;
            _labelUnit.Top = y;
            _textboxUnit.Top = y;
            // Returns the height this answer area uses (box height plus 10), not an absolute
            // position.
            return _textAnswer.Height + 10;
        }


        public override void Reset()
        {
            _textAnswer.Text = "";

            base.Reset();
        }

        internal override string ConvertImportData(string content)
        {
            return content;
        }

        public override string CreateContent()
        {
            return _textAnswer.Text;
        }

        public override void SetContent(string content, int points)
        {
            _textAnswer.Text = content;
        }

        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement node = doc.CreateElement("content");
            node.SetAttribute("type", "SimpleValue");

            // Answer and unit are joined with a space, e.g. "72" and "kg" give "72 kg"; an empty
            // unit leaves a trailing space.
            node.AppendChild(doc.CreateTextNode(_textAnswer.Text + " " + _labelUnit.Text));
            return node;
        }

        protected override void SwitchMode(bool editmode)
        {
            base.SwitchMode(editmode);

            _textAnswer.Enabled = !editmode;
            // In edit mode an editable question shows the unit text box and hides the label; in
            // every other case the label is shown.
            _textboxUnit.Visible = Editable && editmode;
            _labelUnit.Visible = !Editable || !editmode;
        }

        private void _textboxUnit_TextChanged(object sender, EventArgs e)
        {
            // Unit typing changes the properties only in edit mode.
            if (EditMode)
                _properties.UnitText = _textboxUnit.Text;
        }

        protected override IPropertiesObject CreatePropertiesObject()
        {
            return _properties;
        }

        private void _textAnswer_TextChanged(object sender, EventArgs e)
        {
            AnswerTextChanged(_textAnswer.Text);
        }

        /// <summary>
        /// Hook for subclasses, called on every change to the answer text.
        /// </summary>
        protected virtual void AnswerTextChanged(string text)
        {
        }

        public override bool CanBeUsedForStatistics
        {
            get { return false;}
        }
    }
}
