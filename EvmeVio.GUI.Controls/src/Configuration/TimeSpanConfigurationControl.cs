/*
 * Exposes a start and an end time picker as two DateTime properties that read and write the
 * pickers directly; the two values are independent of each other.
 */
using System;

namespace EvmeVio.GUI.Controls.Configuration
{
    public partial class TimeSpanConfigurationControl : ConfigurationItemControl
    {
        public TimeSpanConfigurationControl()
        {
            InitializeComponent();
        }

        public DateTime StartValue
        {
            get { return _dateTimePickerStart.Value; }
            set { _dateTimePickerStart.Value = value; }
        }

        public DateTime EndValue
        {
            get { return _dateTimePickerEnd.Value; }
            set { _dateTimePickerEnd.Value = value; }
        }
    }
}
