/*
 * A single yes/no finding control: two radio buttons say whether there is a finding, and a
 * multiline note appears only while yes is checked. Both radio handlers rerun LayoutGUI, and they
 * and the note's TextChanged raise OnValueChanged, so the height follows the radio state and
 * listeners hear every edit. The stored text is the yes flag and the note joined by §, which
 * SetData and CreateSummaryDescription(string) both read. Summaries are null unless yes is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.MedicalChecks
{
	/// <summary>
	/// A single yes/no finding, where the note is shown only for yes.
	/// </summary>
	public class FindingYesNoElement : FindingBaseElement
	{
		private IContainer components = null;
		private RadioButton _rbYes;
		private RadioButton _rbNo;
		private OskTextBox _tbFinding;

		public FindingYesNoElement()
		{
			InitializeComponent();
			// Sets the starting height to match the state, which is 50 since "no" is checked.
			LayoutGUI();
		}
		
		protected override void OnLoad(EventArgs e)
		{
			if (EvmeVioApplication.Instance != null)
			{
				_rbYes.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "rbYes");
				_rbNo.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "rbNo");
			}


			base.OnLoad(e);
		}
		
		/// <summary>
		/// The two radios share a parent and exclude each other, so a switch fires both
		/// CheckedChanged handlers and raises ValueChanged twice.
		/// </summary>
		private void _rbNo_CheckedChanged(object sender, EventArgs e)
		{
			LayoutGUI();
			OnValueChanged();
		}

		private void _tbYes_CheckedChanged(object sender, EventArgs e)
		{
			LayoutGUI();
			OnValueChanged();
			// Focus moves to the note on both check and uncheck of yes.
			_tbFinding.Focus();
		}

		private void LayoutGUI()
		{
			if (_rbYes.Checked)
			{
				_tbFinding.Visible = true;
				// 152 is the designer height that fits the note. 50 leaves only the header row.
				Height = 152;
			}
			else
			{
				_tbFinding.Visible = false;
				this.Height = 50;
			}
		}

		internal override string GetData()
		{
			// Gives e.g. "True§note".
			return _rbYes.Checked.ToString() + "§" + _tbFinding.Text;
		}

		internal override void SetData(string data)
		{
			// A limit of 2 splits at the first § only, so "True§a§b" keeps "a§b" as the note.
			string[] arr = data.Split("§".ToCharArray(), 2);
			if (arr.Length > 0)
			{
				// bool.Parse throws on anything but True or False.
				_rbYes.Checked = bool.Parse(arr[0]);
			}
			// Unchecking yes does not check "no" by itself, so it is set here explicitly.
			if (!_rbYes.Checked) _rbNo.Checked = true;
			if (arr.Length > 1)
			{
				_tbFinding.Text = arr[1];
			}

			base.SetData(data);
		}

		private void _tbFinding_TextChanged(object sender, EventArgs e)
		{
			OnValueChanged();
		}

		protected override String CreateSummaryHeadline()
		{
			if (_rbYes.Checked)
			{
				// Joins the localized label and DisplayName with a colon, and is used only while
				// yes is checked.
				return EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Befund") + ": " + DisplayName;
			}
			return null;
		}

		protected override String CreateSummaryDescription()
		{
			if (_rbYes.Checked)
			{
				return _tbFinding.Text;
			}
			return null;
		}

		protected override String CreateSummaryDescription(string data)
		{
			bool yes = false;

			// Read from the stored text, not the controls: "True" with no § gives "", and
			// "False§x" gives null.
			string[] arr = data.Split("§".ToCharArray(), 2);
			if (arr.Length > 0)
			{
				yes = bool.Parse(arr[0]);
			}

			if (yes)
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
			return null;
		}

		private void _rbYes_Enter(object sender, EventArgs e)
		{
			// Entering any of the three controls raises the element's own GotFocus.
			this.OnGotFocus(e);
		}

		private void _rbYes_Leave(object sender, EventArgs e)
		{
			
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
			this._rbYes = new RadioButton();
			this._rbNo = new RadioButton();
			this._tbFinding = new OskTextBox();
			this.SuspendLayout();
			// 
			// _rbYes
			// 
			this._rbYes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._rbYes.Location = new Point(398, 15);
			this._rbYes.Name = "_rbYes";
			this._rbYes.Size = new Size(74, 20);
			this._rbYes.TabIndex = 0;
			this._rbYes.Text = "Befund";
			this._rbYes.UseVisualStyleBackColor = true;
			this._rbYes.CheckedChanged += new EventHandler(this._tbYes_CheckedChanged);
			this._rbYes.Enter += new EventHandler(this._rbYes_Enter);
			this._rbYes.Leave += new EventHandler(this._rbYes_Leave);
			// 
			// _rbNo
			// 
			this._rbNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._rbNo.Checked = true;
			this._rbNo.Location = new Point(478, 17);
			this._rbNo.Name = "_rbNo";
			this._rbNo.Size = new Size(55, 17);
			this._rbNo.TabIndex = 1;
			this._rbNo.TabStop = true;
			this._rbNo.Text = "o.B.";
			this._rbNo.UseVisualStyleBackColor = true;
			this._rbNo.CheckedChanged += new EventHandler(this._rbNo_CheckedChanged);
			this._rbNo.Enter += new EventHandler(this._rbYes_Enter);
			this._rbNo.Leave += new EventHandler(this._rbYes_Leave);
			// 
			// _tbFinding
			// 
			this._tbFinding.AcceptsReturn = true;
			this._tbFinding.AcceptsTab = true;
			this._tbFinding.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._tbFinding.Location = new Point(53, 41);
			this._tbFinding.Multiline = true;
			this._tbFinding.Name = "_tbFinding";
			this._tbFinding.ScrollBars = ScrollBars.Vertical;
			this._tbFinding.Size = new Size(480, 104);
			this._tbFinding.TabIndex = 6;
			this._tbFinding.TextChanged += new EventHandler(this._tbFinding_TextChanged);
			this._tbFinding.Enter += new EventHandler(this._rbYes_Enter);
			this._tbFinding.Leave += new EventHandler(this._rbYes_Leave);
			// 
			// FindingYesNoElement
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this._rbYes);
			this.Controls.Add(this._rbNo);
			this.Controls.Add(this._tbFinding);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FindingYesNoElement";
			this.Size = new Size(536, 152);
			this.Controls.SetChildIndex(this._tbFinding, 0);
			this.Controls.SetChildIndex(this._rbNo, 0);
			this.Controls.SetChildIndex(this._rbYes, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
