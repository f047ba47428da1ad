/*
 * A finding editor with an "o.B." radio button, a panel of checkboxes built from XML, and a
 * free-text box. Configure adds one checkbox and one small help button for each "subelement" node.
 * Checking any box clears the radio, shows the text box and grows the control. Unchecking the last
 * box checks the radio again, which clears all boxes and hides the text. GetData writes the state
 * as a string and SetData reads it back. The summary methods return text only while a box is
 * checked.
 */
using EvmeVio.Application;
using EvmeVio.GUI.Controls.TouchControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeVio.Modules.MedicalChecks
{
	public class FindingSubCategoryYesNoElement : FindingBaseElement 
	{
		private IContainer components = null;
		private Panel _panelContent;
		private OskTextBox _tbFinding;
		private RadioButton _rbNo;
		private Label _labelBefund;

		private int _height = 100;

		public FindingSubCategoryYesNoElement()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Without an application instance, the designer texts stay in place.
			if (EvmeVioApplication.Instance != null)
			{
				_rbNo.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "rbNo");
				_labelBefund.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Befund");
			}

			base.OnLoad(e);
		}

		internal override void Configure(XmlNode config)
		{
			// Clearing first keeps a second Configure call from stacking duplicate rows.
			_panelContent.Controls.Clear();

			if (config != null)
			{
				int top = 0;
				XmlNodeList list = config.SelectNodes("subelement");
				foreach (XmlNode node in list)
				{
					CheckBox box = new CheckBox();
					_panelContent.Controls.Add(box);
					// This "cb"+id name is the key that GetData writes and SetData matches.
					box.Name = "cb" + ((XmlElement)node).GetAttribute("id");
					box.Text = ((XmlElement)node).GetAttribute("displayName");
					// The help attribute is kept in Tag and copied to the row's help button below.
					box.Tag = ((XmlElement)node).GetAttribute("help");
					box.Left = 28;
					box.Top = top;
					box.Width = _panelContent.Width - box.Left;
					box.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top ;
					box.Height = 25;
					box.CheckedChanged += new EventHandler(box_CheckedChanged);
					box.Click += new EventHandler(box_Click);
					box.Enter += box_Enter;

					Button b = new Button();
					b.Width = 24;
					b.Height = 24;
					b.Left = 0;
					b.Top = top;
					b.Tag = box.Tag;
					b.Image = Properties.Resources.help_small;
					b.Anchor = AnchorStyles.Left | AnchorStyles.Top;
					b.Cursor = Cursors.Hand;
					_panelContent.Controls.Add(b);
					b.Click += new EventHandler(b_Click);

					// Rows are 25 px apart, so three subelements give top = 75 and a 75 px panel.
					top += box.Height;
				}
				_panelContent.Height = top;
				_tbFinding.Top = (_panelContent.Bottom + 10);
				_height = top;
			}
			// The text box starts hidden, and the control ends 10 px below the panel even when
			// config is null.
			_tbFinding.Visible = false;
			Height = (_panelContent.Bottom + 10);

			base.Configure(config);
		}

		void b_Click(object sender, EventArgs e)
		{
			if (((Button)sender).Tag != null && GUI.Controls.EvmeVioUI.Instance.CheckUpController != null)
			{
				GUI.Controls.EvmeVioUI.Instance.CheckUpController.ShowHelpId(((Button)sender).Tag.ToString(), (Control)sender);
			}
		}

		void box_Enter(object sender, EventArgs e)
		{
			// Focus on any checkbox is reported as focus on this element.
			OnGotFocus(e);
		}

		void box_Click(object sender, EventArgs e)
		{
			
		}

		void box_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is CheckBox)
			{
				if (((CheckBox)sender).Checked)
				{
					// Unchecking the radio does nothing else, because its handler acts only when
					// it becomes checked.
					_rbNo.Checked = false;
					if (!_tbFinding.Visible)
					{
						_tbFinding.Visible = true;
						Height = (_tbFinding.Bottom + 10);
					}
					_tbFinding.Focus();
				}
				else
				{
					bool oneChecked = false;
					foreach (Control cb in _panelContent.Controls)
					{
						if (cb is CheckBox)
						{
							oneChecked |= ((CheckBox)cb).Checked;
						}
					}
					// Checking the radio fires _rbNo_CheckedChanged, which clears the boxes and
					// raises ValueChanged as well, so this path raises the event twice.
					if (!oneChecked) _rbNo.Checked = true;
				}
				OnValueChanged();
			}
		}
		
		private void _rbNo_CheckedChanged(object sender, EventArgs e)
		{
			if (_rbNo.Checked)
			{
				// Each box unchecked here re-enters box_CheckedChanged and raises ValueChanged.
				// The radio is already checked, so it fires no further event.
				foreach (Control cb in _panelContent.Controls)
				{
					if (cb is CheckBox)
					{
						((CheckBox)cb).Checked = false;
					}
				}
				_tbFinding.Visible = false;
				Height = (_panelContent.Bottom + 10);
				OnValueChanged();
			}
		}

		internal override string GetData()
		{
			string ret = "";
			foreach (Control cb in _panelContent.Controls)
			{
				if (cb is CheckBox)
				{
					// For example, this builds "cbA:True;cbB:False;".
					ret += cb.Name + ":" + ((CheckBox)cb).Checked.ToString() + ";";
				}
			}
			if (ret.EndsWith(";")) ret = ret.Substring(0, ret.Length - 1);
			// Replacing § in the text keeps the separator unique, so "cbA:True;cbB:False§pain"
			// splits into exactly two parts.
			ret = ret + "§" + _tbFinding.Text.Replace("§", "$");
			return ret;
		}

		internal override void SetData(string data)
		{
			// data must not be null.
			string[] arr = data.Split("§".ToCharArray());
		
			// All boxes are reset first so that ids missing from data end up unchecked. This may
			// check the radio through box_CheckedChanged.
			foreach (Control cb in _panelContent.Controls)
			{
				if (cb is CheckBox)
				{
					((CheckBox)cb).Checked = false;
				}
			}

			if (arr.Length > 0)
			{
				string[] cbs = arr[0].Split(";".ToCharArray());
				foreach (string s in cbs)
				{
					string[] c = s.Split(":".ToCharArray());
					// Entries without exactly one colon, and names that match no box, are ignored.
					// bool.Parse throws on values other than true or false.
					if (c.Length == 2)
					{
						foreach (Control cb in _panelContent.Controls)
						{
							if (cb is CheckBox && cb.Name == c[0])
							{
								((CheckBox)cb).Checked = bool.Parse(c[1]);
							}
						}
					}
				}
			}
			// Without a § part, the text box keeps its previous text.
			if (arr.Length > 1)
			{
				_tbFinding.Text = arr[1];
			}

			base.SetData(data);
		}

		protected override String CreateSummaryHeadline()
		{
			bool oneChecked = false;
			bool oneCheckedOnSummary = true;
			// Builds e.g. "Befund: A, B" with a localized prefix, and returns null when no box is
			// checked.
			String ret = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Befund") +  ": ";
			foreach (Control cb in _panelContent.Controls)
			{
				if (cb is CheckBox && ((CheckBox)cb).Checked)
				{
					ret += cb.Text + ", ";
					oneChecked |= oneCheckedOnSummary;
				}
			}
			if (ret.EndsWith(", ")) ret = ret.Substring(0, ret.Length - 2);
			if (oneChecked)
			{
				return ret;
			}
			return null;
		}

		protected override String CreateSummaryDescription()
		{
			bool oneCheckedOnSummary = true;
			bool oneChecked = false;
			foreach (Control cb in _panelContent.Controls)
			{
				if (cb is CheckBox && ((CheckBox)cb).Checked)
				{
					oneChecked |= oneCheckedOnSummary;
				}
			}
			// The free text counts as the description only while some box is checked.
			if (oneChecked) 
			{
				return _tbFinding.Text;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Applies the same rule to a stored string without touching the controls. It returns the
		/// text, "" when a box is checked but there is no § part, and null when nothing is checked.
		/// </summary>
		protected override String CreateSummaryDescription(string data)
		{
			bool oneChecked = false;

			string[] arr = data.Split("§".ToCharArray());
			if (arr.Length > 0)
			{
				string[] cbs = arr[0].Split(";".ToCharArray());
				foreach (string s in cbs)
				{
					string[] c = s.Split(":".ToCharArray());
					if (c.Length == 2)
					{
						oneChecked |= bool.Parse(c[1]);
					}
				}
				if (oneChecked)
				{
					if (arr.Length > 1)
					{
						return arr[1];
					}
					else
					{
						return "";
					}
				}
			}
			return null;
		}

		private void _tbFinding_TextChanged(object sender, EventArgs e)
		{
			// Every keystroke raises ValueChanged.
			OnValueChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._panelContent = new Panel();
			this._tbFinding = new OskTextBox();
			this._rbNo = new RadioButton();
			this._labelBefund = new Label();
			this.SuspendLayout();
			// 
			// _panelContent
			// 
			this._panelContent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._panelContent.Location = new Point(370, 40);
			this._panelContent.Name = "_panelContent";
			this._panelContent.Size = new Size(163, 73);
			this._panelContent.TabIndex = 7;
			// 
			// _tbFinding
			// 
			this._tbFinding.AcceptsReturn = true;
			this._tbFinding.AcceptsTab = true;
			this._tbFinding.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._tbFinding.Location = new Point(53, 119);
			this._tbFinding.Multiline = true;
			this._tbFinding.Name = "_tbFinding";
			this._tbFinding.ScrollBars = ScrollBars.Vertical;
			this._tbFinding.Size = new Size(480, 116);
			this._tbFinding.TabIndex = 8;
			this._tbFinding.TextChanged += new EventHandler(this._tbFinding_TextChanged);
			// 
			// _rbNo
			// 
			this._rbNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._rbNo.Checked = true;
			this._rbNo.Location = new Point(478, 17);
			this._rbNo.Name = "_rbNo";
			this._rbNo.Size = new Size(55, 17);
			this._rbNo.TabIndex = 9;
			this._rbNo.TabStop = true;
			this._rbNo.Text = "o.B.";
			this._rbNo.UseVisualStyleBackColor = true;
			this._rbNo.CheckedChanged += new EventHandler(this._rbNo_CheckedChanged);
			// 
			// _labelBefund
			// 
			this._labelBefund.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._labelBefund.Location = new Point(414, 14);
			this._labelBefund.Name = "_labelBefund";
			this._labelBefund.Size = new Size(45, 23);
			this._labelBefund.TabIndex = 10;
			this._labelBefund.Text = "Befund";
			this._labelBefund.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// FindingSubCategoryYesNoElement
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this._labelBefund);
			this.Controls.Add(this._rbNo);
			this.Controls.Add(this._tbFinding);
			this.Controls.Add(this._panelContent);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FindingSubCategoryYesNoElement";
			this.Size = new Size(536, 238);
			this.Controls.SetChildIndex(this._panelContent, 0);
			this.Controls.SetChildIndex(this._tbFinding, 0);
			this.Controls.SetChildIndex(this._rbNo, 0);
			this.Controls.SetChildIndex(this._labelBefund, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
