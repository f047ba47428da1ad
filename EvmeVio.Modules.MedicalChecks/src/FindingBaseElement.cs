/*
 * A Windows Forms user control that shows a display name next to a help button and serves as the
 * base for finding editors. Subclasses override Configure, SetData and GetData to build their
 * controls and keep their state in a string, and the Create* hooks to produce summary text. The
 * internal SummaryHeadline, SummaryDescription and GetSummaryPrintDescription only forward to
 * those hooks, which return null here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Globalization;
using EvmeVio.Application;

namespace EvmeVio.Modules.MedicalChecks
{
	public class FindingBaseElement : UserControl
	{
		private string _id;
		private string _helpId;

		private IContainer components = null;
		private Button _buttonHelp;
		private Label _labelName;

		public FindingBaseElement()
		{
			InitializeComponent();
		}

		public event EventHandler ValueChanged;

		public string DisplayName
		{
			get
			{
				return _labelName.Text;
			}
			set
			{
				_labelName.Text = value;
			}
		}
	
		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string HelpId
		{
			get
			{
				return _helpId;
			}
			set
			{
				_helpId = value;
				// Only a null HelpId disables the button, so an empty string still leaves it
				// clickable.
				_buttonHelp.Enabled = (_helpId != null);
			}
		}

		private void _buttonHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		protected void ShowHelp()
		{
			// CurrentHelp is set even when no check-up controller exists to show the help.
			MedicalModuleUI.CurrentHelp = HelpId;
			if (GUI.Controls.EvmeVioUI.Instance.CheckUpController != null)
			{
				GUI.Controls.EvmeVioUI.Instance.CheckUpController.ShowHelpId(HelpId, this);
			}
		}

		/// <summary>
		/// The base versions do nothing or return null, so an element that does not override them
		/// stores and restores no state.
		/// </summary>
		internal virtual void SetData(string data)
		{
		}

		internal virtual string GetData()
		{
			return null;
		}

		internal virtual void Configure(XmlNode config)
		{
		}

		/// <summary>
		/// Subclasses call this after each user change, so listeners see every edit.
		/// </summary>
		protected virtual void OnValueChanged()
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}

		protected virtual String CreateSummaryHeadline()
		{
			return null;
		}

		protected virtual String CreateSummaryDescription()
		{
			return null;
		}

		protected virtual String CreateSummaryDescription(string data)
		{
			return null;
		}

		internal String SummaryHeadline
		{
			get {
				return CreateSummaryHeadline();
			}
		}

		internal String SummaryDescription
		{
			get
			{
				return CreateSummaryDescription();
			}
		}
		
		internal String GetSummaryPrintDescription(string data)
		{
			return CreateSummaryDescription(data);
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
			this._buttonHelp = new Button();
			this._labelName = new Label();
			this.SuspendLayout();
			// 
			// _buttonHelp
			// 
			this._buttonHelp.Cursor = Cursors.Hand;
			this._buttonHelp.Image = Properties.Resources.help;
			this._buttonHelp.Location = new Point(3, 5);
			this._buttonHelp.Name = "_buttonHelp";
			this._buttonHelp.Size = new Size(41, 41);
			this._buttonHelp.TabIndex = 5;
			this._buttonHelp.UseVisualStyleBackColor = true;
			this._buttonHelp.Click += new EventHandler(this._buttonHelp_Click);
			// 
			// _labelName
			// 
			this._labelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._labelName.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._labelName.Location = new Point(50, 5);
			this._labelName.Name = "_labelName";
			this._labelName.Size = new Size(323, 41);
			this._labelName.TabIndex = 6;
			this._labelName.Text = "DisplayName";
			this._labelName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// FindingBaseElement
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this._labelName);
			this.Controls.Add(this._buttonHelp);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FindingBaseElement";
			this.Size = new Size(536, 50);
			this.ResumeLayout(false);
		}
	}
}
