namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CalendarDayPanel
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
            this._labelMonth = new System.Windows.Forms.Label();
            this._monthCalendarSelectDate = new System.Windows.Forms.MonthCalendar();
            this._buttonDayPrevious = new Style.Controls.GlobalKeyEventListenerButton();
            this._buttonDayNext = new Style.Controls.GlobalKeyEventListenerButton();
            this._linkLabelDate = new System.Windows.Forms.LinkLabel();
            this._labelYear = new System.Windows.Forms.Label();
            this._labelCalendarWeek = new System.Windows.Forms.Label();
            this._flowLayoutPanelDate = new System.Windows.Forms.FlowLayoutPanel();
            this._resourcePanel = new EvmeVio.GUI.Controls.CalendarControls.ResourceCompactPanel();
            this._panelCalendars = new EvmeVio.GUI.Controls.MainFrame.NoMouseWheelScrollPanel();
            this._labelNoViewsFound = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._flowLayoutPanelDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMonth
            // 
            this._labelMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelMonth.AutoSize = true;
            this._labelMonth.BackColor = System.Drawing.Color.Transparent;
            this._labelMonth.Font = new System.Drawing.Font("Tahoma", 20F);
            this._labelMonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._labelMonth.Location = new System.Drawing.Point(345, 0);
            this._labelMonth.Name = "_labelMonth";
            this._labelMonth.Size = new System.Drawing.Size(53, 33);
            this._labelMonth.TabIndex = 17;
            this._labelMonth.TabStop = true;
            this._labelMonth.Text = "Juli";
            this._labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // monthCalendarSelectDate
            // 
            this._monthCalendarSelectDate.Location = new System.Drawing.Point(450, 30);
            this._monthCalendarSelectDate.Name = "_monthCalendarSelectDate";
            this._monthCalendarSelectDate.TabIndex = 22;
            this._monthCalendarSelectDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendarSelectDateDateSelected);
            // 
            // buttonDayPrevious
            // 
            this._buttonDayPrevious.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayPrevious.FlatAppearance.BorderSize = 0;
            this._buttonDayPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayPrevious.GlobalShortCut = System.Windows.Forms.Keys.Prior;
            this._buttonDayPrevious.Image = global::EvmeVio.GUI.Controls.Properties.Resources.back;
            this._buttonDayPrevious.Location = new System.Drawing.Point(20, 0);
            this._buttonDayPrevious.Name = "_buttonDayPrevious";
            this._buttonDayPrevious.ProcessGlobalKeyEvents = true;
            this._buttonDayPrevious.Size = new System.Drawing.Size(20, 30);
            this._buttonDayPrevious.TabIndex = 21;
            this.toolTip1.SetToolTip(this._buttonDayPrevious, "Tag zurück [Strg+Links]");
            this._buttonDayPrevious.UseVisualStyleBackColor = false;
            this._buttonDayPrevious.Click += new System.EventHandler(this.ButtonDayPreviousClick);
            // 
            // buttonDayNext
            // 
            this._buttonDayNext.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayNext.FlatAppearance.BorderSize = 0;
            this._buttonDayNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayNext.GlobalShortCut = System.Windows.Forms.Keys.Next;
            this._buttonDayNext.Image = global::EvmeVio.GUI.Controls.Properties.Resources.next;
            this._buttonDayNext.Location = new System.Drawing.Point(250, 0);
            this._buttonDayNext.Name = "_buttonDayNext";
            this._buttonDayNext.ProcessGlobalKeyEvents = true;
            this._buttonDayNext.Size = new System.Drawing.Size(20, 30);
            this._buttonDayNext.TabIndex = 20;
            this.toolTip1.SetToolTip(this._buttonDayNext, "Tag vor [Strg+Rechts]");
            this._buttonDayNext.UseVisualStyleBackColor = false;
            this._buttonDayNext.Click += new System.EventHandler(this.ButtonDayNextClick);
            // 
            // linkLabelDate
            // 
            this._linkLabelDate.BackColor = System.Drawing.Color.Transparent;
            this._linkLabelDate.Font = new System.Drawing.Font("Tahoma", 16F);
            this._linkLabelDate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkLabelDate.LinkColor = System.Drawing.Color.Black;
            this._linkLabelDate.Location = new System.Drawing.Point(50, 0);
            this._linkLabelDate.Name = "_linkLabelDate";
            this._linkLabelDate.Size = new System.Drawing.Size(190, 30);
            this._linkLabelDate.TabIndex = 19;
            this._linkLabelDate.TabStop = true;
            this._linkLabelDate.Text = "16.07.2013";
            this._linkLabelDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkLabelDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelDateLinkClicked);
            // 
            // labelYear
            // 
            this._labelYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelYear.BackColor = System.Drawing.Color.Transparent;
            this._labelYear.Font = new System.Drawing.Font("Tahoma", 20F);
            this._labelYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._labelYear.Location = new System.Drawing.Point(404, 0);
            this._labelYear.Name = "_labelYear";
            this._labelYear.Size = new System.Drawing.Size(83, 30);
            this._labelYear.TabIndex = 18;
            this._labelYear.TabStop = true;
            this._labelYear.Text = "2013";
            this._labelYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelCalendarWeek
            // 
            this._labelCalendarWeek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelCalendarWeek.AutoSize = true;
            this._labelCalendarWeek.Font = new System.Drawing.Font("Tahoma", 12F);
            this._labelCalendarWeek.Location = new System.Drawing.Point(277, 10);
            this._labelCalendarWeek.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this._labelCalendarWeek.Name = "_labelCalendarWeek";
            this._labelCalendarWeek.Size = new System.Drawing.Size(62, 19);
            this._labelCalendarWeek.TabIndex = 23;
            this._labelCalendarWeek.Text = "KW {0}";
            // 
            // _flowLayoutPanelDate
            // 
            this._flowLayoutPanelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._flowLayoutPanelDate.BackColor = System.Drawing.Color.Transparent;
            this._flowLayoutPanelDate.Controls.Add(this._labelYear);
            this._flowLayoutPanelDate.Controls.Add(this._labelMonth);
            this._flowLayoutPanelDate.Controls.Add(this._labelCalendarWeek);
            this._flowLayoutPanelDate.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._flowLayoutPanelDate.Location = new System.Drawing.Point(300, 0);
            this._flowLayoutPanelDate.Name = "_flowLayoutPanelDate";
            this._flowLayoutPanelDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._flowLayoutPanelDate.Size = new System.Drawing.Size(490, 40);
            this._flowLayoutPanelDate.TabIndex = 24;
            // 
            // resourcePanel
            // 
            this._resourcePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._resourcePanel.Location = new System.Drawing.Point(730, 80);
            this._resourcePanel.Name = "_resourcePanel";
            this._resourcePanel.SelectedDate = new System.DateTime(0L);
            this._resourcePanel.Size = new System.Drawing.Size(50, 656);
            this._resourcePanel.TabIndex = 25;
            // 
            // panelCalendars
            // 
            this._panelCalendars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelCalendars.AutoScroll = true;
            this._panelCalendars.DoMouseWheelScroll = false;
            this._panelCalendars.IgnoreScrollIntoView = false;
            this._panelCalendars.Location = new System.Drawing.Point(0, 40);
            this._panelCalendars.Name = "_panelCalendars";
            this._panelCalendars.Size = new System.Drawing.Size(720, 680);
            this._panelCalendars.TabIndex = 26;
            // 
            // label_noViewsFound
            // 
            this._labelNoViewsFound.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelNoViewsFound.AutoSize = true;
            this._labelNoViewsFound.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelNoViewsFound.Location = new System.Drawing.Point(233, 70);
            this._labelNoViewsFound.Name = "_labelNoViewsFound";
            this._labelNoViewsFound.Size = new System.Drawing.Size(248, 25);
            this._labelNoViewsFound.TabIndex = 0;
            this._labelNoViewsFound.Text = "Keine Kalender gefunden";
            this._labelNoViewsFound.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._labelNoViewsFound.Visible = false;
            // 
            // CalendarDayPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._labelNoViewsFound);
            this.Controls.Add(this._monthCalendarSelectDate);
            this.Controls.Add(this._panelCalendars);
            this.Controls.Add(this._resourcePanel);
            this.Controls.Add(this._flowLayoutPanelDate);
            this.Controls.Add(this._buttonDayPrevious);
            this.Controls.Add(this._buttonDayNext);
            this.Controls.Add(this._linkLabelDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CalendarDayPanel";
            this.Size = new System.Drawing.Size(800, 720);
            this.Load += new System.EventHandler(this.CalendarPanelLoad);
            this.Click += new System.EventHandler(this.PanelCalendarsClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CalendarPanelKeyDown);
            this.Resize += new System.EventHandler(this.OnResize);
            this.Controls.SetChildIndex(this._linkLabelDate, 0);
            this.Controls.SetChildIndex(this._buttonDayNext, 0);
            this.Controls.SetChildIndex(this._buttonDayPrevious, 0);
            this.Controls.SetChildIndex(this._flowLayoutPanelDate, 0);
            this.Controls.SetChildIndex(this._resourcePanel, 0);
            this.Controls.SetChildIndex(this._panelCalendars, 0);
            this.Controls.SetChildIndex(this._monthCalendarSelectDate, 0);
            this.Controls.SetChildIndex(this.vScrollBar, 0);
            this.Controls.SetChildIndex(this._labelNoViewsFound, 0);
            this._flowLayoutPanelDate.ResumeLayout(false);
            this._flowLayoutPanelDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label _labelMonth;
        private System.Windows.Forms.MonthCalendar _monthCalendarSelectDate;
        private GUI.Style.Controls.GlobalKeyEventListenerButton _buttonDayPrevious;
        private GUI.Style.Controls.GlobalKeyEventListenerButton _buttonDayNext;
        private System.Windows.Forms.LinkLabel _linkLabelDate;
        private System.Windows.Forms.Label _labelYear;
        private System.Windows.Forms.Label _labelCalendarWeek;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanelDate;
        private ResourceCompactPanel _resourcePanel;
        private MainFrame.NoMouseWheelScrollPanel _panelCalendars;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _labelNoViewsFound;
    }
}
