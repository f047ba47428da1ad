/*
 * Wraps one checkbox bound to an appointment result group: the group's title becomes the checkbox
 * text, and Checked exposes the current tick.
 */
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    public partial class SelectGroupControl : UserControl
    {
        #region Fields

        private AppointmentResultGroup _resultGroup;

        #endregion Fields

        #region Constructors

        public SelectGroupControl()
        {
            InitializeComponent();
        }

        public SelectGroupControl(AppointmentResultGroup resultGroup, bool selected = false)
        {
            InitializeComponent();
            this.ResultGroup = resultGroup;
            _checkBoxSelectGroup.Checked = selected;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Setting the group also relabels the checkbox, so the value must not be null, because its
        /// Title is read.
        /// </summary>
        public AppointmentResultGroup ResultGroup
        {
            get => _resultGroup;

            set
            {
                _resultGroup = value;
                _checkBoxSelectGroup.Text = value.Title;
            }
        }

        /// <summary>
        /// Live checkbox state, not a stored copy of the constructor's selected argument.
        /// </summary>
        public bool Checked => _checkBoxSelectGroup.Checked;

        #endregion Properties
    }
}
