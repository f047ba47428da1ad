using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Configuration
{
    using System.Drawing;
    using System.Windows.Forms;

    using Localization;

    /// <summary>
    /// A UserControl for configuring user-defined categories
    /// </summary>
    public partial class UserDefinedCategoryConfigControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UserDefinedCategoryConfigControl()
        {
            // Localized texts must be set after InitializeComponent, or the designer's fixed
            // labels would overwrite them.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            _buttonOff.Text = Common.Off;
            _buttonOn.Text = Common.On;
        }

        /// <summary>
        /// Paint background etc.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using(Pen p = new Pen(EvmeVioStyle.Gray_20))
            {
                // Draws a one-pixel separator on the bottom row; the last visible row is Height-1,
                // so drawing at Height would fall outside the control.
                e.Graphics.DrawLine(p, 0,Height-1,Width, Height-1);
            }
        }

        /// <summary>
        /// Identifier of this category
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Wether to use this category in a workout
        /// </summary>
        public bool InUse
        {
            get { return _buttonOn.Checked; }
            // Both buttons are set explicitly so the pair never shows both or neither checked.
            set
            {
                _buttonOn.Checked = value;
                _buttonOff.Checked = !value;
            }
        }

        /// <summary>
        /// Title of this category
        /// </summary>
        public string Title
        {
            get { return _tbTitle.Text; }
            set { _tbTitle.Text = value; }
        }

        /// <summary>
        /// Both radio buttons use this handler, so the title can only be edited while the category
        /// is switched on.
        /// </summary>
        private void _buttonOn_CheckedChanged(object sender, System.EventArgs e)
        {
            _tbTitle.Enabled = _buttonOn.Checked;
        }
    }
}
