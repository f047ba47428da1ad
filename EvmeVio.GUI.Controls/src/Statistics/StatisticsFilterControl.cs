/*
 * Collects the settings for a statistics report: a date range, a gender filter and an output file
 * type. The constructor builds the layout through InitializeComponent, then seeds both date
 * pickers with the current time, swaps the designer label texts for localized ones and fills the
 * file-type list with PDF and CSV entries. Callers read FromValue, ToValue, GenderFilter and
 * SelectedType. A click on the start button sets RunStatistics and ends the action with an Ok
 * result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Statistics
{
	public class StatisticsFilterControl : ActionForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DateTimePicker _dateFrom;
		private System.Windows.Forms.DateTimePicker _dateTo;
		private System.Windows.Forms.Label _labelStart;
		private System.Windows.Forms.Label _labelEnd;
		private EvmeVioRadioButtonPanel _rbGender;
		private EvmeVioRadioButton _rbGenderBoth;
		private EvmeVioRadioButton _rbGenderMale;
		private EvmeVioRadioButton _rbGenderFemale;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label _labelHeadline;
		private EvmeVioListBox _listTemplates;
		private VerticalControlSpace _spacer;
		private EvmeVioToolBar _toolbar;
		private System.Windows.Forms.Label _labelCheckType;
		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonStart;

		/// <summary>
		/// Only the start button's click handler sets this to true in this class, so it stays false
		/// until that button is pressed.
		/// </summary>
		public bool RunStatistics { get; set; }

		public StatisticsFilterControl()
			: base()
		{
			// Must run first, because every following line uses controls it creates and those
			// fields are null before it.
			InitializeComponent();

			_dateFrom.Value = DateTime.Now;
			// Copied from _dateFrom so both pickers start on the same instant rather than two
			// separate reads of the clock.
			_dateTo.Value = _dateFrom.Value;

			// These overwrite the designer texts with localized strings.
			_labelStart.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "chooseLocationStatisticsControl.reportFrom");
			_labelEnd.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "chooseLocationStatisticsControl.reportTo");

			var pdf_icon = GUITools.ExpandIcon(GUITools.GetImage("internal::icon_listitem_pdf", false), 50);
			_listTemplates.Items.Add(new ImageTextListItem(pdf_icon, EvmeVio.Localization.Common.PDFFile, EvmeVio.Application.Statistics.StatisticsFileType.Pdf));

			// The CSV icon name depends on the current license's ProductIdentifier, so each
			// product needs its own image.
			var csv_icon = GUITools.ExpandIcon(GUITools.GetImage("internal::icon_export_csv_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier.ToString(), false), 56);
			_listTemplates.Items.Add(new ImageTextListItem(csv_icon, EvmeVio.Localization.Common.CSVFile, StatisticsFileType.CSV));

			// PDF is added first, so index 0 makes it the default.
			_listTemplates.SelectedIndex = 0;

			_labelHeadline.BackColor = EvmeVioStyle.Gray_50;
			_labelHeadline.ForeColor = EvmeVioStyle.Background;
		}

		public DateTime FromValue
		{
			get
			{
				return _dateFrom.Value;
			}
		}

		public DateTime ToValue
		{
			get
			{
				return _dateTo.Value;
			}
		}

		/// <summary>
		/// The designer checks the Both button, so this returns None until the user picks Male or
		/// Female.
		/// </summary>
		public GenderFilterType GenderFilter
		{
			get
			{
				// Female is the fallback whenever neither Both nor Male is checked.
				if (_rbGenderBoth.Checked)
					return GenderFilterType.None;
				else if (_rbGenderMale.Checked)
					return GenderFilterType.Male;
				else
					return GenderFilterType.Female;
			}
		}

		/// <summary>
		/// With the constructor's items, index 0 yields Pdf and index 1 yields CSV.
		/// </summary>
		public StatisticsFileType SelectedType
		{
			get
			{
				// SelectedIndex is -1 when nothing is selected; PDF is then returned.
				if (_listTemplates.SelectedIndex >= 0)
				{
					// The cast holds only while every list item carries a StatisticsFileType as
					// its DataObject, as the constructor adds them.
					return (StatisticsFileType)((ImageTextListItem)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject;
				}

				return StatisticsFileType.Pdf;
			}
		}

		/// <summary>
		/// Wired to the button's Click event inside InitializeComponent.
		/// </summary>
		private void _buttonStart_Click(object sender, EventArgs e)
		{
			// Set before OnActionFinished so that handlers of the finished action already read
			// true.
			RunStatistics = true;
			OnActionFinished(ActionFormResult.Ok);
		}

		protected override void Dispose(bool disposing)
		{
			// components also owns the gender panel and its radio buttons, which are created with
			// it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls at fixed pixel positions on a 698 by 498 surface: the file-type
		/// list and its headline sit on the left, and the dates, gender buttons and start button
		/// sit on the right. Layout is suspended on the toolbar, the gender panel and the control
		/// itself while children are added, and resumed at the end. The gender panel's
		/// SelectedIndex of 0 and the Checked flag on the Both button together make Both the
		/// starting choice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._dateFrom = new System.Windows.Forms.DateTimePicker();
			this._dateTo = new System.Windows.Forms.DateTimePicker();
			this._labelStart = new System.Windows.Forms.Label();
			this._labelEnd = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._labelHeadline = new System.Windows.Forms.Label();
			this._toolbar = new EvmeVioToolBar();
			this._labelCheckType = new System.Windows.Forms.Label();
			this._spacer = new VerticalControlSpace();
			this._listTemplates = new EvmeVioListBox();
			this._rbGender = new EvmeVioRadioButtonPanel(this.components);
			this._rbGenderBoth = new EvmeVioRadioButton(this.components);
			this._rbGenderMale = new EvmeVioRadioButton(this.components);
			this._rbGenderFemale = new EvmeVioRadioButton(this.components);
			this._buttonStart = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
			this._toolbar.SuspendLayout();
			this._rbGender.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dateFrom
			// 
			this._dateFrom.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._dateFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._dateFrom.Location = new System.Drawing.Point(380, 120);
			this._dateFrom.Name = "_dateFrom";
			this._dateFrom.Size = new System.Drawing.Size(249, 23);
			this._dateFrom.TabIndex = 0;
			// 
			// _dateTo
			// 
			this._dateTo.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._dateTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._dateTo.Location = new System.Drawing.Point(380, 180);
			this._dateTo.Name = "_dateTo";
			this._dateTo.Size = new System.Drawing.Size(249, 23);
			this._dateTo.TabIndex = 1;
			// 
			// _labelStart
			// 
			this._labelStart.Location = new System.Drawing.Point(380, 100);
			this._labelStart.Name = "_labelStart";
			this._labelStart.Size = new System.Drawing.Size(112, 20);
			this._labelStart.TabIndex = 2;
			this._labelStart.Text = "von:";
			this._labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _labelEnd
			// 
			this._labelEnd.Location = new System.Drawing.Point(380, 160);
			this._labelEnd.Name = "_labelEnd";
			this._labelEnd.Size = new System.Drawing.Size(111, 20);
			this._labelEnd.TabIndex = 3;
			this._labelEnd.Text = "bis:";
			this._labelEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(380, 230);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 20);
			this.label1.TabIndex = 7;
			this.label1.Text = "Nach Geschlecht:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _labelHeadline
			// 
			this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelHeadline.Location = new System.Drawing.Point(0, 0);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this._labelHeadline.Size = new System.Drawing.Size(350, 30);
			this._labelHeadline.TabIndex = 39;
			this._labelHeadline.Text = "Ausgabeformat";
			this._labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _toolbar
			// 
			this._toolbar.Controls.Add(this._labelCheckType);
			this._toolbar.DrawBottomLine = false;
			this._toolbar.Location = new System.Drawing.Point(360, 0);
			this._toolbar.Name = "_toolbar";
			this._toolbar.Size = new System.Drawing.Size(340, 100);
			this._toolbar.TabIndex = 41;
			// 
			// _labelCheckType
			// 
			this._labelCheckType.BackColor = System.Drawing.Color.Transparent;
			this._labelCheckType.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelCheckType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this._labelCheckType.Location = new System.Drawing.Point(16, 40);
			this._labelCheckType.Name = "_labelCheckType";
			this._labelCheckType.Size = new System.Drawing.Size(300, 25);
			this._labelCheckType.TabIndex = 33;
			this._labelCheckType.Text = "Auswertung";
			// 
			// _spacer
			// 
			this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this._spacer.Location = new System.Drawing.Point(350, 0);
			this._spacer.Name = "_spacer";
			this._spacer.Size = new System.Drawing.Size(10, 498);
			this._spacer.SpacerMode = SpacerMode.Both;
			this._spacer.TabIndex = 40;
			// 
			// _listTemplates
			// 
			this._listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this._listTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._listTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this._listTemplates.FormattingEnabled = true;
			this._listTemplates.Location = new System.Drawing.Point(0, 30);
			this._listTemplates.Name = "_listTemplates";
			this._listTemplates.Size = new System.Drawing.Size(350, 468);
			this._listTemplates.TabIndex = 38;
			// 
			// _rbGender
			// 
			this._rbGender.Buttons = new EvmeVioRadioButton[] {
				this._rbGenderBoth,
				this._rbGenderMale,
				this._rbGenderFemale};
			this._rbGender.Controls.Add(this._rbGenderBoth);
			this._rbGender.Controls.Add(this._rbGenderMale);
			this._rbGender.Controls.Add(this._rbGenderFemale);
			this._rbGender.Location = new System.Drawing.Point(380, 250);
			this._rbGender.Name = "_rbGender";
			this._rbGender.RadioButtonStyle = EvmeVioRadioButtonStyle.Image;
			this._rbGender.SelectedIndex = 0;
			this._rbGender.Size = new System.Drawing.Size(120, 40);
			this._rbGender.TabIndex = 6;
			// 
			// _rbGenderBoth
			// 
			this._rbGenderBoth.Appearance = System.Windows.Forms.Appearance.Button;
			this._rbGenderBoth.Checked = true;
			this._rbGenderBoth.CheckedImage = null;
			this._rbGenderBoth.Cursor = System.Windows.Forms.Cursors.Hand;
			this._rbGenderBoth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._rbGenderBoth.ImageId = "icon_sortmaleandfemale";
			this._rbGenderBoth.Location = new System.Drawing.Point(0, 0);
			this._rbGenderBoth.Name = "_rbGenderBoth";
			this._rbGenderBoth.OverImage = null;
			this._rbGenderBoth.RadioButtonStyle = EvmeVioRadioButtonStyle.Image;
			this._rbGenderBoth.ShowText = false;
			this._rbGenderBoth.Size = new System.Drawing.Size(40, 40);
			this._rbGenderBoth.TabIndex = 0;
			this._rbGenderBoth.TabStop = true;
			this._rbGenderBoth.Text = "Männer und Frauen";
			this._rbGenderBoth.UseVisualStyleBackColor = true;
			// 
			// _rbGenderMale
			// 
			this._rbGenderMale.Appearance = System.Windows.Forms.Appearance.Button;
			this._rbGenderMale.CheckedImage = null;
			this._rbGenderMale.Cursor = System.Windows.Forms.Cursors.Hand;
			this._rbGenderMale.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._rbGenderMale.ImageId = "icon_sortmale";
			this._rbGenderMale.Location = new System.Drawing.Point(40, 0);
			this._rbGenderMale.Name = "_rbGenderMale";
			this._rbGenderMale.OverImage = null;
			this._rbGenderMale.RadioButtonStyle = EvmeVioRadioButtonStyle.Image;
			this._rbGenderMale.ShowText = false;
			this._rbGenderMale.Size = new System.Drawing.Size(40, 40);
			this._rbGenderMale.TabIndex = 1;
			this._rbGenderMale.Text = "Nur Männer";
			this._rbGenderMale.UseVisualStyleBackColor = true;
			// 
			// _rbGenderFemale
			// 
			this._rbGenderFemale.Appearance = System.Windows.Forms.Appearance.Button;
			this._rbGenderFemale.CheckedImage = null;
			this._rbGenderFemale.Cursor = System.Windows.Forms.Cursors.Hand;
			this._rbGenderFemale.ImageId = "icon_sortfemale";
			this._rbGenderFemale.Location = new System.Drawing.Point(80, 0);
			this._rbGenderFemale.Name = "_rbGenderFemale";
			this._rbGenderFemale.OverImage = null;
			this._rbGenderFemale.RadioButtonStyle = EvmeVioRadioButtonStyle.Image;
			this._rbGenderFemale.ShowText = false;
			this._rbGenderFemale.Size = new System.Drawing.Size(40, 40);
			this._rbGenderFemale.TabIndex = 2;
			this._rbGenderFemale.Text = "Nur Frauen";
			this._rbGenderFemale.UseVisualStyleBackColor = true;
			// 
			// _buttonStart
			// 
			this._buttonStart.Action = null;
			this._buttonStart.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
			this._buttonStart.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
			this._buttonStart.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonStart.InvertBackground = false;
			this._buttonStart.Location = new System.Drawing.Point(380, 430);
			this._buttonStart.MouseOverImage = null;
			this._buttonStart.Name = "_buttonStart";
			this._buttonStart.RenderBorder = true;
			this._buttonStart.Rounded = true;
			this._buttonStart.Size = new System.Drawing.Size(300, 50);
			this._buttonStart.TabIndex = 42;
			this._buttonStart.Text = "Erstellen";
			this._buttonStart.UseVisualStyleBackColor = true;
			this._buttonStart.Click += new System.EventHandler(this._buttonStart_Click);
			// 
			// StatisticsFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this._buttonStart);
			this.Controls.Add(this._toolbar);
			this.Controls.Add(this._spacer);
			this.Controls.Add(this._labelHeadline);
			this.Controls.Add(this._listTemplates);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._rbGender);
			this.Controls.Add(this._labelEnd);
			this.Controls.Add(this._labelStart);
			this.Controls.Add(this._dateTo);
			this.Controls.Add(this._dateFrom);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "StatisticsFilterControl";
			this.Size = new System.Drawing.Size(698, 498);
			this._toolbar.ResumeLayout(false);
			this._rbGender.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
