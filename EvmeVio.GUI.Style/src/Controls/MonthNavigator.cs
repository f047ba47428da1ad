/*
 * Shows a month as "MMMM yyyy" on a link label between back and forward arrow buttons; each arrow
 * moves Value by one month. Clicking the label swaps in a DateTimePicker and an OK button, and the
 * picked month is applied by OK or the Return key. The Value setter clamps to MinRefDate and
 * MaxRefDate, which are stored as the picker's MinDate and MaxDate. It updates the label and
 * raises ValueChanged only when the date actually changes. The constructor sets both limits before
 * Value, so the first assignment is already clamped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style.Controls
{
    /// <summary>
    /// Schaltflächen, die anzeigen, welcher Monat gerade gewählt ist und ermöglicht es, um einen Monat vor- oder zurückzuspringen. 
    /// </summary>
    public class MonthNavigator : UserControl
    {
        /// <summary>
        /// Starts at the current time, so the constructor's Value assignment usually hits the same
        /// date and returns early. For that reason the constructor sets the label text itself.
        /// </summary>
        private DateTime _value = DateTime.Now;
        /// <summary>
        /// Upper cap for MaxRefDate; any later limit is cut down to this date.
        /// </summary>
        private DateTime _maxDate = new DateTime(9998, 12, 31, 23, 59, 59, 999);
        public MonthNavigator()
        {
            this.InitializeComponent();
            this.MinRefDate = DateTime.MinValue;
            this.MaxRefDate = _maxDate;
            this.Value = DateTime.Now;
            this._labelDate.Text = this._value.ToString("MMMM yyyy");
        }


        /// <summary>
        /// Der aktuell gewählte Monat, begrenzt auf <see cref="MinRefDate"/> und <see cref="MaxRefDate"/>
        /// </summary>
        public DateTime Value
        {
            get
            {
                return this._value;
            }
            set
            {
                var newValue = value;
                if (this.MinRefDate != DateTime.MinValue)
                {
                    // First() and Last() come from EvmeVio.Application; the comparisons read them
                    // as the first and last day of the value's month.
                    var first = newValue.First();
                    // Example: with MinRefDate 2020-03-01 and a new value of 2020-02-15, the first
                    // day 2020-02-01 is earlier, so the value becomes 2020-03-01.
                    if (first.Date < this.MinRefDate)
                    {
                        newValue = this.MinRefDate;
                    }
                }
                if (this.MaxRefDate != _maxDate)
                {
                    var last = newValue.Last();
                    // Example: with MaxRefDate 2020-05-31 and a new value of 2020-06-10, the last
                    // day 2020-06-30 is on or after 2020-06-01, so the value becomes 2020-05-31.
                    if (last.Date >= this.MaxRefDate.AddDays(1).Date)
                    {
                        newValue = this.MaxRefDate;
                    }
                }

                // Only the date part is compared, so a change in time of day alone neither stores
                // the value nor raises ValueChanged.
                if (newValue.Date == this._value.Date) return;
                this._value = newValue;
                this._labelDate.Text = this._value.ToString("MMMM yyyy");
                this.OnValueChanged();
            }
        }

        public DateTime MinRefDate
        {
            get
            {
                return this._selectMonth.MinDate;
            }
            set
            {
                // The limit is moved back to the first day of its month. It is raised to the
                // picker's lowest allowed date if it falls below that.
                var min = value.First().Date;
                if (min < DateTimePicker.MinimumDateTime)
                {
                    min = DateTimePicker.MinimumDateTime.Date;
                }
                this._selectMonth.MinDate = min;
            }
        }

        public DateTime MaxRefDate
        {
            get
            {
                return this._selectMonth.MaxDate;
            }
            set
            {
                // The limit is moved to the last day of its month, capped at _maxDate's date.
                var max = value.Last().Date;
                if (value.Last().Date > _maxDate.Date)
                {
                    max = _maxDate.Date;
                }
                // The picker rejects a MaxDate below its MinDate, so the maximum is raised to the
                // minimum first.
                if (max < this._selectMonth.MinDate)
                {
                    max = this._selectMonth.MinDate;
                }
                // Any remaining rejection is logged through log4net and the picker keeps its
                // previous MaxDate.
                try{
                    this._selectMonth.MaxDate = max;
                }
                catch(Exception exception)
                {
                    log4net.LogManager.GetLogger(GetType()).Error(exception.Message, exception);
                }
            }
        }

        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Setting all four link colours to the same gray stops the label from changing colour when
        /// hovered, clicked or visited.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Color linkColor = EvmeVioStyle.Gray_90;
            this._labelDate.LinkColor = linkColor;
            this._labelDate.DisabledLinkColor = linkColor;
            this._labelDate.VisitedLinkColor = linkColor;
            this._labelDate.ActiveLinkColor = linkColor;
            base.OnLoad(e);
        }

        #region Controls

        /// <summary>
        /// Goes through the Value setter, so clamping and ValueChanged apply to arrow clicks too.
        /// </summary>
        private void _buttonDayNext_Click(object sender, EventArgs e)
        {
            this.Value = this.Value.AddMonths(1);
        }

        private void _buttonDayPrevious_Click(object sender, EventArgs e)
        {
            this.Value = this.Value.AddMonths(-1);
        }

        private void _labelDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this._labelDate.Visible = false;
            this._selectMonth.Visible = true;
            this._buttonOk.Visible = true;
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            this.ProcessValue();
        }
        private void _selectMonth_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessValue();
            }
        }
        /// <summary>
        /// Returns to display mode before assigning the picked date, which goes through the same
        /// clamping as the arrows.
        /// </summary>
        private void ProcessValue()
        {
            this._labelDate.Visible = true;
            this._selectMonth.Visible = false;
            this._buttonOk.Visible = false;
            this.Value = this._selectMonth.Value;
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private LinkLabel _labelDate;
        private Button _buttonDayPrevious;
        private Button _buttonDayNext;
        private DateTimePicker _selectMonth;
        private EvmeVioToolbarButton _buttonOk;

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
            this._labelDate = new LinkLabel();
            this._buttonDayPrevious = new Button();
            this._buttonDayNext = new Button();
            this._selectMonth = new DateTimePicker();
            this._buttonOk = new EvmeVioToolbarButton();
            this.SuspendLayout();
            // 
            // _labelDate
            // 
            this._labelDate.ActiveLinkColor = Color.FromArgb(85, 85, 85);
            this._labelDate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._labelDate.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._labelDate.LinkBehavior = LinkBehavior.HoverUnderline;
            this._labelDate.LinkColor = Color.FromArgb(85, 85, 85);
            this._labelDate.Location = new Point(30, 0);
            this._labelDate.Name = "_labelDate";
            this._labelDate.Size = new Size(340, 40);
            this._labelDate.TabIndex = 50;
            this._labelDate.TabStop = true;
            this._labelDate.Text = "Januar 2014";
            this._labelDate.TextAlign = ContentAlignment.MiddleCenter;
            this._labelDate.VisitedLinkColor = Color.FromArgb(85, 85, 85);
            this._labelDate.LinkClicked += new LinkLabelLinkClickedEventHandler(this._labelDate_LinkClicked);
            // 
            // _buttonDayPrevious
            // 
            this._buttonDayPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._buttonDayPrevious.BackColor = Color.Transparent;
            this._buttonDayPrevious.Cursor = Cursors.Hand;
            this._buttonDayPrevious.FlatAppearance.BorderSize = 0;
            this._buttonDayPrevious.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this._buttonDayPrevious.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this._buttonDayPrevious.FlatStyle = FlatStyle.Flat;
            this._buttonDayPrevious.Image = Properties.Resources.icon_arrowleft_greydark;
            this._buttonDayPrevious.Location = new Point(0, 0);
            this._buttonDayPrevious.Name = "_buttonDayPrevious";
            this._buttonDayPrevious.Size = new Size(30, 40);
            this._buttonDayPrevious.TabIndex = 49;
            this._buttonDayPrevious.UseVisualStyleBackColor = false;
            this._buttonDayPrevious.Click += new EventHandler(this._buttonDayPrevious_Click);
            // 
            // _buttonDayNext
            // 
            this._buttonDayNext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this._buttonDayNext.BackColor = Color.Transparent;
            this._buttonDayNext.Cursor = Cursors.Hand;
            this._buttonDayNext.FlatAppearance.BorderSize = 0;
            this._buttonDayNext.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this._buttonDayNext.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this._buttonDayNext.FlatStyle = FlatStyle.Flat;
            this._buttonDayNext.Image = Properties.Resources.icon_arrowright_greydark;
            this._buttonDayNext.Location = new Point(370, 0);
            this._buttonDayNext.Name = "_buttonDayNext";
            this._buttonDayNext.Size = new Size(30, 40);
            this._buttonDayNext.TabIndex = 48;
            this._buttonDayNext.UseVisualStyleBackColor = false;
            this._buttonDayNext.Click += new EventHandler(this._buttonDayNext_Click);
            // 
            // _selectMonth
            // 
            this._selectMonth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this._selectMonth.CalendarFont = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._selectMonth.CustomFormat = "MMMM yyyy";
            this._selectMonth.Format = DateTimePickerFormat.Custom;
            this._selectMonth.Location = new Point(30, 10);
            this._selectMonth.Name = "_selectMonth";
            this._selectMonth.Size = new Size(260, 21);
            this._selectMonth.TabIndex = 51;
            this._selectMonth.Visible = false;
            this._selectMonth.KeyUp += new KeyEventHandler(this._selectMonth_KeyUp);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = AnchorStyles.Right;
            this._buttonOk.ButtonStyle = EvmeVioButtonStyle.OkButton;
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = true;
            this._buttonOk.Location = new Point(300, 5);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new Size(60, 30);
            this._buttonOk.TabIndex = 52;
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Visible = false;
            this._buttonOk.Click += new EventHandler(this._buttonOk_Click);
            // 
            // MonthNavigator
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._selectMonth);
            this.Controls.Add(this._labelDate);
            this.Controls.Add(this._buttonDayPrevious);
            this.Controls.Add(this._buttonDayNext);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "MonthNavigator";
            this.Size = new Size(400, 40);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
