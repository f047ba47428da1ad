namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CopyDialog
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._checkBoxCopyAppointments = new System.Windows.Forms.CheckBox();
            this._labelForNextWeeks = new System.Windows.Forms.Label();
            this._checkBoxParticipants = new System.Windows.Forms.CheckBox();
            this._panelCopyWeek = new System.Windows.Forms.Panel();
            this._labelWeeks = new System.Windows.Forms.Label();
            this._labelWeek = new System.Windows.Forms.Label();
            this._textBoxWeekInterruption = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textBoxWeekCopies = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._panelCopyDays = new System.Windows.Forms.Panel();
            this._labelWeekdayWeeks = new System.Windows.Forms.Label();
            this._labelDays = new System.Windows.Forms.Label();
            this._textBoxWeekDayInterruption = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textBoxDailyInterruption = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelCopyWeekdays = new System.Windows.Forms.Label();
            this._textBoxWeekDayCopies = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._radioButtonCopyWeekdays = new System.Windows.Forms.RadioButton();
            this._labelCopyDays = new System.Windows.Forms.Label();
            this._textBoxDayCopies = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._radioButtonCopyDays = new System.Windows.Forms.RadioButton();
            this._panelHeader = new System.Windows.Forms.Panel();
            this._buttoCopy = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._checkBoxCopyResources = new System.Windows.Forms.CheckBox();
            this._panelCopyWeek.SuspendLayout();
            this._panelCopyDays.SuspendLayout();
            this.SuspendLayout();
            // 
            // _checkBoxCopyAppointments
            // 
            this._checkBoxCopyAppointments.Checked = true;
            this._checkBoxCopyAppointments.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxCopyAppointments.Location = new System.Drawing.Point(10, 20);
            this._checkBoxCopyAppointments.Name = "_checkBoxCopyAppointments";
            this._checkBoxCopyAppointments.Size = new System.Drawing.Size(160, 20);
            this._checkBoxCopyAppointments.TabIndex = 0x9;
            this._checkBoxCopyAppointments.Text = "Termine kopieren";
            this._checkBoxCopyAppointments.UseVisualStyleBackColor = true;
            this._checkBoxCopyAppointments.CheckedChanged += new System.EventHandler(this.CheckBoxCopyAppointmentsCheckedChanged);
            // 
            // _labelForNextWeeks
            // 
            this._labelForNextWeeks.Location = new System.Drawing.Point(120, 10);
            this._labelForNextWeeks.Name = "_labelForNextWeeks";
            this._labelForNextWeeks.Size = new System.Drawing.Size(110, 20);
            this._labelForNextWeeks.TabIndex = 0x6;
            this._labelForNextWeeks.Text = "mal kopieren in jede";
            this._labelForNextWeeks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _checkBoxParticipants
            // 
            this._checkBoxParticipants.Checked = true;
            this._checkBoxParticipants.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxParticipants.Location = new System.Drawing.Point(30, 40);
            this._checkBoxParticipants.Name = "_checkBoxParticipants";
            this._checkBoxParticipants.Size = new System.Drawing.Size(160, 20);
            this._checkBoxParticipants.TabIndex = 0xb;
            this._checkBoxParticipants.Text = "Teilnehmer kopieren";
            this._checkBoxParticipants.UseVisualStyleBackColor = true;
            // 
            // _panelCopyWeek
            // 
            this._panelCopyWeek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelCopyWeek.Controls.Add(this._labelWeeks);
            this._panelCopyWeek.Controls.Add(this._labelWeek);
            this._panelCopyWeek.Controls.Add(this._textBoxWeekInterruption);
            this._panelCopyWeek.Controls.Add(this._labelForNextWeeks);
            this._panelCopyWeek.Controls.Add(this._textBoxWeekCopies);
            this._panelCopyWeek.Location = new System.Drawing.Point(0, 90);
            this._panelCopyWeek.Name = "_panelCopyWeek";
            this._panelCopyWeek.Size = new System.Drawing.Size(420, 40);
            this._panelCopyWeek.TabIndex = 0xc;
            // 
            // _labelWeeks
            // 
            this._labelWeeks.Location = new System.Drawing.Point(275, 10);
            this._labelWeeks.Name = "_labelWeeks";
            this._labelWeeks.Size = new System.Drawing.Size(145, 20);
            this._labelWeeks.TabIndex = 0xb;
            this._labelWeeks.Text = "Woche";
            this._labelWeeks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelWeek
            // 
            this._labelWeek.Location = new System.Drawing.Point(10, 10);
            this._labelWeek.Name = "_labelWeek";
            this._labelWeek.Size = new System.Drawing.Size(60, 20);
            this._labelWeek.TabIndex = 0xa;
            this._labelWeek.Text = "Die Woche";
            this._labelWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxWeekInterruption
            // 
            this._textBoxWeekInterruption.Location = new System.Drawing.Point(230, 10);
            this._textBoxWeekInterruption.Name = "_textBoxWeekInterruption";
            this._textBoxWeekInterruption.Size = new System.Drawing.Size(40, 21);
            this._textBoxWeekInterruption.TabIndex = 0x9;
            this._textBoxWeekInterruption.Text = "1";
            // 
            // _textBoxWeekCopies
            // 
            this._textBoxWeekCopies.Location = new System.Drawing.Point(75, 10);
            this._textBoxWeekCopies.Name = "_textBoxWeekCopies";
            this._textBoxWeekCopies.Size = new System.Drawing.Size(40, 21);
            this._textBoxWeekCopies.TabIndex = 0x8;
            this._textBoxWeekCopies.Text = "1";
            // 
            // _panelCopyDays
            // 
            this._panelCopyDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelCopyDays.Controls.Add(this._labelWeekdayWeeks);
            this._panelCopyDays.Controls.Add(this._labelDays);
            this._panelCopyDays.Controls.Add(this._textBoxWeekDayInterruption);
            this._panelCopyDays.Controls.Add(this._textBoxDailyInterruption);
            this._panelCopyDays.Controls.Add(this._labelCopyWeekdays);
            this._panelCopyDays.Controls.Add(this._textBoxWeekDayCopies);
            this._panelCopyDays.Controls.Add(this._radioButtonCopyWeekdays);
            this._panelCopyDays.Controls.Add(this._labelCopyDays);
            this._panelCopyDays.Controls.Add(this._textBoxDayCopies);
            this._panelCopyDays.Controls.Add(this._radioButtonCopyDays);
            this._panelCopyDays.Location = new System.Drawing.Point(0, 130);
            this._panelCopyDays.Name = "_panelCopyDays";
            this._panelCopyDays.Size = new System.Drawing.Size(420, 70);
            this._panelCopyDays.TabIndex = 0xd;
            // 
            // _labelWeekdayWeeks
            // 
            this._labelWeekdayWeeks.Location = new System.Drawing.Point(325, 40);
            this._labelWeekdayWeeks.Name = "_labelWeekdayWeeks";
            this._labelWeekdayWeeks.Size = new System.Drawing.Size(90, 20);
            this._labelWeekdayWeeks.TabIndex = 0x9;
            this._labelWeekdayWeeks.Text = "Woche";
            this._labelWeekdayWeeks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelDays
            // 
            this._labelDays.Location = new System.Drawing.Point(325, 10);
            this._labelDays.Name = "_labelDays";
            this._labelDays.Size = new System.Drawing.Size(90, 20);
            this._labelDays.TabIndex = 0x8;
            this._labelDays.Text = "Tag";
            this._labelDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxWeekDayInterruption
            // 
            this._textBoxWeekDayInterruption.Location = new System.Drawing.Point(280, 40);
            this._textBoxWeekDayInterruption.Name = "_textBoxWeekDayInterruption";
            this._textBoxWeekDayInterruption.Size = new System.Drawing.Size(40, 21);
            this._textBoxWeekDayInterruption.TabIndex = 0x7;
            this._textBoxWeekDayInterruption.Text = "1";
            // 
            // _textBoxDailyInterruption
            // 
            this._textBoxDailyInterruption.Location = new System.Drawing.Point(280, 10);
            this._textBoxDailyInterruption.Name = "_textBoxDailyInterruption";
            this._textBoxDailyInterruption.Size = new System.Drawing.Size(40, 21);
            this._textBoxDailyInterruption.TabIndex = 0x6;
            this._textBoxDailyInterruption.Text = "1";
            // 
            // _labelCopyWeekdays
            // 
            this._labelCopyWeekdays.Location = new System.Drawing.Point(165, 40);
            this._labelCopyWeekdays.Name = "_labelCopyWeekdays";
            this._labelCopyWeekdays.Size = new System.Drawing.Size(115, 20);
            this._labelCopyWeekdays.TabIndex = 0x5;
            this._labelCopyWeekdays.Text = "mal kopieren in jede";
            this._labelCopyWeekdays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxWeekDayCopies
            // 
            this._textBoxWeekDayCopies.Location = new System.Drawing.Point(120, 40);
            this._textBoxWeekDayCopies.Name = "_textBoxWeekDayCopies";
            this._textBoxWeekDayCopies.Size = new System.Drawing.Size(40, 21);
            this._textBoxWeekDayCopies.TabIndex = 0x4;
            this._textBoxWeekDayCopies.Text = "1";
            // 
            // _radioButtonCopyWeekdays
            // 
            this._radioButtonCopyWeekdays.Location = new System.Drawing.Point(10, 40);
            this._radioButtonCopyWeekdays.Name = "_radioButtonCopyWeekdays";
            this._radioButtonCopyWeekdays.Size = new System.Drawing.Size(110, 20);
            this._radioButtonCopyWeekdays.TabIndex = 0x3;
            this._radioButtonCopyWeekdays.Text = "Den Wochentag";
            this._radioButtonCopyWeekdays.UseVisualStyleBackColor = true;
            // 
            // _labelCopyDays
            // 
            this._labelCopyDays.Location = new System.Drawing.Point(165, 10);
            this._labelCopyDays.Name = "_labelCopyDays";
            this._labelCopyDays.Size = new System.Drawing.Size(115, 20);
            this._labelCopyDays.TabIndex = 0x2;
            this._labelCopyDays.Text = "mal kopieren in jeden";
            this._labelCopyDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxDayCopies
            // 
            this._textBoxDayCopies.Location = new System.Drawing.Point(120, 10);
            this._textBoxDayCopies.Name = "_textBoxDayCopies";
            this._textBoxDayCopies.Size = new System.Drawing.Size(40, 21);
            this._textBoxDayCopies.TabIndex = 0x1;
            this._textBoxDayCopies.Text = "1";
            // 
            // _radioButtonCopyDays
            // 
            this._radioButtonCopyDays.Checked = true;
            this._radioButtonCopyDays.Location = new System.Drawing.Point(10, 10);
            this._radioButtonCopyDays.Name = "_radioButtonCopyDays";
            this._radioButtonCopyDays.Size = new System.Drawing.Size(90, 20);
            this._radioButtonCopyDays.TabIndex = 0x0;
            this._radioButtonCopyDays.TabStop = true;
            this._radioButtonCopyDays.Text = "Den Tag";
            this._radioButtonCopyDays.UseVisualStyleBackColor = true;
            // 
            // _panelHeader
            // 
            this._panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelHeader.Location = new System.Drawing.Point(0, 0);
            this._panelHeader.Name = "_panelHeader";
            this._panelHeader.Size = new System.Drawing.Size(420, 10);
            this._panelHeader.TabIndex = 0x63;
            // 
            // _buttoCopy
            // 
            this._buttoCopy.Action = null;
            this._buttoCopy.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttoCopy.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttoCopy.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttoCopy.InvertBackground = false;
            this._buttoCopy.Location = new System.Drawing.Point(10, 200);
            this._buttoCopy.MouseOverImage = null;
            this._buttoCopy.Name = "_buttoCopy";
            this._buttoCopy.RenderBorder = true;
            this._buttoCopy.Rounded = true;
            this._buttoCopy.Size = new System.Drawing.Size(400, 50);
            this._buttoCopy.TabIndex = 0x62;
            this._buttoCopy.Text = "kopieren";
            this._buttoCopy.UseVisualStyleBackColor = true;
            this._buttoCopy.Click += new System.EventHandler(this.ButtoCopyClick);
            // 
            // _checkBoxCopyResources
            // 
            this._checkBoxCopyResources.Checked = true;
            this._checkBoxCopyResources.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxCopyResources.Location = new System.Drawing.Point(30, 60);
            this._checkBoxCopyResources.Name = "_checkBoxCopyResources";
            this._checkBoxCopyResources.Size = new System.Drawing.Size(160, 20);
            this._checkBoxCopyResources.TabIndex = 0x64;
            this._checkBoxCopyResources.Text = "Ressourcen  kopieren";
            this._checkBoxCopyResources.UseVisualStyleBackColor = true;
            // 
            // CopyDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._checkBoxCopyResources);
            this.Controls.Add(this._panelHeader);
            this.Controls.Add(this._buttoCopy);
            this.Controls.Add(this._panelCopyDays);
            this.Controls.Add(this._panelCopyWeek);
            this.Controls.Add(this._checkBoxParticipants);
            this.Controls.Add(this._checkBoxCopyAppointments);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CopyDialog";
            this.Size = new System.Drawing.Size(420, 260);
            this.Load += new System.EventHandler(this.CopyDialogLoad);
            this._panelCopyWeek.ResumeLayout(false);
            this._panelCopyWeek.PerformLayout();
            this._panelCopyDays.ResumeLayout(false);
            this._panelCopyDays.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox _checkBoxCopyAppointments;
        private TouchControls.OskTextBox _textBoxWeekCopies;
        private System.Windows.Forms.Label _labelForNextWeeks;
        private System.Windows.Forms.CheckBox _checkBoxParticipants;
        private System.Windows.Forms.Panel _panelCopyWeek;
        private System.Windows.Forms.Panel _panelCopyDays;
        private System.Windows.Forms.Label _labelCopyWeekdays;
        private TouchControls.OskTextBox _textBoxWeekDayCopies;
        private System.Windows.Forms.RadioButton _radioButtonCopyWeekdays;
        private System.Windows.Forms.Label _labelCopyDays;
        private TouchControls.OskTextBox _textBoxDayCopies;
        private System.Windows.Forms.RadioButton _radioButtonCopyDays;
        private Common.ToolBar.ToolBarButton _buttoCopy;
        private System.Windows.Forms.Panel _panelHeader;
        private System.Windows.Forms.CheckBox _checkBoxCopyResources;
        private System.Windows.Forms.Label _labelWeek;
        private TouchControls.OskTextBox _textBoxWeekInterruption;
        private System.Windows.Forms.Label _labelWeeks;
        private TouchControls.OskTextBox _textBoxWeekDayInterruption;
        private TouchControls.OskTextBox _textBoxDailyInterruption;
        private System.Windows.Forms.Label _labelWeekdayWeeks;
        private System.Windows.Forms.Label _labelDays;
    }
}
