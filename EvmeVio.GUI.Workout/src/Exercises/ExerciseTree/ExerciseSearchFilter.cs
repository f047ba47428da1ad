/*
 * Turns typing in the inner tag text box into a single SearchTextChanged event per burst. The
 * first keystroke sets _eventFireInProgress and starts a one-shot thread timer, and later
 * keystrokes only change the text until the tick runs. The tick fires on a thread-pool thread,
 * clears the flag and raises the event through BeginInvoke on the UI thread. ResetText sets
 * _resetTimer so that, when no tick is pending, the empty text is raised at once. The inner box's
 * Enter and Leave are passed on as this control's own focus events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    /// <summary>
    /// Search box that debounces typing. SearchTextChanged fires 500 ms after the last change, on the
    /// UI thread.
    /// </summary>
    public class ExerciseSearchFilter : UserControl
    {
        #region Events

        public event EventHandler<ExerciseSearchFilterEventArgs> SearchTextChanged;

        #endregion

        /// <summary>
        /// Only ResetText sets this. The clear icon empties the text without it, so that empty
        /// search waits for the timer like typed text.
        /// </summary>
        private bool _resetTimer;

        public ExerciseSearchFilter()
        {
            InitializeComponent();

            // A dueTime of Infinite is not given here. The timer is created without a start time,
            // so it stays idle until Change is called.
            _timer = new System.Threading.Timer(TimerTick);

            _textSearch.Enter += _textSearch_Enter;
            _textSearch.Leave += _textSearch_Leave;
            // This runs after InitializeComponent, so the 10.25 pt size replaces the designer's
            // 9.75 pt font.
            _textSearch.Font = new Font(_textSearch.Font.FontFamily, 10.25f);
            _textSearch.Padding = new Padding(5);
        }

        private void _textSearch_Leave(object sender, EventArgs e)
        {
            Invalidate();
            // Passing Leave on as LostFocus lets a parent's LostFocus handler react when the inner
            // text box loses focus.
            OnLostFocus(e);
        }

        private void _textSearch_Enter(object sender, EventArgs e)
        {
            Invalidate();
            OnGotFocus(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _textSearch.SetAutoCompletion();
        }

        /// <summary>
        /// This is written by both the UI thread and the timer thread. It stays true from the first
        /// keystroke of a burst until the tick is handled.
        /// </summary>
        private bool _eventFireInProgress;

        private readonly System.Threading.Timer _timer;




        /// <summary>
        /// Runs on a thread-pool thread and moves to the UI thread before reading _textSearch.Text.
        /// Clearing the flag lets the next keystroke start a new debounce.
        /// </summary>
        private void TimerTick(object obj)
        {
            // BeginInvoke needs a created handle. Without one the flag is still cleared, so later
            // typing can start a new timer.
            if (IsDisposed || !IsHandleCreated)
            {
                _eventFireInProgress = false;
                return;
            }

            BeginInvoke((MethodInvoker)(() =>
            {
                _eventFireInProgress = false;
                // The text is read when the delegate runs, so the event carries the latest text of
                // the burst and not the text that started the timer.
                SearchTextChanged?.Invoke(this, new ExerciseSearchFilterEventArgs(_textSearch.Text));
            }));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Subtracting one keeps the right and bottom border edges inside the control, so a 448
            // x 32 control gets a 447 x 31 rectangle.
            Rectangle rectangle = new Rectangle(0, 0, Width - 1, Height - 1);

            using (SolidBrush b = new SolidBrush(EvmeVioStyle.Background))
            {
                e.Graphics.FillRectangle(b, rectangle);
            }

            using (Pen p = new Pen(EvmeVioStyle.Gray_20))
            {
                e.Graphics.DrawRectangle(p, rectangle);
            }
        }

        private void ExerciseSearchFilter_MouseEnter(object sender, EventArgs e)
        {
            _textSearch.Focus();
        }

        public override void ResetText()
        {
            // This flag makes the next empty text fire SearchTextChanged at once and cancels any
            // pending tick.
            _resetTimer = true;
            _textSearch.Text = string.Empty;
        }

        private void _textSearch_TextChanged(object sender, EventArgs e)
        {
            // While a tick is pending, further keystrokes do not restart the 500 ms wait, so the
            // event fires 500 ms after the first keystroke of a burst.
            if (_eventFireInProgress)
            {
                return;
            }

            _eventFireInProgress = true;

            if (_textSearch.Text == string.Empty && _resetTimer)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                _resetTimer = false;
                _eventFireInProgress = false;
                // This is raised synchronously on the thread that changed the text, with no 500 ms
                // wait.
                SearchTextChanged?.Invoke(this, new ExerciseSearchFilterEventArgs(string.Empty));
                return;
            }

            // A period of Infinite makes the timer fire once, so each burst gives one tick.
            _timer.Change(500, Timeout.Infinite);
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            _textSearch.Text = string.Empty;
        }

        /// <summary>
        /// Changing Text here goes through the same debounce as typing.
        /// </summary>
        public void AddToken(string wordText)
        {
            // Tags are appended with a leading space, so they stay separate tokens in the search
            // text.
            _textSearch.Text += " " + wordText;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private ExerciseTagSearchTextBox _textSearch;
        private PictureBox pictureBox2;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExerciseSearchFilter));
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            _textSearch = new ExerciseTagSearchTextBox();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Left;
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(4, 4);
            pictureBox1.Margin = new Padding(2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(23, 23);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.Right;
            pictureBox2.BackColor = SystemColors.Window;
            pictureBox2.BackgroundImageLayout = ImageLayout.Center;
            pictureBox2.Cursor = Cursors.Hand;
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(406, 4);
            pictureBox2.Margin = new Padding(2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(23, 23);
            pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox2.TabIndex = 6;
            pictureBox2.TabStop = false;
            pictureBox2.Click += pictureBox2_Click;
            // 
            // _textSearch
            // 
            _textSearch.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            _textSearch.BorderStyle = BorderStyle.None;
            _textSearch.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _textSearch.Location = new Point(33, 6);
            _textSearch.Margin = new Padding(2);
            _textSearch.Name = "_textSearch";
            _textSearch.Size = new Size(365, 20);
            _textSearch.TabIndex = 1;
            _textSearch.TextChanged += _textSearch_TextChanged;
            // 
            // ExerciseSearchFilter
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            Controls.Add(pictureBox2);
            Controls.Add(_textSearch);
            Controls.Add(pictureBox1);
            Font = new Font("Tahoma", 8.25F);
            Margin = new Padding(2);
            Name = "ExerciseSearchFilter";
            Size = new Size(448, 32);
            MouseEnter += ExerciseSearchFilter_MouseEnter;
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }

    /// <summary>
    /// SearchText is set only in the constructor and holds the text exactly as it was in the box.
    /// </summary>
    public class ExerciseSearchFilterEventArgs : EventArgs
    {
        public ExerciseSearchFilterEventArgs(string text)
        {
            SearchText = text;
        }

        public string SearchText { get; private set; }
    }
}
