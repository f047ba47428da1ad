namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CalendarMonthPanel
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this._panelCalendars = new EvmeVio.GUI.Controls.MainFrame.NoMouseWheelScrollPanel();
            this._monthPicker = new MonthPicker();
            this._buttonDayPrevious = new EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton();
            this._buttonDayNext = new EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton();
            this._linkLabelDate = new System.Windows.Forms.LinkLabel();
            this._labelMonth = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _panelCalendars
            // 
            this._panelCalendars.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._panelCalendars.AutoScroll = true;
            this._panelCalendars.BackColor = System.Drawing.Color.White;
            this._panelCalendars.DoMouseWheelScroll = false;
            this._panelCalendars.IgnoreScrollIntoView = false;
            this._panelCalendars.Location = new System.Drawing.Point(5, 45);
            this._panelCalendars.Name = "_panelCalendars";
            this._panelCalendars.Size = new System.Drawing.Size(765, 650);
            this._panelCalendars.TabIndex = 36;
            // 
            // _monthPicker
            // 
            this._monthPicker.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._monthPicker.ColumnMinWidth = 20;
            this._monthPicker.Location = new System.Drawing.Point(94, 38);
            this._monthPicker.MinimumAllowedDate = new System.DateTime(0L);
            this._monthPicker.Name = "_monthPicker";
            this._monthPicker.RowMinHeight = 20;
            this._monthPicker.SelectedDate = new System.DateTime(2015, 5, 4, 0, 0, 0, 0);
            this._monthPicker.Size = new System.Drawing.Size(260, 170);
            this._monthPicker.TabIndex = 0;
            this._monthPicker.Text = "monthPicker1";
            this._monthPicker.Visible = false;
            this._monthPicker.DateChanged += new System.EventHandler(this.MonthPickerDateChanged);
            // 
            // _buttonDayPrevious
            // 
            this._buttonDayPrevious.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayPrevious.FlatAppearance.BorderSize = 0;
            this._buttonDayPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayPrevious.GlobalShortCut = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left;
            this._buttonDayPrevious.Image = global::EvmeVio.GUI.Controls.Properties.Resources.back;
            this._buttonDayPrevious.Location = new System.Drawing.Point(25, 5);
            this._buttonDayPrevious.Name = "_buttonDayPrevious";
            this._buttonDayPrevious.ProcessGlobalKeyEvents = true;
            this._buttonDayPrevious.Size = new System.Drawing.Size(20, 30);
            this._buttonDayPrevious.TabIndex = 34;
            this.toolTip1.SetToolTip(this._buttonDayPrevious, "Monat zurück [Strg+Links]");
            this._buttonDayPrevious.UseVisualStyleBackColor = false;
            this._buttonDayPrevious.Click += new System.EventHandler(this.ButtonDayPreviousClick);
            // 
            // _buttonDayNext
            // 
            this._buttonDayNext.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayNext.FlatAppearance.BorderSize = 0;
            this._buttonDayNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayNext.GlobalShortCut = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right;
            this._buttonDayNext.Image = global::EvmeVio.GUI.Controls.Properties.Resources.next;
            this._buttonDayNext.Location = new System.Drawing.Point(400, 5);
            this._buttonDayNext.Name = "_buttonDayNext";
            this._buttonDayNext.ProcessGlobalKeyEvents = true;
            this._buttonDayNext.Size = new System.Drawing.Size(20, 30);
            this._buttonDayNext.TabIndex = 33;
            this.toolTip1.SetToolTip(this._buttonDayNext, "Monat vor [Strg+Rechts]");
            this._buttonDayNext.UseVisualStyleBackColor = false;
            this._buttonDayNext.Click += new System.EventHandler(this.ButtonDayNextClick);
            // 
            // _linkLabelDate
            // 
            this._linkLabelDate.BackColor = System.Drawing.Color.Transparent;
            this._linkLabelDate.Font = new System.Drawing.Font("Tahoma", 16F);
            this._linkLabelDate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkLabelDate.LinkColor = System.Drawing.Color.Black;
            this._linkLabelDate.Location = new System.Drawing.Point(460, 0);
            this._linkLabelDate.Name = "_linkLabelDate";
            this._linkLabelDate.Size = new System.Drawing.Size(335, 30);
            this._linkLabelDate.TabIndex = 32;
            this._linkLabelDate.TabStop = true;
            this._linkLabelDate.Text = "KW {0} 29.09. - 05.10.2014";
            this._linkLabelDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkLabelDate.Visible = false;
            // 
            // _labelMonth
            // 
            this._labelMonth.BackColor = System.Drawing.Color.Transparent;
            this._labelMonth.Font = new System.Drawing.Font("Tahoma", 16F);
            this._labelMonth.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._labelMonth.LinkColor = System.Drawing.Color.Black;
            this._labelMonth.Location = new System.Drawing.Point(55, 5);
            this._labelMonth.Name = "_labelMonth";
            this._labelMonth.Size = new System.Drawing.Size(335, 30);
            this._labelMonth.TabIndex = 28;
            this._labelMonth.TabStop = true;
            this._labelMonth.Text = "Month";
            this._labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._labelMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LabelMonthLinkClicked);
            // 
            // CalendarMonthPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._monthPicker);
            this.Controls.Add(this._labelMonth);
            this.Controls.Add(this._panelCalendars);
            this.Controls.Add(this._buttonDayPrevious);
            this.Controls.Add(this._buttonDayNext);
            this.Controls.Add(this._linkLabelDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CalendarMonthPanel";
            this.Size = new System.Drawing.Size(800, 700);
            this.Controls.SetChildIndex(this.vScrollBar, 0);
            this.Controls.SetChildIndex(this._linkLabelDate, 0);
            this.Controls.SetChildIndex(this._buttonDayNext, 0);
            this.Controls.SetChildIndex(this._buttonDayPrevious, 0);
            this.Controls.SetChildIndex(this._panelCalendars, 0);
            this.Controls.SetChildIndex(this._labelMonth, 0);
            this.Controls.SetChildIndex(this._monthPicker, 0);
            this.ResumeLayout(false);
        }

        private EvmeVio.GUI.Controls.MainFrame.NoMouseWheelScrollPanel _panelCalendars;
        private EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton _buttonDayPrevious;
        private EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton _buttonDayNext;
        private System.Windows.Forms.LinkLabel _linkLabelDate;
        private System.Windows.Forms.LinkLabel _labelMonth;
        private System.Windows.Forms.ToolTip toolTip1;
        private MonthPicker _monthPicker;
    }
}
