/*
 * Asks the user how to resolve a copy conflict with an existing appointment or work shift. The
 * constructor takes the conflicting object and, depending on its runtime type, fills the labels
 * and button texts through InitializeAppointment or InitializeWorkShift. For any other type, the
 * German designer texts stay in place. Each of the three buttons stores its choice in
 * DuplicateHandling and closes the hosting form. The caller then reads DuplicateHandling and
 * SaveHandling.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;


namespace EvmeVio.GUI.Controls.CalendarControls
{
	/// <summary>
	/// Der Dialog ermöglicht die Entscheidung was bei Konflikten beim kopieren passieren soll.
	/// </summary>
	public class CopyFoundDuplicateDialog : UserControl, IDialogContainer
	{
		#region Control Variables

		/// <summary>
		/// Variable enthält den Container für alle Controls
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The three buttons each record one DuplicateHandling choice and close the parent form;
		/// the Initialize methods replace their designer texts.
		/// </summary>
		private Button _buttonDoNotCopy;
		private Button _buttonCopy;
		private Button _buttonStop;
		/// <summary>
		/// Exposed only through SaveHandling; no code here changes its checked state, so the user
		/// alone decides whether the choice applies to later conflicts.
		/// </summary>
		private CheckBox _checkBoxSaveHandling;
		/// <summary>
		/// Holds the formatted conflict message; its designer text, with unfilled placeholders, is
		/// shown only when the duplicate is neither an Appointment nor a WorkShift.
		/// </summary>
		private Label _labelDuplicate;
		private Label _labelDoNotCopy;
		private Label _labelCopy;
		private Label _labelStop;

		#endregion

		#region Methods

		/// <summary>
		/// Contructor
		/// </summary>
		public CopyFoundDuplicateDialog(object duplicate)
		{
			// Initialize
			InitializeComponent();

			// Was the duplicate an appointment or a workshift
			if (duplicate is Appointment)
			{
				// Initialize the dialog with the appointment
				var appointment = duplicate as Appointment;
				// The preceding is check guarantees the as cast yields a non-null Appointment
				// here.
				InitializeAppointment(appointment);
			}
			else if (duplicate is WorkShift)
			{
				// Initialize the dialog with the workshift
				var workShift = duplicate as WorkShift;
				// The is check guarantees a non-null WorkShift here.
				InitializeWorkShift(workShift);
			}
		}

		/// <summary>
		/// Initialisiert den Dialog mit den Werten des gefundenen Appointments
		/// </summary>
		/// <param name="appointment"></param>
		private void InitializeAppointment(Appointment appointment)
		{
			// Get the team member with has the appointment
			var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).FirstOrDefault(m => m.TeamMemberId == appointment.TeamMemberId);
			// An empty name keeps the message readable when no team member matches the id; all
			// five format arguments are still supplied.
			string teamMemberName = teamMember != null ? teamMember.DisplayName : string.Empty;
			
			// Initiate labels
			_labelDuplicate.Text = string.Format(Localization.Application.Calendar_CopyAppointmentConflict, appointment.Title, teamMemberName, appointment.ActualBegin.ToShortDateString(), appointment.ActualBegin.ToShortTimeString(), appointment.ActualEnd.ToShortTimeString());
			// The button and label texts differ from the work shift variant only in the
			// appointment-specific resources.
			_buttonDoNotCopy.Text = Localization.Application.Calendar_Duplicate_DoNotCopy;
			_labelDoNotCopy.Text = Localization.Application.Calendar_Duplicate_DoNotCopyAppointmentText;
			_buttonCopy.Text = Localization.Application.Calendar_Duplicate_CopyAppointment;
			_labelCopy.Text = Localization.Application.Calendar_Duplicate_CopyAppointmentText;
			_buttonStop.Text = Localization.Application.Calendar_Duplicate_Stop;
			_labelStop.Text = Localization.Application.Calendar_Duplicate_StopAppointmentText;
		}

		/// <summary>
		/// Initialisiert den Dialog mit den Werten des gefundenen WorkShifts
		/// </summary>
		/// <param name="workShift"></param>
		private void InitializeWorkShift(WorkShift workShift)
		{
			// Get the team member who has the workshift
			var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).FirstOrDefault(m => m.TeamMemberId == workShift.UserId);
			// Work shifts match on UserId, while appointments match on TeamMemberId.
			string teamMemberName = teamMember != null ? teamMember.DisplayName : string.Empty;

			// Arguments are category title, member name, begin date, begin time and end time, so
			// Category must not be null.
			_labelDuplicate.Text = string.Format(Localization.Application.Calendar_CopyShiftConflict, workShift.Category.Title, teamMemberName, workShift.Begin.ToShortDateString(), workShift.Begin.ToShortTimeString(), workShift.End.ToShortTimeString());
			_buttonDoNotCopy.Text = Localization.Application.Calendar_Duplicate_DoNotCopy;
			_labelDoNotCopy.Text = Localization.Application.Calendar_Duplicate_DoNotCopyWorkShiftText;
			_buttonCopy.Text = Localization.Application.Calendar_Duplicate_CopyWorkshift;
			_labelCopy.Text = Localization.Application.Calendar_Duplicate_CopyWorkShiftText;
			_buttonStop.Text = Localization.Application.Calendar_Duplicate_Stop;
			_labelStop.Text = Localization.Application.Calendar_Duplicate_StopWorkShiftText;
		}

		/// <summary>
		/// Property für die Rückgabe des ausgewählten Vorganges
		/// </summary>
		public DuplicateHandling DuplicateHandling { get; private set; }

		/// <summary>
		/// Property für die Rückgabe ob der Hanldung für alle Konflikte gelten soll.
		/// </summary>
		public bool SaveHandling { get { return _checkBoxSaveHandling.Checked; } }

		/// <summary>
		/// Event wenn der Button zum nicht kopieren geklickt wird.
		/// </summary>
		private void ButtonDoNotCopyClick(object sender, EventArgs e)
		{
			// The choice is stored before closing so it is already set when the caller reads it
			// after the form closes.
			DuplicateHandling = DuplicateHandling.DoNotCopy;
			Close();
		}

		/// <summary>
		/// Event wenn der Button zum Kopieren geklickt wird.
		/// </summary>
		private void ButtonCopyClick(object sender, EventArgs e)
		{
			DuplicateHandling = DuplicateHandling.Copy;
			Close();
		}

		/// <summary>
		/// Event wenn der Button zum stoppen des Kopiervorganges geklickt wird.
		/// </summary>
		private void ButtonStopClick(object sender, EventArgs e)
		{
			DuplicateHandling = DuplicateHandling.Stop;
			Close();
		}

		/// <summary>
		/// Schließt das Control ab.
		/// </summary>
		private void Close()
		{
			// Without a parent form nothing closes, but the chosen DuplicateHandling is still
			// stored.
			if (ParentForm != null) { ParentForm.Close(); }
		}

		/// <summary>
		/// Returns a new empty list on every call, so the dialog host gets no buttons from this
		/// control; the decision comes only from its own three buttons.
		/// </summary>
		public System.Collections.Generic.List<ButtonDeclaration> GetButtons()
		{
			return new System.Collections.Generic.List<ButtonDeclaration>();
		}

		/// <summary>
		/// Left empty because the control needs nothing from the wizard to work.
		/// </summary>
		public void Initialize(IWizzardDialog wizzard)
		{
		}
		#endregion

		#region DefaultMethods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the disposing path releases the component container; the base call then
			// disposes the child controls.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._buttonDoNotCopy = new System.Windows.Forms.Button();
			this._buttonCopy = new System.Windows.Forms.Button();
			this._buttonStop = new System.Windows.Forms.Button();
			this._checkBoxSaveHandling = new System.Windows.Forms.CheckBox();
			this._labelDuplicate = new System.Windows.Forms.Label();
			this._labelDoNotCopy = new System.Windows.Forms.Label();
			this._labelCopy = new System.Windows.Forms.Label();
			this._labelStop = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _buttonDoNotCopy
			// 
			this._buttonDoNotCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonDoNotCopy.Location = new System.Drawing.Point(20, 90);
			this._buttonDoNotCopy.Name = "_buttonDoNotCopy";
			this._buttonDoNotCopy.Size = new System.Drawing.Size(250, 30);
			this._buttonDoNotCopy.TabIndex = 0;
			this._buttonDoNotCopy.Text = "nicht Kopieren";
			this._buttonDoNotCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonDoNotCopy.UseVisualStyleBackColor = true;
			this._buttonDoNotCopy.Click += new System.EventHandler(this.ButtonDoNotCopyClick);
			// 
			// _buttonCopy
			// 
			this._buttonCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonCopy.Location = new System.Drawing.Point(20, 180);
			this._buttonCopy.Name = "_buttonCopy";
			this._buttonCopy.Size = new System.Drawing.Size(250, 30);
			this._buttonCopy.TabIndex = 1;
			this._buttonCopy.Text = "Kopieren, aber beide Termine behalten";
			this._buttonCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonCopy.UseVisualStyleBackColor = true;
			this._buttonCopy.Click += new System.EventHandler(this.ButtonCopyClick);
			// 
			// _buttonStop
			// 
			this._buttonStop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonStop.Location = new System.Drawing.Point(20, 270);
			this._buttonStop.Name = "_buttonStop";
			this._buttonStop.Size = new System.Drawing.Size(250, 30);
			this._buttonStop.TabIndex = 2;
			this._buttonStop.Text = "Vorgang stoppen";
			this._buttonStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonStop.UseVisualStyleBackColor = true;
			this._buttonStop.Click += new System.EventHandler(this.ButtonStopClick);
			// 
			// _checkBoxSaveHandling
			// 
			this._checkBoxSaveHandling.AutoSize = true;
			this._checkBoxSaveHandling.Location = new System.Drawing.Point(230, 360);
			this._checkBoxSaveHandling.Name = "_checkBoxSaveHandling";
			this._checkBoxSaveHandling.Size = new System.Drawing.Size(208, 17);
			this._checkBoxSaveHandling.TabIndex = 3;
			this._checkBoxSaveHandling.Text = "Vorgang für alle Konflikte durchführen";
			this._checkBoxSaveHandling.UseVisualStyleBackColor = true;
			// 
			// _labelDuplicate
			// 
			this._labelDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._labelDuplicate.Font = new System.Drawing.Font("Tahoma", 11F);
			this._labelDuplicate.Location = new System.Drawing.Point(20, 10);
			this._labelDuplicate.Name = "_labelDuplicate";
			this._labelDuplicate.Size = new System.Drawing.Size(430, 70);
			this._labelDuplicate.TabIndex = 4;
			this._labelDuplicate.Text = "Der Termin {0} für das Teammitglied {1} kann nicht kopiert werden, am {2} um {3}U" +
				"hr bis {4}Uhr bereits ein Termin vorhanden";
			// 
			// _labelDoNotCopy
			// 
			this._labelDoNotCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._labelDoNotCopy.Location = new System.Drawing.Point(20, 130);
			this._labelDoNotCopy.Name = "_labelDoNotCopy";
			this._labelDoNotCopy.Size = new System.Drawing.Size(430, 30);
			this._labelDoNotCopy.TabIndex = 5;
			this._labelDoNotCopy.Text = "Der Termin wird nicht kopiert, der vorhandene Termin bleibt bestehen.";
			// 
			// _labelCopy
			// 
			this._labelCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._labelCopy.Location = new System.Drawing.Point(20, 220);
			this._labelCopy.Name = "_labelCopy";
			this._labelCopy.Size = new System.Drawing.Size(430, 30);
			this._labelCopy.TabIndex = 6;
			this._labelCopy.Text = "Der Termin wird kopiert, der vorhandene Termin bleibt bestehen. Es wird ein doppe" +
				"lter Termin an dieser Stelle erzeugt.";
			// 
			// _labelStop
			// 
			this._labelStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._labelStop.Location = new System.Drawing.Point(20, 310);
			this._labelStop.Name = "_labelStop";
			this._labelStop.Size = new System.Drawing.Size(420, 30);
			this._labelStop.TabIndex = 7;
			this._labelStop.Text = "Der Kopiervorgang wird ab hier abgebrochen, alle bereits kopierten Termine bleibe" +
				"n bestehen.";
			// 
			// CopyFoundDuplicateDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._labelStop);
			this.Controls.Add(this._labelCopy);
			this.Controls.Add(this._labelDoNotCopy);
			this.Controls.Add(this._labelDuplicate);
			this.Controls.Add(this._checkBoxSaveHandling);
			this.Controls.Add(this._buttonStop);
			this.Controls.Add(this._buttonCopy);
			this.Controls.Add(this._buttonDoNotCopy);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "CopyFoundDuplicateDialog";
			this.Size = new System.Drawing.Size(460, 390);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
