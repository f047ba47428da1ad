/*
 * Dialog content that registers the customer with InBody and then waits for a new measurement. On
 * load, the customer is sent and the returned user id is shown and copied to the clipboard. The
 * latest existing measure id is recorded as a baseline, and a timer polls every 2500 ms. The first
 * differing id stops the timer and loads that measure into a summary. The commit button then
 * closes the parent form with OK, which StartCheckUp reads together with CurrentMeasure and
 * PdfChecked.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

using RestSharp;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public partial class MeasureControl : UserControl
    {
        public LookinBodyServerProxy Proxy { get; internal set; }
        public Application.DataObjects.Customer Customer { get; internal set; }
        public double CustomerHeight { get; internal set; }
        public bool MeasureAvailable { get; internal set; }
        public Measure CurrentMeasure { get; set; }
        public bool PdfChecked { get => _checkBoxPdf.Checked; }
        private string _currentUserId = "";
        public MeasureControl()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Polling starts only if registration succeeded; after a failure the wait animation stays
        /// and no timer runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _helpPanel.ShowHelp("LookinBody");
            _waitAnimation.Show();
            if (PrepareInbody())
            {
                StartPolling();
            }
        }

        private void StartPolling()
        {
            _waitAnimation.Text = string.Format(Localization.Application.LookinBodyInterface_WaitForMeasurement, Customer.GivenName, Customer.Name);
            // The baseline is taken before the timer starts, so a check that already exists for
            // this user is not mistaken for the new one.
            _lastMeasureId = Proxy.FetchLastMeasureId(_currentUserId);
            _timer.Start();
        }

        private bool PrepareInbody()
        {
            try
            {
                // The start button stays disabled until a user id exists, so it cannot launch with
                // an empty id.
                _buttonCopyClipboard.Enabled = false;
                _waitAnimation.Text = string.Format(Localization.Application.LookinBodyInterface_PreparingMeasurement, Customer.GivenName, Customer.Name);
                _headline.Text = $"{Customer.GivenName} {Customer.Name}";
                this._currentUserId = Proxy.SendCustomerToInBody(Customer, CustomerHeight);
                _textId.Text = this._currentUserId;
                // The id goes to the clipboard so it can be pasted into the InBody software.
                Clipboard.SetText(this._currentUserId, TextDataFormat.Text);
                _buttonCopyClipboard.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError(Localization.Application.LookinBodyInterface_ErrorPreparingMeasurement, ex.Message, ex);
                // The id box shows "FEHLER" and the stored user id stays empty.
                this._textId.Text = "FEHLER";
            }
            return false;
        }

        /// <summary>
        /// Copies the id again and launches the configured executable. If the file is missing, an
        /// error is shown and nothing is started.
        /// </summary>
        private void _buttonCopyClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this._currentUserId, TextDataFormat.Text);
            if(!File.Exists(LookinbodyPath))
            {
                EvmeVioUI.Instance.ShowError(Localization.Application.LookinBodyInterface_ExeNotFoundHeadline, string.Format(Localization.Application.LookinBodyInterface_ExeNotFoundMessage, LookinbodyPath), null);
                return;
            }
            System.Diagnostics.Process.Start(LookinbodyPath);
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            var result = Proxy.FetchLastMeasureId(_currentUserId);
            // A null or empty result, whether from no check or a failed request, just waits for
            // the next tick.
            if (string.IsNullOrEmpty(result)) return;
            // With baseline "a1", a tick returning "a1" keeps polling, while "b2" stops the timer
            // and loads. If the baseline was empty, the first id seen loads.
            if(string.IsNullOrEmpty(this._lastMeasureId) || this._lastMeasureId != result)
            {
                this._lastMeasureId = result;
                // The timer is stopped before loading, so a slow request cannot be re-entered by
                // later ticks. If the load fails, polling does not resume.
                this._timer.Stop();
                this.LoadLastMeasure();
            }
        }

        private void LoadLastMeasure()
        {
            try
            {
                var measure = Proxy.GetByMeasureId(this._lastMeasureId);
                // CurrentMeasure is set before the summary is built, so it holds the measure even
                // if formatting fails after it.
                CurrentMeasure = measure;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format(Localization.Application.LookinBodyInterface_ProtocolDate, measure.MeasureTimestamp.ToString("f")));
                sb.AppendLine("--------------------------------");
                sb.AppendLine(string.Format(Localization.Application.LookinBodyInterface_ProtocolUser, measure.MeasureData.Name));
                sb.AppendLine(string.Format(Localization.Application.LookinBodyInterface_ProtocolInbodyType, measure.MeasureData.EQUIP));
                sb.AppendLine(string.Format(Localization.Application.LookinBodyInterface_ProtocolWeight, measure.MeasureData.Wt));
                sb.AppendLine(string.Format(Localization.Application.LookinBodyInterface_ProtocolBFM, measure.MeasureData.BFM));
                sb.AppendLine(string.Format(Localization.Application.LookinBodyInterface_ProtocolBMI, measure.MeasureData.BMI));
                _textResult.Text = sb.ToString();
                // Hide the wait animation and show the results group, and block relaunching the
                // executable once data has arrived.
                _waitAnimation.Visible = false;
                _groupMeasure.Visible = true;
                _buttonCommit.Enabled = true;
                _buttonCopyClipboard.Enabled = false;
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError(Localization.Application.LookinBodyInterface_LoadDataError , ex.Message, ex);
            }
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it with that result, which
        /// StartCheckUp checks.
        /// </summary>
        private void _buttonCommit_Click(object sender, EventArgs e)
        {
            if(this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.OK;
            }
        }
    }
}
