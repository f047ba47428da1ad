using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	/// <summary>
	/// Dialog für den Kopiervorgang im Kalender. Zeigt den aktuellen Fortschritt des Kopierens.
	/// </summary>
	public class CopyProgressDialog : UserControl
	{
		#region Control Variables

		/// <summary>
		/// Variable enthält den Container für alle Controls
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Label _labelCopyText;
		private ProgressBar _progressBar;
		private Label _labelTeamMember;
		/// <summary>
		/// {0} is the current step and {1} the total, for example "Kalender 2 von 5".
		/// </summary>
		public const string CopyMessage = "Kalender {0} von {1}";

		#endregion

		#region Methods

		/// <summary>
		/// Constructor
		/// </summary>
		public CopyProgressDialog()
		{
			// Initialize components
			InitializeComponent();
			// Cleared so the designer placeholder is not shown before the first progress update.
			_labelTeamMember.Text = string.Empty;
		}

		/// <summary>
		/// Aktualisiert die Anzeige der Controls um den aktuellen Fortschritt beim Kopieren.
		/// </summary>
		public void ProgressChanged(string type, int current, int maximum)
		{
			// Have the owner control the Invoke
			if (InvokeRequired)
			{
				// Marshals the call to the UI thread and returns so the controls are updated only
				// there; Invoke blocks the worker until the update has run.
				Invoke((MethodInvoker) delegate { ProgressChanged(type, current, maximum); });
				return;
			}

			// Update the Controls
			_progressBar.Maximum = maximum;
			// Check if current is not greater the maximum
			_progressBar.Value = current <= maximum ? current : maximum;
			// ProgressBar.Value throws when it is outside Minimum to Maximum, so current is capped
			// at maximum; for example current 6 with maximum 5 shows 5, while the text still reads
			// "Kalender 6 von 5".
			_labelTeamMember.Text = @"Kopiere " + type;
			_labelCopyText.Text = string.Format(CopyMessage, current, maximum);
		}

		/// <summary>
		/// Schließt den Parent Dialog
		/// </summary>
		public void Close()
		{
			if (ParentForm != null) { ParentForm.Close(); }
		}

		#endregion

		#region DefaultMethods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) { components.Dispose(); }
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._labelCopyText = new System.Windows.Forms.Label();
			this._progressBar = new System.Windows.Forms.ProgressBar();
			this._labelTeamMember = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _labelCopyText
			// 
			this._labelCopyText.AutoSize = true;
			this._labelCopyText.Location = new System.Drawing.Point(10, 60);
			this._labelCopyText.Name = "_labelCopyText";
			this._labelCopyText.Size = new System.Drawing.Size(133, 13);
			this._labelCopyText.TabIndex = 0;
			this._labelCopyText.Text = "Kopieren wird vorbereitet.";
			// 
			// _progressBar
			// 
			this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._progressBar.Location = new System.Drawing.Point(10, 30);
			this._progressBar.Name = "_progressBar";
			this._progressBar.Size = new System.Drawing.Size(440, 30);
			this._progressBar.TabIndex = 1;
			// 
			// _labelTeamMember
			// 
			this._labelTeamMember.AutoSize = true;
			this._labelTeamMember.Location = new System.Drawing.Point(10, 10);
			this._labelTeamMember.Name = "_labelTeamMember";
			this._labelTeamMember.Size = new System.Drawing.Size(74, 13);
			this._labelTeamMember.TabIndex = 2;
			this._labelTeamMember.Text = "Team Member";
			// 
			// CopyProgressDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._labelTeamMember);
			this.Controls.Add(this._progressBar);
			this.Controls.Add(this._labelCopyText);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "CopyProgressDialog";
			this.Size = new System.Drawing.Size(460, 100);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
