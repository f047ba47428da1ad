/*
 * Shows the live state of an InBody measurement as a status text and a progress bar.
 * ReceiveProgressMessage has an event-handler signature for InbodyProgressEventArgs. It maps each
 * InbodyProgress value to a localized text and a fixed bar percentage. PortInfo stores a port name
 * and rewrites the header label to include it. Init sets the starting text and an empty bar.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.InBody2017.Controls
{
    using Application = EvmeVio.Localization.Application;

    public partial class Inbody2017ProgressControl : UserControl
    {
        /// <summary>
        /// Backing value for PortInfo; only its getter reads it back.
        /// </summary>
        private string _portInfo;

        public Inbody2017ProgressControl()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            labelCurrentState.Text = Application.Inbody2017_StatusMessageInit;
            labelProgress.Text = Application.Inbody2017_LabelProgress;
            progressBar.Value = 0;
        }

        internal string PortInfo
        {
            get { return _portInfo; }
            set
            {
                _portInfo = value;
                // Builds a two-line header: the progress caption, then the popup headline
                // formatted with the port value as its argument.
                labelProgress.Text = Application.Inbody2017_LabelProgress + "\r\n" + String.Format(Application.Inbody2017_PopupHeadline, value);
            }
        }

        /// <summary>
        /// Sets WinForms controls directly, so it has to run on the UI thread. The percentages do
        /// not follow the enum order: WaitingForScale 5, StepOnAndWait 10, CustomerDataSubmitted
        /// 20, WaitingForPersonalData 25, MeasurementInProgress 30, MeasurementCompleted 90,
        /// DataReceived and Error 100.
        /// </summary>
        internal void ReceiveProgressMessage(object sender, InbodyProgressEventArgs e)
        {
            switch (e.Progress)
            {
                case InbodyProgress.DataReceived:

                    labelCurrentState.Text = Application.Inbody2017_StatusDataReceived;
                    progressBar.Value = 100;
                    break;
                case InbodyProgress.Error:
                    // Adds the error's text on a second line and fills the bar, as at the end of a
                    // run.
                    labelCurrentState.Text = Application.Inbody2017_StatusError + "\r\n" + e.Error.ToString(); ;
                    progressBar.Value = 100;
                    break;
                case InbodyProgress.MeasurementCompleted:
                    labelCurrentState.Text = Application.Inbody2017_StatusMeasurementCompleted;
                    progressBar.Value = 90;
                    break;
                case InbodyProgress.MeasurementInProgress:
                    labelCurrentState.Text = Application.Inbody2017_StatusMeasurementInProgress;
                    progressBar.Value = 30;
                    break;
                case InbodyProgress.StepOnAndWait:
                    labelCurrentState.Text = Application.Inbody2017_StatusStepOnAndWait;
                    progressBar.Value = 10;
                    break;
                case InbodyProgress.Unknown:
                    labelCurrentState.Text = Application.Inbody2017_StatusUnknown;
                    progressBar.Value = 0;
                    break;
                case InbodyProgress.WaitingForPersonalData:
                    labelCurrentState.Text = Application.Inbody2017_StatusWaitingForPersonalData;
                    progressBar.Value = 25;
                    break;
                case InbodyProgress.CustomerDataSubmitted:
                    labelCurrentState.Text = Application.Inbody2017_StatusPersonalDataSubmitted;
                    progressBar.Value = 20;
                    break;
                case InbodyProgress.WaitingForScale:
                    labelCurrentState.Text = Application.Inbody2017_StatusWaitingForScale;
                    progressBar.Value = 5;
                    break;
                // A value outside the listed cases shows the Unknown text but fills the bar,
                // whereas the Unknown case empties it.
                default:

                    labelCurrentState.Text = Application.Inbody2017_StatusUnknown;
                    progressBar.Value = 100;
                    break;
            }
        }
    }
}
