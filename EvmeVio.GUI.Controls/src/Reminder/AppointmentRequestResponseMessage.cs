/*
 * Reply editor whose label switches between confirm and deny wording whenever IsAccepted changes,
 * with the reply text read from and written to the text box. The constructor applies the label
 * once, so a new instance shows the deny wording until IsAccepted is set to true.
 */
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.GUI.Controls.Reminder
{
    using Application = EvmeVio.Localization.Application;

    public partial class AppointmentRequestResponseMessage : UserControl
    {
        private bool _isAccepted;

        public AppointmentRequestResponseMessage()
        {
            InitializeComponent();
            SetResponseTypeText();
        }

        public bool IsAccepted
        {
            get => _isAccepted;
            set
            {
                _isAccepted = value;
                SetResponseTypeText();
            }
        }

        public string ResponseText
        {
            get => _textBoxResponse.Text;
            set => _textBoxResponse.Text = value;
        }

        private void SetResponseTypeText()
        {
            _labelResponseType.Text = IsAccepted ? Application.Appointment_RequestConfirm : Application.Appointment_RequestDeny;
        }
    }
}
