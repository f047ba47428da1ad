/*
 * A yes/no question built from two radio buttons, with a point value for each answer read from
 * config pairs. An optional custom XML section is deserialized into the yes and no answer texts;
 * only when that section was given does the XML output carry points and a text element.
 * CreateContent and SetContent exchange the answer as "yes", "no" or "", and subclasses are told
 * of a new choice through ProcessDataChanged.
 */
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System;
using EvmeVio.Application.Globalization;
using EvmeVio.Application;
using System.Xml.Serialization;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class SimpleYesNoQuestion : BaseDisplayControl
	{
		public class SimpleYesNoProperties: IPropertiesObject
		{
            public SimpleYesNoProperties()
            {
            }

            /// <summary>
            /// Keys match case-insensitively and later duplicates win; a value that is not an
            /// integer makes int.Parse throw. Missing keys leave the points at 0.
            /// </summary>
            public SimpleYesNoProperties(List<KeyValuePair<string, string>> configs)
            {
                foreach (KeyValuePair<string, string> pair in configs)
                {
                    if (pair.Key.ToLower() == "pointsyes")
                        PointsYes = int.Parse(pair.Value);

                    if (pair.Key.ToLower() == "pointsno")
                        PointsNo = int.Parse(pair.Value);
                }
            }

            public int PointsYes { get; set; }

            public int PointsNo { get; set; }

            public List<KeyValuePair<string, string>> ToKeyValueList()
            {
                return new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string,string>("pointsyes", PointsYes.ToString()),
                    new KeyValuePair<string,string>("pointsno", PointsNo.ToString()),
                };
            }
		}

		private SimpleYesNoProperties _properties = new SimpleYesNoProperties();
        /// <summary>
        /// Shared by all instances and created on first use in ProcessCustomConfiguration.
        /// </summary>
        private static XmlSerializer _serializer;
        /// <summary>
        /// Remains null unless ProcessCustomConfiguration has run; GetContentAsXml checks it.
        /// </summary>
        private CustomYesNoConfig    _config;

        public SimpleYesNoQuestion()
        {
            InitializeComponent();
        }
		
        public override Image DisplayImage
        {
            get { return Properties.Resources.yesno; }
        }


        public override string DisplayName
        {
            get
            {
                return GlobalizationManager.Instance.GetUIString(typeof(SimpleYesNoQuestion), "ja_nein");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Localized button texts are loaded only when the application instance exists;
            // otherwise the texts set in InitializeComponent stay.
            if (EvmeVioApplication.Instance != null)
            {
                _radioYes.Text = GlobalizationManager.Instance.GetUIString(typeof(SimpleYesNoQuestion), "rbyes");
                _radioNo.Text = GlobalizationManager.Instance.GetUIString(typeof(SimpleYesNoQuestion), "rbno");
            }
            base.OnLoad(e);
        }

		protected override void Configure(List<KeyValuePair<string, string>> configs)
		{
            _properties = new SimpleYesNoProperties(configs);		    
		}
		
		protected override int DoAnswerLayout(int y)
		{
            // With y at 100 and a button height of 17, both buttons go to 105 and the method
            // returns 127, an absolute position.
            y += 5;
            _radioNo.Top = _radioYes.Top = y;

            y = _radioYes.Bottom + 5;
		    return y;
		}
		
		public override void Reset()
		{
			_radioYes.Checked = _radioNo.Checked = false;
			
			base.Reset ();
		}
		
		public override string CreateContent()
		{
			// No is tested first; neither checked gives an empty string.
			if (_radioNo.Checked)
				return "no";
			if (_radioYes.Checked)
				return "yes";
			
			return "";
		}

		public override void SetContent(string content, int points)
		{
			// Any other content, including "", leaves both buttons as they are; points are not
			// used.
			if (content == "yes")
				_radioYes.Checked = true;
			else if (content == "no")
				_radioNo.Checked = true;
		}
		
		public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
		{
			XmlElement node = doc.CreateElement("content");
			node.SetAttribute("type", "YesNo");
			
			node.SetAttribute("answer", _radioNo.Checked ? "No" : _radioYes.Checked ? "Yes" : "");

		    if (_config != null)
		    {
                // Every state other than Yes checked, including no answer, takes the no points and
                // the no text.
                node.SetAttribute("points", _radioYes.Checked ? _properties.PointsYes.ToString() : _properties.PointsNo.ToString());

		        XmlElement txt = doc.CreateElement("text");
                txt.AppendChild(doc.CreateTextNode(_radioYes.Checked ? _config.AnswerYes : _config.AnswerNo));

                node.AppendChild(txt);
		    }
			return node;
		}
		
		protected override void SwitchMode(bool editmode)
		{
			base.SwitchMode (editmode);
			
			_radioNo.Enabled = _radioYes.Enabled = !editmode;
		}
		
		private void RadioYesCheckedChanged(object sender, EventArgs e)
		{
		    // Only the button that becomes checked reports the change, so the sibling being
		    // unchecked does not report a second time.
		    if (_radioYes.Checked)
		        ProcessDataChanged(true);
		}

        private void RadioNoCheckedChanged(object sender, EventArgs e)
        {
            if (_radioNo.Checked)
                ProcessDataChanged(false);
        }

        protected virtual void ProcessDataChanged(bool isYesClicked)
        {
        }

        protected override void ProcessCustomConfiguration(XmlNode custom)
        {
            if (_serializer == null)
                _serializer = new XmlSerializer(typeof (CustomYesNoConfig));

            // Replaces any earlier custom config with the one deserialized from this node.
            _config = (CustomYesNoConfig) _serializer.Deserialize(new XmlNodeReader(custom));

            base.ProcessCustomConfiguration(custom);
        }

        protected override IPropertiesObject CreatePropertiesObject()
        {
            return _properties;
        }
    }
}
