using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Cockpit
{
    partial class MyDayView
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
            this.components = new System.ComponentModel.Container();
            this._dateHeader = new EvmeVio.GUI.Controls.Cockpit.MyDayDateHeader();
            this._autoScrollPanel = new System.Windows.Forms.Panel();
            this._taskToolbar = new EvmeVioProgressToolBar();
            this._buttonAppointment = new EvmeVioToolbarButton();
            this._buttonChat = new EvmeVioToolbarButton();
            this._buttonGreen = new EvmeVioToolbarButton();
            this._buttonYellow = new EvmeVioToolbarButton();
            this._buttonRed = new EvmeVioToolbarButton();
            this._labelHeader = new System.Windows.Forms.Label();
            this._myDayCalendar = new EvmeVio.GUI.Controls.Cockpit.MyDayCalendar();
            this._refreshTimer = new System.Windows.Forms.Timer(this.components);
            this._autoScrollPanel.SuspendLayout();
            this._taskToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dateHeader
            // 
            this._dateHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._dateHeader.Location = new System.Drawing.Point(0, 0);
            this._dateHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._dateHeader.Name = "_dateHeader";
            this._dateHeader.Size = new System.Drawing.Size(460, 60);
            this._dateHeader.TabIndex = 0;
            // 
            // _autoScrollPanel
            // 
            this._autoScrollPanel.AutoScroll = true;
            this._autoScrollPanel.Controls.Add(this._taskToolbar);
            this._autoScrollPanel.Controls.Add(this._myDayCalendar);
            this._autoScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._autoScrollPanel.Location = new System.Drawing.Point(0, 60);
            this._autoScrollPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._autoScrollPanel.Name = "_autoScrollPanel";
            this._autoScrollPanel.Size = new System.Drawing.Size(460, 571);
            this._autoScrollPanel.TabIndex = 1;
            // 
            // _taskToolbar
            // 
            this._taskToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._taskToolbar.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._taskToolbar.Controls.Add(this._buttonAppointment);
            this._taskToolbar.Controls.Add(this._buttonChat);
            this._taskToolbar.Controls.Add(this._buttonGreen);
            this._taskToolbar.Controls.Add(this._buttonYellow);
            this._taskToolbar.Controls.Add(this._buttonRed);
            this._taskToolbar.Controls.Add(this._labelHeader);
            this._taskToolbar.DrawBackground = true;
            this._taskToolbar.DrawBottomLine = false;
            this._taskToolbar.DrawProgress = false;
            this._taskToolbar.Location = new System.Drawing.Point(0, 300);
            this._taskToolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._taskToolbar.Name = "_taskToolbar";
            this._taskToolbar.Percent = 0;
            this._taskToolbar.Size = new System.Drawing.Size(460, 270);
            this._taskToolbar.TabIndex = 1;
            // 
            // _buttonAppointment
            // 
            this._buttonAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonAppointment.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._buttonAppointment.ButtonStyle = EvmeVioButtonStyle.Blue;
            this._buttonAppointment.CenterText = false;
            this._buttonAppointment.Enabled = false;
            this._buttonAppointment.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonAppointment.ImageId = null;
            this._buttonAppointment.IsSelected = false;
            this._buttonAppointment.Location = new System.Drawing.Point(-2, 220);
            this._buttonAppointment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonAppointment.Name = "_buttonAppointment";
            this._buttonAppointment.ProcessGlobalKeyEvents = true;
            this._buttonAppointment.Size = new System.Drawing.Size(464, 40);
            this._buttonAppointment.TabIndex = 1;
            this._buttonAppointment.Text = "Terminanfragen";
            this._buttonAppointment.UseVisualStyleBackColor = true;
            this._buttonAppointment.Click += new System.EventHandler(this._buttonAppointment_Click);
            // 
            // _buttonChat
            // 
            this._buttonChat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonChat.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._buttonChat.ButtonStyle = EvmeVioButtonStyle.Blue;
            this._buttonChat.CenterText = false;
            this._buttonChat.Enabled = false;
            this._buttonChat.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonChat.ImageId = null;
            this._buttonChat.IsSelected = false;
            this._buttonChat.Location = new System.Drawing.Point(-2, 175);
            this._buttonChat.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonChat.Name = "_buttonChat";
            this._buttonChat.ProcessGlobalKeyEvents = true;
            this._buttonChat.Size = new System.Drawing.Size(464, 40);
            this._buttonChat.TabIndex = 1;
            this._buttonChat.Text = "Chat";
            this._buttonChat.UseVisualStyleBackColor = true;
            this._buttonChat.Click += new System.EventHandler(this._buttonChat_Click);
            // 
            // _buttonGreen
            // 
            this._buttonGreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonGreen.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._buttonGreen.ButtonStyle = EvmeVioButtonStyle.Green;
            this._buttonGreen.CenterText = false;
            this._buttonGreen.Enabled = false;
            this._buttonGreen.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonGreen.ImageId = null;
            this._buttonGreen.IsSelected = false;
            this._buttonGreen.Location = new System.Drawing.Point(-2, 130);
            this._buttonGreen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonGreen.Name = "_buttonGreen";
            this._buttonGreen.ProcessGlobalKeyEvents = true;
            this._buttonGreen.Size = new System.Drawing.Size(464, 40);
            this._buttonGreen.TabIndex = 3;
            this._buttonGreen.Text = "Ausstehend";
            this._buttonGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonGreen.UseVisualStyleBackColor = true;
            this._buttonGreen.Click += new System.EventHandler(this.ButtonGreenClick);
            // 
            // _buttonYellow
            // 
            this._buttonYellow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonYellow.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._buttonYellow.ButtonStyle = EvmeVioButtonStyle.Yellow;
            this._buttonYellow.CenterText = false;
            this._buttonYellow.Enabled = false;
            this._buttonYellow.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonYellow.ImageId = null;
            this._buttonYellow.IsSelected = false;
            this._buttonYellow.Location = new System.Drawing.Point(-2, 85);
            this._buttonYellow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonYellow.Name = "_buttonYellow";
            this._buttonYellow.ProcessGlobalKeyEvents = true;
            this._buttonYellow.Size = new System.Drawing.Size(464, 40);
            this._buttonYellow.TabIndex = 2;
            this._buttonYellow.Text = "Heute";
            this._buttonYellow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonYellow.UseVisualStyleBackColor = true;
            this._buttonYellow.Click += new System.EventHandler(this._buttonYellow_Click);
            // 
            // _buttonRed
            // 
            this._buttonRed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonRed.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonRed.ButtonStyle = EvmeVioButtonStyle.Red;
            this._buttonRed.CenterText = false;
            this._buttonRed.Enabled = false;
            this._buttonRed.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonRed.ImageId = null;
            this._buttonRed.IsSelected = false;
            this._buttonRed.Location = new System.Drawing.Point(-2, 40);
            this._buttonRed.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonRed.Name = "_buttonRed";
            this._buttonRed.ProcessGlobalKeyEvents = true;
            this._buttonRed.Size = new System.Drawing.Size(464, 40);
            this._buttonRed.TabIndex = 1;
            this._buttonRed.Text = "Überfällig";
            this._buttonRed.UseVisualStyleBackColor = true;
            this._buttonRed.Click += new System.EventHandler(this._buttonRed_Click);
            // 
            // _labelHeader
            // 
            this._labelHeader.BackColor = System.Drawing.Color.Transparent;
            this._labelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._labelHeader.Location = new System.Drawing.Point(0, 0);
            this._labelHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelHeader.Name = "_labelHeader";
            this._labelHeader.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this._labelHeader.Size = new System.Drawing.Size(240, 30);
            this._labelHeader.TabIndex = 0;
            this._labelHeader.Text = "Offene Aufgaben";
            this._labelHeader.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _myDayCalendar
            // 
            this._myDayCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._myDayCalendar.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._myDayCalendar.Location = new System.Drawing.Point(0, 5);
            this._myDayCalendar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._myDayCalendar.Name = "_myDayCalendar";
            this._myDayCalendar.Size = new System.Drawing.Size(460, 290);
            this._myDayCalendar.TabIndex = 0;
            this._myDayCalendar.AppointmentClicked += new AppointmentClickedEventHandler(this._myDayCalendar_AppointmentClicked);
            // 
            // _refreshTimer
            // 
            this._refreshTimer.Interval = 1000;
            this._refreshTimer.Tick += new System.EventHandler(this.RefreshTimerTick);
            // 
            // MyDayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._autoScrollPanel);
            this.Controls.Add(this._dateHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MyDayView";
            this.Size = new System.Drawing.Size(460, 631);
            this._autoScrollPanel.ResumeLayout(false);
            this._taskToolbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyDayDateHeader _dateHeader;
        private System.Windows.Forms.Panel _autoScrollPanel;
        private MyDayCalendar _myDayCalendar;
        private System.Windows.Forms.Timer _refreshTimer;
        private EvmeVioProgressToolBar _taskToolbar;
        private EvmeVioToolbarButton _buttonGreen;
        private EvmeVioToolbarButton _buttonYellow;
        private EvmeVioToolbarButton _buttonRed;
        private EvmeVioToolbarButton _buttonChat;
        private EvmeVioToolbarButton _buttonAppointment;
        private System.Windows.Forms.Label _labelHeader;
    }
}
