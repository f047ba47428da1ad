/*
 * A six-step rating question whose only answer state is the scale control's Value: 0 to 5 for a
 * choice, or -1 for none. Checking a radio sets the scale, and CreateContent turns the scale into
 * a 1-based string. SetContent goes the other way by checking the matching radio, whose handler
 * then sets the scale. Configure loads a ScoreProperties object: its Value texts label the radios
 * and its Print texts label the exported scale. GetContentAsXml draws the current score into a
 * bitmap and returns it through the images dictionary, under a name built from the question id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout;
using System.Xml;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public class ScoreQuestion : BaseDisplayControl
    {
		private System.ComponentModel.IContainer components;
		private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
		private System.Windows.Forms.RadioButton _rb1;
		private System.Windows.Forms.RadioButton _rb2;
		private System.Windows.Forms.RadioButton _rb3;
		private System.Windows.Forms.RadioButton _rb4;
		private System.Windows.Forms.RadioButton _rb5;
		private System.Windows.Forms.RadioButton _rb6;

		/// <summary>
		/// Starts with the defaults "1" to "6". Configure replaces it, and CreatePropertiesObject
		/// hands out this same instance.
		/// </summary>
		private ScoreProperties _properties = new ScoreProperties();

        public ScoreQuestion()
        {
            InitializeComponent();            
        }

        public override Image DisplayImage
        {
            get { return Properties.Resources.score; }
        }

        public override string DisplayName
        {
			get { return GlobalizationManager.Instance.GetUIString(GetType(), "bewertung"); }
        }

        private void ScoreQuestion_Load(object sender, EventArgs e)
        {            
        }

		/// <summary>
		/// Each handler acts only when its radio becomes checked, so unchecking inside the group or
		/// in Reset leaves the scale alone. Radio n maps to scale value n - 1.
		/// </summary>
		private void _rb1_CheckedChanged(object sender, EventArgs e)
		{
			if (_rb1.Checked)
			{
				_pictureScale.Value = 0;
			}
		}

		private void _rb2_CheckedChanged(object sender, EventArgs e)
		{
			if (_rb2.Checked)
			{
				_pictureScale.Value = 1;
			}
		}

		private void _rb3_CheckedChanged(object sender, EventArgs e)
		{
			if (_rb3.Checked)
			{
				_pictureScale.Value = 2;
			}
		}

		private void _rb4_CheckedChanged(object sender, EventArgs e)
		{
			if (_rb4.Checked)
			{
				_pictureScale.Value = 3;
			}
		}

		private void _rb5_CheckedChanged(object sender, EventArgs e)
		{
			if (_rb5.Checked)
			{
				_pictureScale.Value = 4;
			}
		}

		private void _rb6_CheckedChanged(object sender, EventArgs e)
		{
			if (_rb6.Checked)
			{
				_pictureScale.Value = 5;
			}
		}

		public override void Reset()
		{
			// -1 is the no-answer value: CreateContent turns it into "0" and GetContentAsXml draws
			// no value marker for it.
			_pictureScale.Value = -1;
			_rb1.Checked = _rb2.Checked = _rb3.Checked = _rb4.Checked = _rb5.Checked = _rb6.Checked = false;
		}

		protected override int DoAnswerLayout(int y)
		{
			// The radios share one row at y and the scale sits 10 pixels below them; the return
			// value is the scale's bottom edge. For example, y = 40 with the 17-pixel radios and
			// the 21-pixel scale puts the scale at 67 and returns 88.
			_rb1.Top = _rb2.Top = _rb3.Top = _rb4.Top = _rb5.Top = _rb6.Top = y;
			_pictureScale.Top = _rb1.Top + _rb1.Height + 10;
			return _pictureScale.Top + _pictureScale.Height;
		}

		public override string CreateContent()
		{
			// Shifts back to 1-based numbering: value 2 gives "3", and no choice (-1) gives "0".
			return (_pictureScale.Value + 1).ToString();
		}

		internal override string ConvertImportData(string content)
		{
			return content;
		}

		public override void SetContent(string content, int points)
		{
			// Text that is not a number becomes -1, which matches no radio.
			int iContent = -1;
			if (!int.TryParse(content, out iContent))
				iContent = -1;
			// Animation is off while the answer is rebuilt. For content "3", Reset clears
			// everything, only _rb3 ends up checked, and its handler sets the scale to 2, so
			// CreateContent gives "3" again. "0", or any number outside 1 to 6, leaves the control
			// empty.
			_pictureScale.Animate = false;
			Reset();
			_rb1.Checked = iContent == 1;
			_rb2.Checked = iContent == 2;
			_rb3.Checked = iContent == 3;
			_rb4.Checked = iContent == 4;
			_rb5.Checked = iContent == 5;
			_rb6.Checked = iContent == 6;
			_pictureScale.Animate = true;
		}

		protected override void Configure(List<KeyValuePair<string, string>> configs)
		{
			// Keys missing from configs keep their defaults in the new object.
			_properties = new ScoreProperties(configs);

			// Only the Value texts reach the screen; the Print texts are used solely as labels in
			// the exported XML.
			_rb1.Text = _properties.Value1;
			_rb2.Text = _properties.Value2;
			_rb3.Text = _properties.Value3;
			_rb4.Text = _properties.Value4;
			_rb5.Text = _properties.Value5;
			_rb6.Text = _properties.Value6;
		}

		public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
		{
			// imageId ties this node to the bitmap added to images. A second export with the same
			// id into the same dictionary makes Dictionary.Add throw.
			string imageName = "anamnesis.score." + Question.Id + ".value";
			XmlElement node = doc.CreateElement("content");
			node.SetAttribute("type", "Score");
			node.SetAttribute("imageId", imageName);
			node.SetAttribute("label1", _properties.Print1);
			node.SetAttribute("label2", _properties.Print2);
			node.SetAttribute("label3", _properties.Print3);
			node.SetAttribute("label4", _properties.Print4);
			node.SetAttribute("label5", _properties.Print5);
			node.SetAttribute("label6", _properties.Print6);

			int score = _pictureScale.Value;

			ScaleRenderer scaleRenderer = new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen, score);

			Image scoreImage = new Bitmap(1800, 60);
			Graphics g = Graphics.FromImage(scoreImage);
			g.Clear(Color.White);
			// The scale is drawn into a third of the bitmap in each direction: 600 by 20 of the
			// 1800 by 60 white image.
			Rectangle rect = new Rectangle(0, 0, scoreImage.Width / 3, scoreImage.Height / 3);
			RectangleF drawnRect = scaleRenderer.RenderScale(g, rect, true, 255, 3);
			// With -1 the image shows only the bare scale.
			if (score > -1) {
				scaleRenderer.RenderValue(g, drawnRect, 255, 3);
			}
			// Only the Graphics object is disposed here; the bitmap is handed to the images
			// dictionary and must outlive this call.
			g.Dispose();
			images.Add(imageName, scoreImage);

			return node;
		}

		protected override void SwitchMode(bool editmode) 
		{
			base.SwitchMode(editmode);
			_rb1.Enabled = _rb2.Enabled = _rb3.Enabled = _rb4.Enabled = _rb5.Enabled = _rb6.Enabled = !editmode;
		}

		protected override IPropertiesObject CreatePropertiesObject()
		{
			// Returns the live object, not a copy. Changes to its Print texts show up in the next
			// export, while the radio labels change only through Configure.
			return _properties;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			EvmeVio.GUI.Controls.ScaleStructure scaleStructure8 = new EvmeVio.GUI.Controls.ScaleStructure();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
			this._rb1 = new System.Windows.Forms.RadioButton();
			this._rb2 = new System.Windows.Forms.RadioButton();
			this._rb3 = new System.Windows.Forms.RadioButton();
			this._rb4 = new System.Windows.Forms.RadioButton();
			this._rb5 = new System.Windows.Forms.RadioButton();
			this._rb6 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// _pictureScale
			// 
			this._pictureScale.Animate = true;
			scaleStructure8.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
			scaleStructure8.Id = null;
			this._pictureScale.CustomStructure = scaleStructure8;
			this._pictureScale.Location = new System.Drawing.Point(53, 60);
			this._pictureScale.Name = "_pictureScale";
			this._pictureScale.RenderValue = true;
			this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
			this._pictureScale.Size = new System.Drawing.Size(314, 21);
			this._pictureScale.TabIndex = 45;
			this._pictureScale.TabStop = false;
			this._pictureScale.Value = -1;
			// 
			// _rb1
			// 
			this._rb1.AutoSize = true;
			this._rb1.Location = new System.Drawing.Point(61, 43);
			this._rb1.Name = "_rb1";
			this._rb1.Size = new System.Drawing.Size(31, 17);
			this._rb1.TabIndex = 46;
			this._rb1.TabStop = true;
			this._rb1.Text = "1";
			this._rb1.UseVisualStyleBackColor = true;
			this._rb1.CheckedChanged += new System.EventHandler(this._rb1_CheckedChanged);
			// 
			// _rb2
			// 
			this._rb2.AutoSize = true;
			this._rb2.Location = new System.Drawing.Point(114, 43);
			this._rb2.Name = "_rb2";
			this._rb2.Size = new System.Drawing.Size(31, 17);
			this._rb2.TabIndex = 47;
			this._rb2.TabStop = true;
			this._rb2.Text = "2";
			this._rb2.UseVisualStyleBackColor = true;
			this._rb2.CheckedChanged += new System.EventHandler(this._rb2_CheckedChanged);
			// 
			// _rb3
			// 
			this._rb3.AutoSize = true;
			this._rb3.Location = new System.Drawing.Point(163, 43);
			this._rb3.Name = "_rb3";
			this._rb3.Size = new System.Drawing.Size(31, 17);
			this._rb3.TabIndex = 48;
			this._rb3.TabStop = true;
			this._rb3.Text = "3";
			this._rb3.UseVisualStyleBackColor = true;
			this._rb3.CheckedChanged += new System.EventHandler(this._rb3_CheckedChanged);
			// 
			// _rb4
			// 
			this._rb4.AutoSize = true;
			this._rb4.Location = new System.Drawing.Point(214, 43);
			this._rb4.Name = "_rb4";
			this._rb4.Size = new System.Drawing.Size(31, 17);
			this._rb4.TabIndex = 49;
			this._rb4.TabStop = true;
			this._rb4.Text = "4";
			this._rb4.UseVisualStyleBackColor = true;
			this._rb4.CheckedChanged += new System.EventHandler(this._rb4_CheckedChanged);
			// 
			// _rb5
			// 
			this._rb5.AutoSize = true;
			this._rb5.Location = new System.Drawing.Point(264, 43);
			this._rb5.Name = "_rb5";
			this._rb5.Size = new System.Drawing.Size(31, 17);
			this._rb5.TabIndex = 50;
			this._rb5.TabStop = true;
			this._rb5.Text = "5";
			this._rb5.UseVisualStyleBackColor = true;
			this._rb5.CheckedChanged += new System.EventHandler(this._rb5_CheckedChanged);
			// 
			// _rb6
			// 
			this._rb6.AutoSize = true;
			this._rb6.Location = new System.Drawing.Point(316, 43);
			this._rb6.Name = "_rb6";
			this._rb6.Size = new System.Drawing.Size(31, 17);
			this._rb6.TabIndex = 51;
			this._rb6.TabStop = true;
			this._rb6.Text = "6";
			this._rb6.UseVisualStyleBackColor = true;
			this._rb6.CheckedChanged += new System.EventHandler(this._rb6_CheckedChanged);
			// 
			// ScoreQuestion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._rb6);
			this.Controls.Add(this._rb5);
			this.Controls.Add(this._rb4);
			this.Controls.Add(this._rb3);
			this.Controls.Add(this._rb2);
			this.Controls.Add(this._rb1);
			this.Controls.Add(this._pictureScale);
			this.Name = "ScoreQuestion";
			this.Size = new System.Drawing.Size(624, 97);
			this.Load += new System.EventHandler(this.ScoreQuestion_Load);
			this.Controls.SetChildIndex(this._pictureScale, 0);
			this.Controls.SetChildIndex(this._rb1, 0);
			this.Controls.SetChildIndex(this._rb2, 0);
			this.Controls.SetChildIndex(this._rb3, 0);
			this.Controls.SetChildIndex(this._rb4, 0);
			this.Controls.SetChildIndex(this._rb5, 0);
			this.Controls.SetChildIndex(this._rb6, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Holds six radio labels (Value) and six export labels (Print), each defaulting to its own
		/// number.
		/// </summary>
		public class ScoreProperties : IPropertiesObject
		{
			private string _value1 = "1", _value2 = "2", _value3 = "3", _value4 = "4", _value5 = "5", _value6 = "6";
			private string _print1 = "1", _print2 = "2", _print3 = "3", _print4 = "4", _print5 = "5", _print6 = "6";

			public ScoreProperties()
				: base()
			{
			}

			/// <summary>
			/// Keys match case-insensitively, unknown keys are ignored, and a repeated key keeps
			/// its last value. For example, value3=Medium and PRINT3=Med change only the third
			/// pair.
			/// </summary>
			public ScoreProperties(List<KeyValuePair<string, string>> configs)
			{
				foreach (KeyValuePair<string, string> kvp in configs)
				{
					if (kvp.Key.ToLower() == "value1")
						_value1 = kvp.Value;
					if (kvp.Key.ToLower() == "value2")
						_value2 = kvp.Value;
					if (kvp.Key.ToLower() == "value3")
						_value3 = kvp.Value;
					if (kvp.Key.ToLower() == "value4")
						_value4 = kvp.Value;
					if (kvp.Key.ToLower() == "value5")
						_value5 = kvp.Value;
					if (kvp.Key.ToLower() == "value6")
						_value6 = kvp.Value;
					if (kvp.Key.ToLower() == "print1")
						_print1 = kvp.Value;
					if (kvp.Key.ToLower() == "print2")
						_print2 = kvp.Value;
					if (kvp.Key.ToLower() == "print3")
						_print3 = kvp.Value;
					if (kvp.Key.ToLower() == "print4")
						_print4 = kvp.Value;
					if (kvp.Key.ToLower() == "print5")
						_print5 = kvp.Value;
					if (kvp.Key.ToLower() == "print6")
						_print6 = kvp.Value;
				}
			}

			public string Value1 {
				get { return _value1; }
				set { _value1 = value; }
			}

			public string Value2 {
				get { return _value2; }
				set { _value2 = value; }
			}

			public string Value3 {
				get { return _value3; }
				set { _value3 = value; }
			}

			public string Value4 {
				get { return _value4; }
				set { _value4 = value; }
			}

			public string Value5 {
				get { return _value5; }
				set { _value5 = value; }
			}

			public string Value6 {
				get { return _value6; }
				set { _value6 = value; }
			}


			public string Print1 {
				get { return _print1; }
				set { _print1 = value; }
			}

			public string Print2 {
				get { return _print2; }
				set { _print2 = value; }
			}

			public string Print3 {
				get { return _print3; }
				set { _print3 = value; }
			}

			public string Print4 {
				get { return _print4; }
				set { _print4 = value; }
			}

			public string Print5 {
				get { return _print5; }
				set { _print5 = value; }
			}

			public string Print6 {
				get { return _print6; }
				set { _print6 = value; }
			}

			public List<KeyValuePair<string, string>> ToKeyValueList()
			{
				// Writes all twelve pairs under the lowercase keys the list constructor reads, so
				// passing the result back to it restores the same texts.
				return new List<KeyValuePair<string, string>>()
				{
					new KeyValuePair<string, string>("value1", _value1),
					new KeyValuePair<string, string>("value2", _value2),
					new KeyValuePair<string, string>("value3", _value3),
					new KeyValuePair<string, string>("value4", _value4),
					new KeyValuePair<string, string>("value5", _value5),
					new KeyValuePair<string, string>("value6", _value6),
					new KeyValuePair<string, string>("print1", _print1),
					new KeyValuePair<string, string>("print2", _print2),
					new KeyValuePair<string, string>("print3", _print3),
					new KeyValuePair<string, string>("print4", _print4),
					new KeyValuePair<string, string>("print5", _print5),
					new KeyValuePair<string, string>("print6", _print6),
				};
			}
		}
    }
}
