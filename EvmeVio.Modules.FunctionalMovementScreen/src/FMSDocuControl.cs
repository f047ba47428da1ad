/*
 * Provides a notes editor in which each configured quick option gets a checkbox that inserts or
 * removes that option's text in a free-text notes box. The constructor styles and localizes the
 * fixed controls, loads the current notes, then builds the checkboxes from the configuration.
 * Checking a box appends its text and unchecking removes it, so the notes and checkboxes stay
 * linked only through string matching. The two buttons set Result and raise CloseWindow, after
 * which a listener can read Result and DocuText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
	public class FMSDocuControl : UserControl
	{
		private List<DocuOption> _docuOptions;
		
		private const int maxYlocationForCheckboxes = 195;
		private const int checkBoxWidth = 180;
		private const int checkBoxTopCoordinate = 50;
		private const int checkBoxYDistance = 30;

		private IContainer components;
		private Panel _topPanel;
		private OskTextBox _textBoxNotes;
		private Label _labelHeadline;
		private Label _labelNotes;
		private Panel _content;
		private EvmeVioToolbarButton _buttonNo;
		private BottomPanel bottomPanel1;
		private EvmeVioToolbarButton _buttonOk;
		

		public string DocuText
		{
			// Reads the text box directly, so the value includes anything the user typed as well
			// as text added by checkboxes.
			get { return _textBoxNotes.Text;}
			set{_textBoxNotes.Text = value;}
		}

		/// <summary>
		/// Stays Cancel unless OK is pressed, so closing by other means counts as cancelled.
		/// </summary>
		public DialogResult Result { get; private set; } = DialogResult.Cancel;

		public FMSDocuControl()
		{
			InitializeComponent();
		}

		public FMSDocuControl(FMSConfiguration moduleConfig, String currentDocuText)
		{
			InitializeComponent();

			_topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull); 
			BackColor = EvmeVioStyle.Background;
			_content.BackColor = EvmeVioStyle.Background;
			
			_labelNotes.Text = Localization.Application.FMSModule_DocuControlTextbox;
			_labelHeadline.Text = Localization.Application.FMSModule_DocuControlHeadline;
			_buttonOk.Text = Localization.Common.ButtonDone;
			_buttonNo.Text = Localization.Common.Cancel;

			// Set before Configure so each checkbox's initial state can be read from the existing
			// text.
			DocuText = currentDocuText;
			
			Configure(moduleConfig);
		}
		/// <summary>
		/// Lays checkboxes out in columns from y 50 in 30-pixel steps; past y 195 a new column
		/// starts 180 pixels right. Six fit per column: 50, 80, ..., 200.
		/// </summary>
		private void Configure(FMSConfiguration moduleConfig)
		{
			// A null configuration leaves _docuOptions null and the control without checkboxes.
			if (moduleConfig == null)
			{
				return;
			}
			//Create Checkboxes

			_docuOptions = moduleConfig.QuickDocuOptions;
			// The first column starts 25 pixels from the left edge.
			int x = 25;
			int y = checkBoxTopCoordinate;
			foreach (var item in _docuOptions)
			{
				// Widens the control when the next column would not fit, e.g. x 205 needs width
				// 415.
				if (x+checkBoxWidth+checkBoxYDistance > Width)
				{
					Size = new Size(x+ checkBoxWidth+ checkBoxYDistance, Height);
				}
				AddDocuOption(item, x,y);
				y = y + checkBoxYDistance;
				// Trace: after the option at y 170 the next y is 200, which exceeds 195, so the
				// following option starts a new column at y 50.
				if (y > maxYlocationForCheckboxes)
				{
					y = checkBoxTopCoordinate;
					x = x + checkBoxWidth; 
				}
			}
		}

		private void AddDocuOption(DocuOption docuOption, int x, int y)
		{
			// Options lacking key or text get no checkbox, but still advance the layout position.
			if (docuOption.Key == null|| docuOption.Value == null)
			{
				return;
			}
			// Key becomes the visible label; Value, stored in Tag, is the text written into the
			// notes.
			CheckBox checkbox = new CheckBox
			{
				Name = "cb" + docuOption.Key,
				Tag = docuOption.Value,
				Text = docuOption.Key,
				Size = new Size(checkBoxWidth, 25),
				AutoSize= false,
				Parent = Parent,
				Location = new Point(x,y)
			};
			// Checked when the trimmed text already appears anywhere in the notes.
			checkbox.Checked = DocuText.Contains(docuOption.Value.Trim());

			checkbox.CheckedChanged += CheckBoxCheckedChanged;

			_content.Controls.Add(checkbox);
		}

		private void CheckBoxCheckedChanged(object sender, EventArgs e)
		{
			// This is an exact type match, so subclasses of CheckBox are ignored.
			if (sender.GetType() != typeof(CheckBox))
			{
				return;
			}

			var checkboxControl = (CheckBox) sender;
			// Tag holds the option's Value set in AddDocuOption.
			string strg = (string)checkboxControl.Tag;

			if (checkboxControl.Checked)
			{
			
				// Avoids adding the same text twice.
				if (DocuText.Contains(strg.Trim()))
				{
					return;
				}
				// The first entry is trimmed so the notes don't start with its padding; later
				// entries keep it as separator.
				if (DocuText == string.Empty)
				{
					DocuText = strg.Trim();
				}
				else
				{
					DocuText = DocuText + strg;
				}
			}
			else
			{
				// Tries the untrimmed text first so its separator is removed too, then the trimmed
				// form, e.g. for a first entry.
				if (DocuText.Contains(strg))
				{
					// Replace removes every occurrence, including matches that are part of other
					// wording in the notes.
					DocuText = DocuText.Replace(strg, string.Empty);
				}
				else if (DocuText.Contains(strg.Trim()))
				{
					DocuText = DocuText.Replace(strg.Trim(),string.Empty);
				}
			}
		}

		/// <summary>
		/// Both buttons raise this after setting Result.
		/// </summary>
		public event EventHandler CloseWindow;


		private void _buttonNo_Click(object sender, EventArgs e)
		{
			Result = DialogResult.Cancel;
			// Throws if no handler is attached to CloseWindow.
			CloseWindow(this, new EventArgs());
		}

		private void _buttonOk_Click(object sender, EventArgs e)
		{

			Result = DialogResult.OK;
			CloseWindow(this, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The notes label at y 221 and box at y 237 sit below the checkbox rows, whose lowest top
		/// is y 170 with 25-pixel height.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FMSDocuControl));
			this._topPanel = new Panel();
			this._textBoxNotes = new OskTextBox();
			this._labelHeadline = new Label();
			this._labelNotes = new Label();
			this._content = new Panel();
			this.bottomPanel1 = new BottomPanel();
			this._buttonNo = new EvmeVioToolbarButton();
			this._buttonOk = new EvmeVioToolbarButton();
			this._content.SuspendLayout();
			this.bottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _topPanel
			// 
			this._topPanel.Dock = DockStyle.Top;
			this._topPanel.Location = new Point(0, 0);
			this._topPanel.Name = "_topPanel";
			this._topPanel.Size = new Size(398, 10);
			this._topPanel.TabIndex = 33;
			// 
			// _textBoxNotes
			// 
			this._textBoxNotes.AcceptsReturn = true;
			this._textBoxNotes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._textBoxNotes.Location = new Point(6, 237);
			this._textBoxNotes.MaxLength = 512;
			this._textBoxNotes.Multiline = true;
			this._textBoxNotes.Name = "_textBoxNotes";
			this._textBoxNotes.Size = new Size(386, 83);
			this._textBoxNotes.TabIndex = 27;
			// 
			// _labelHeadline
			// 
			this._labelHeadline.AutoSize = true;
			this._labelHeadline.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._labelHeadline.Location = new Point(3, 13);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Size = new Size(109, 18);
			this._labelHeadline.TabIndex = 29;
			this._labelHeadline.Text = "Dokumentation";
			// 
			// _labelNotes
			// 
			this._labelNotes.AutoSize = true;
			this._labelNotes.Location = new Point(6, 221);
			this._labelNotes.Name = "_labelNotes";
			this._labelNotes.Size = new Size(43, 13);
			this._labelNotes.TabIndex = 28;
			this._labelNotes.Text = "Notizen";
			// 
			// _content
			// 
			this._content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._content.Controls.Add(this.bottomPanel1);
			this._content.Controls.Add(this._labelNotes);
			this._content.Controls.Add(this._labelHeadline);
			this._content.Controls.Add(this._textBoxNotes);
			this._content.Location = new Point(0, 0);
			this._content.Name = "_content";
			this._content.Size = new Size(398, 380);
			this._content.TabIndex = 32;
			// 
			// bottomPanel1
			// 
			this.bottomPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.bottomPanel1.Controls.Add(this._buttonNo);
			this.bottomPanel1.Controls.Add(this._buttonOk);
			this.bottomPanel1.Location = new Point(6, 327);
			this.bottomPanel1.Name = "bottomPanel1";
			this.bottomPanel1.Size = new Size(386, 50);
			this.bottomPanel1.TabIndex = 39;
			// 
			// _buttonNo
			// 
			this._buttonNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._buttonNo.AutoScaleDimensions = new SizeF(96F, 96F);
			this._buttonNo.ButtonStyle = EvmeVioButtonStyle.Secondary;
			this._buttonNo.CenterText = false;
			this._buttonNo.GlobalShortCut = Keys.None;
			this._buttonNo.Image = ((Image)(resources.GetObject("_buttonNo.Image")));
			this._buttonNo.ImageId = "icon_cancel";
			this._buttonNo.IsSelected = false;
			this._buttonNo.Location = new Point(147, 10);
			this._buttonNo.Name = "_buttonNo";
			this._buttonNo.ProcessGlobalKeyEvents = true;
			this._buttonNo.Size = new Size(120, 30);
			this._buttonNo.SuppressHotkeyDisplay = false;
			this._buttonNo.TabIndex = 33;
			this._buttonNo.Text = "Abbrechen";
			this._buttonNo.UseVisualStyleBackColor = true;
			this._buttonNo.Click += new EventHandler(this._buttonNo_Click);
			// 
			// _buttonOk
			// 
			this._buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._buttonOk.AutoScaleDimensions = new SizeF(96F, 96F);
			this._buttonOk.ButtonStyle = EvmeVioButtonStyle.Primary;
			this._buttonOk.CenterText = false;
			this._buttonOk.GlobalShortCut = Keys.None;
			this._buttonOk.Image = ((Image)(resources.GetObject("_buttonOk.Image")));
			this._buttonOk.ImageId = "icon_okay";
			this._buttonOk.IsSelected = false;
			this._buttonOk.Location = new Point(273, 10);
			this._buttonOk.Name = "_buttonOk";
			this._buttonOk.ProcessGlobalKeyEvents = true;
			this._buttonOk.Size = new Size(100, 30);
			this._buttonOk.SuppressHotkeyDisplay = false;
			this._buttonOk.TabIndex = 0;
			this._buttonOk.Text = "Ok";
			this._buttonOk.UseVisualStyleBackColor = true;
			this._buttonOk.Click += new EventHandler(this._buttonOk_Click);
			// 
			// FMSDocuControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this._topPanel);
			this.Controls.Add(this._content);
			this.Name = "FMSDocuControl";
			this.Size = new Size(398, 380);
			this._content.ResumeLayout(false);
			this._content.PerformLayout();
			this.bottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
