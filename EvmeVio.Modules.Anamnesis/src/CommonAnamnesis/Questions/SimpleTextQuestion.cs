/*
 * A free-text question whose answer lives in a multiline on-screen-keyboard text box. The answer
 * is read and written as plain text and exported as one XML line element per text line. Configure
 * sets the box height from SimpleTextProperties. SetContent may be called from any thread because
 * it forwards itself to the control's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.Globalization;
using System.Xml;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public class SimpleTextQuestion : BaseDisplayControl
    {
		private System.ComponentModel.IContainer components;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textAnswer;

		private SimpleTextProperties _properties = new SimpleTextProperties();

        public SimpleTextQuestion()
        {
			InitializeComponent();
        }

        public override Image DisplayImage
        {
            get { return Properties.Resources.freetext; }
        }

        public override string DisplayName
        {
			get { return GlobalizationManager.Instance.GetUIString(GetType(), "textfeld"); }
        }

		protected override void Configure(List<KeyValuePair<string, string>> configs)
		{
			_properties = new SimpleTextProperties(configs);
			// The configured height (100 by default) is set here and is read again by
			// DoAnswerLayout.
			_textAnswer.Height = _properties.TextBoxHeight;
		}

		protected override int DoAnswerLayout(int y)
		{
			_textAnswer.Top = y;
			// Returns the box height plus a 10-pixel margin, not the box's bottom edge; with the
			// default height the result is 110 for any y.
			return _textAnswer.Height + 10;
		}

		public override void Reset()
		{
			_textAnswer.Text = "";
			base.Reset();
		}

		public override string CreateContent()
		{
			return _textAnswer.Text;
		}

		internal override string ConvertImportData(string content)
		{
			return content;
		}

		public delegate void SetContentDelegate(string content, int points);

		public override void SetContent(string content, int points)
		{
			if (InvokeRequired)
			{
				// Invoke reruns SetContent on the control's thread and waits for it to finish. The
				// return stops this call from touching the text box off that thread.
				Invoke(new SetContentDelegate(SetContent), content, points);
				return;
			}
			_textAnswer.Text = content;
		}

		public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
		{
			XmlElement node = doc.CreateElement("content");
			node.SetAttribute("type", "SimpleText");
			// Splitting on '\n' alone leaves any '\r' at the end of each line. "a\nb" gives two
			// line elements, and empty text gives one empty line element.
			foreach (string line in _textAnswer.Text.Split("\n".ToCharArray()))
			{
				XmlElement lineNode = doc.CreateElement("line");
				lineNode.AppendChild(doc.CreateTextNode(line));
				node.AppendChild(lineNode);
			}
			return node;
		}

		protected override void SwitchMode(bool editmode)
		{
			base.SwitchMode(editmode);
			_textAnswer.Enabled = !editmode;
		}

		protected override IPropertiesObject CreatePropertiesObject()
		{
			return _properties;
		}

		public class SimpleTextProperties : IPropertiesObject
		{
			private int _textBoxHeight = 100;

			public SimpleTextProperties()
				: base()
			{
			}

			public SimpleTextProperties(List<KeyValuePair<string, string>> configs)
			{
				foreach (KeyValuePair<string, string> kvp in configs)
				{
					// The key matches case-insensitively. int.Parse throws on a non-numeric value,
					// and a repeated key keeps its last value.
					if (kvp.Key.ToLower() == "textboxheight")
						_textBoxHeight = int.Parse(kvp.Value);
				}
			}

			public int TextBoxHeight
			{
				get { return _textBoxHeight; }
				set { _textBoxHeight = value; }
			}

			public List<KeyValuePair<string, string>> ToKeyValueList()
			{
				// Uses the same lowercase key the constructor reads, so the height survives a
				// round trip through the list.
				return new List<KeyValuePair<string, string>>()
				{
					new KeyValuePair<string, string>("textboxheight", _textBoxHeight.ToString())
				};
			}
		}

		public override bool CanBeUsedForStatistics
		{
			get
			{
				// Free text is excluded from statistics.
				return false;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._textAnswer = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this.SuspendLayout();
			// 
			// _textAnswer
			// 
			this._textAnswer.AcceptsReturn = true;
			this._textAnswer.AcceptsTab = true;
			this._textAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._textAnswer.Location = new System.Drawing.Point(30, 73);
			this._textAnswer.Multiline = true;
			this._textAnswer.Name = "_textAnswer";
			this._textAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._textAnswer.Size = new System.Drawing.Size(591, 71);
			this._textAnswer.TabIndex = 1;
			// 
			// SimpleTextQuestion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._textAnswer);
			this.Name = "SimpleTextQuestion";
			this.Size = new System.Drawing.Size(624, 155);
			this.Controls.SetChildIndex(this._textAnswer, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
