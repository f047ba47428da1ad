/*
 * Shows the question for a repeating appointment: a white header holds a title and a notice label
 * above up to three radio buttons drawn as push buttons, each 50 pixels below the last. The
 * constructor builds the controls and then swaps in localized texts. The caller sets Title and may
 * show the third option. After the user clicks, the caller reads SelectedValue, which one shared
 * CheckedChanged handler keeps in step with the checked button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	/// <summary>
	/// Implements a custom dialog showing all possible iteration-update-options: 
	/// update only one event, the event-template or only updating current and following events.
	/// </summary>
	
	public class AppointmentIterationQuestion : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Panel _panelTitle;
		private Label _labelNotice;
		private Label _labelTitle;
		private RadioButton _radioButtonSingleEdit;
		private RadioButton _radioButtonEditAll;
		private RadioButton _radioButtonFollowingOnly;

		public AppointmentIterationQuestion()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the localized texts replace the designer's German
			// defaults.
			Init();
		}

		private void Init() {
			_labelNotice.Text = EvmeVio.Localization.Application.Calendar_IsIterationTemplate;
			_radioButtonSingleEdit.Text = EvmeVio.Localization.Application.Calendar_EditSingleIteration;
			_radioButtonEditAll.Text = EvmeVio.Localization.Application.Calendar_EditIterationTemplate;
			_radioButtonFollowingOnly.Text = EvmeVio.Localization.Application.Calendar_EditFollowingIterations;
		}

		/// <summary>Returns the selection of the component.</summary>
		public IterationSelection SelectedValue { get; private set; }

		#region public properties

		/// <summary>
		/// Init leaves this label at its designer placeholder text, so a caller sets it to give the
		/// panel a real heading.
		/// </summary>
		public string Title { 
			get { return _labelTitle.Text;}
			set { _labelTitle.Text = value;}
		}
		
		/// <summary>
		/// Assigning this after construction replaces the localized notice that Init wrote.
		/// </summary>
		public string Notice { 
			get { return _labelNotice.Text;} 
			set { _labelNotice.Text = value;} 
		}
		
		public string SingleButtonText { 
			get { return _radioButtonSingleEdit.Text;} 
			set { _radioButtonSingleEdit.Text = value;} 
		}
		
		public string AllButtonText { 
			get { return _radioButtonEditAll.Text;} 
			set { _radioButtonEditAll.Text = value;} 
		}
		
		/// <summary>
		/// The following-only option starts hidden; callers must set this to true to offer it.
		/// </summary>
		public bool ShowFollowingOnlyButton { 
			// In Windows Forms the Visible getter is false whenever this button or any parent is
			// hidden. So it can read false before the dialog is shown, even after being set to
			// true.
			get { return _radioButtonFollowingOnly.Visible;} 
			set { _radioButtonFollowingOnly.Visible = value;} 
		}
		
		#endregion


		/// <summary>
		/// SelectedValue starts at the enum default and changes only here, so a dialog closed
		/// without any click reports that default rather than a chosen option.
		/// </summary>
		private void RadioButtonCheckedChanged(object sender, EventArgs e)
		{
			// Each check is separate rather than else-if; since the buttons share one container
			// only one is checked, and the handler also fires for the button being unchecked.
			if(_radioButtonEditAll.Checked)
				SelectedValue = IterationSelection.All;
			
			if(_radioButtonSingleEdit.Checked)
				SelectedValue = IterationSelection.Single;
			
			// _radioButtonFollowingOnly is wired to this handler as well, so selecting it
			// updates SelectedValue.
			if(_radioButtonFollowingOnly.Checked)
				SelectedValue = IterationSelection.Following;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls and the window handle, and it runs whether
			// or not disposing is true.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Diese Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this._panelTitle = new System.Windows.Forms.Panel();
			this._labelNotice = new System.Windows.Forms.Label();
			this._labelTitle = new System.Windows.Forms.Label();
			this._radioButtonSingleEdit = new System.Windows.Forms.RadioButton();
			this._radioButtonEditAll = new System.Windows.Forms.RadioButton();
			this._radioButtonFollowingOnly = new System.Windows.Forms.RadioButton();
			this._panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelTitle
			// 
			this._panelTitle.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this._panelTitle.BackColor = System.Drawing.Color.White;
			this._panelTitle.Controls.Add(this._labelNotice);
			this._panelTitle.Controls.Add(this._labelTitle);
			this._panelTitle.Location = new System.Drawing.Point(0, 0);
			this._panelTitle.Name = "_panelTitle";
			this._panelTitle.Size = new System.Drawing.Size(320, 60);
			this._panelTitle.TabIndex = 0;
			// 
			// _labelNotice
			// 
			this._labelNotice.AutoSize = true;
			this._labelNotice.Location = new System.Drawing.Point(10, 40);
			this._labelNotice.Name = "_labelNotice";
			this._labelNotice.Size = new System.Drawing.Size(168, 13);
			this._labelNotice.TabIndex = 1;
			this._labelNotice.Text = "ist ein sich wiederholender Termin";
			// 
			// _labelTitle
			// 
			this._labelTitle.AutoSize = true;
			this._labelTitle.Font = new System.Drawing.Font("Tahoma", 14.25F);
			this._labelTitle.Location = new System.Drawing.Point(10, 10);
			this._labelTitle.Name = "_labelTitle";
			this._labelTitle.Size = new System.Drawing.Size(59, 23);
			this._labelTitle.TabIndex = 0;
			this._labelTitle.Text = "[Title]";
			// 
			// _radioButtonSingleEdit
			// 
			this._radioButtonSingleEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._radioButtonSingleEdit.Appearance = System.Windows.Forms.Appearance.Button;
			this._radioButtonSingleEdit.Location = new System.Drawing.Point(61, 80);
			this._radioButtonSingleEdit.Name = "_radioButtonSingleEdit";
			this._radioButtonSingleEdit.Size = new System.Drawing.Size(200, 40);
			this._radioButtonSingleEdit.TabIndex = 3;
			this._radioButtonSingleEdit.TabStop = true;
			this._radioButtonSingleEdit.Text = "Nur dieses Ereignis bearbeiten";
			this._radioButtonSingleEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._radioButtonSingleEdit.UseVisualStyleBackColor = true;
			this._radioButtonSingleEdit.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// _radioButtonEditAll
			// 
			this._radioButtonEditAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._radioButtonEditAll.Appearance = System.Windows.Forms.Appearance.Button;
			this._radioButtonEditAll.Location = new System.Drawing.Point(61, 130);
			this._radioButtonEditAll.Name = "_radioButtonEditAll";
			this._radioButtonEditAll.Size = new System.Drawing.Size(200, 40);
			this._radioButtonEditAll.TabIndex = 4;
			this._radioButtonEditAll.TabStop = true;
			this._radioButtonEditAll.Text = "Alle Ereignisse bearbeiten";
			this._radioButtonEditAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._radioButtonEditAll.UseVisualStyleBackColor = true;
			this._radioButtonEditAll.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// _radioButtonFollowingOnly
			// 
			this._radioButtonFollowingOnly.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._radioButtonFollowingOnly.Appearance = System.Windows.Forms.Appearance.Button;
			this._radioButtonFollowingOnly.Location = new System.Drawing.Point(61, 180);
			this._radioButtonFollowingOnly.Name = "_radioButtonFollowingOnly";
			this._radioButtonFollowingOnly.Size = new System.Drawing.Size(200, 40);
			this._radioButtonFollowingOnly.TabIndex = 5;
			this._radioButtonFollowingOnly.TabStop = true;
			this._radioButtonFollowingOnly.Text = "Nur folgende";
			this._radioButtonFollowingOnly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._radioButtonFollowingOnly.UseVisualStyleBackColor = true;
			this._radioButtonFollowingOnly.Visible = false;
			this._radioButtonFollowingOnly.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// AppointmentIterationQuestion
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._radioButtonFollowingOnly);
			this.Controls.Add(this._radioButtonEditAll);
			this.Controls.Add(this._radioButtonSingleEdit);
			this.Controls.Add(this._panelTitle);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "AppointmentIterationQuestion";
			this.Size = new System.Drawing.Size(320, 230);
			this._panelTitle.ResumeLayout(false);
			this._panelTitle.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
