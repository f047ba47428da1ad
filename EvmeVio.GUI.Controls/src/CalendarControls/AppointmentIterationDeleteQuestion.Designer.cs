using System;
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class AppointmentIterationDeleteQuestion : UserControl
    {
        public AppointmentIterationDeleteQuestion()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            _labelNotice.Text = EvmeVio.Localization.Application.Calendar_AppointmentDeleteQuestionNotice;
            _labelTitle.Text = EvmeVio.Localization.Application.Calendar_AppointmentDeleteQuestionTitle;
            _radioButtonSingleDelete.Text = EvmeVio.Localization.Application.Calendar_AppointmentDeleteQuestionOnlyThis;
            _radioButtonDeleteAll.Text = EvmeVio.Localization.Application.Calendar_AppointmentDeleteQuestionAll;
            _radioButtonDeleteFollowing.Text = EvmeVio.Localization.Application.Calendar_AppointmentDeleteQuestionFollowing;
        }
        
        public string Title
        {
            get { return _labelTitle.Text; }
            set { _labelTitle.Text = value; }
        }

        public string Notice
        {
            get { return _labelNotice.Text; }
            set { _labelNotice.Text = value; }
        }

        public string SingleButtonText
        {
            get { return _radioButtonSingleDelete.Text; }
            set { _radioButtonSingleDelete.Text = value; }
        }

        public string AllButtonText
        {
            get { return _radioButtonDeleteAll.Text; }
            set { _radioButtonDeleteAll.Text = value; }
        }

        public string FolowingButtonText
        {
            get { return _radioButtonDeleteFollowing.Text; }
            set { _radioButtonDeleteFollowing.Text = value; }
        }

        /// <summary>
        /// The result of the Control operation
        /// </summary>         
        public AppointmentIterationDeleteQuestionResult Result { get; private set; }

        private void RadioButtonCheckedSelectedChanged(object sender, EventArgs e)
        {
            Result = AppointmentIterationDeleteQuestionResult.DeleteSingle;
        }

        private void RadioButtonDeleteAllCheckedChanged(object sender, EventArgs e)
        {
            Result = AppointmentIterationDeleteQuestionResult.DeleteAll;
        }

        private void RadioButtonDeleteFollowingCheckedChanged(object sender, EventArgs e)
        {
            Result = AppointmentIterationDeleteQuestionResult.DeleteFollowing;
        }
    }
}
