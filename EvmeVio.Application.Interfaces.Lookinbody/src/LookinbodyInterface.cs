/*
 * Plugs the InBody measurement into the host's interface lifecycle and runs one measurement as a
 * modal dialog. The user configuration is loaded from XML, or defaulted when absent or when
 * startup finds none. It supplies the proxy's server address and the executable path for the
 * MeasureControl shown by StartCheckUp. The control drives the measurement itself. The measure and
 * the optional PDF are read back only after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public class LookinbodyInterface : BaseEvmeVioInterface, ILookinbodyConnector
    {
        private LookinbodyConfig _userConfig;
        public LookinBodyServerProxy _proxy = new LookinBodyServerProxy();

        public LookinbodyInterface()
        {
        }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            // nothing to do here
        }

        /// <summary>
        /// If no user configuration has been processed yet, fall back to defaults so StartCheckUp
        /// can read ServiceHost and the path.
        /// </summary>
        protected override void StartUpService()
        {
            if (_userConfig == null)
            {
                _userConfig = new LookinbodyConfig();
            }
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            _userConfig = string.IsNullOrEmpty(userConfig) ? new LookinbodyConfig() : LookinbodyConfig.FromXml(userConfig);
        }

        protected override void ShutDownService()
        {
        }

        protected override void CleanUp()
        {
        }

        /// <summary>
        /// Ready only when a configuration exists and its IsActive flag is set, independent of the
        /// Windows service check below.
        /// </summary>
        public bool InterfaceReady { get => _userConfig != null && _userConfig.IsActive; }

        public override bool IsActive => ApplicationHelperTools.CheckWindowsService("MCInbodyService") == ApplicationHelperTools.ServiceStatus.Running;

        /// <summary>
        /// Returns a MeasureResult in every case: on cancel, on a missing measure or on an
        /// exception, both MeasureData and Pdf are null.
        /// </summary>
        public MeasureResult StartCheckUp(Customer customer, double currentHeight)
        {
            Measure measure = null;
            byte[] pdf = null;
            try
            {
                // The proxy is shared, so the current configured host is applied before each
                // checkup.
                _proxy.Server = _userConfig.ServiceHost;
                using (var control = new MeasureControl())
                {
                    control.Customer = customer;
                    control.CustomerHeight = currentHeight;
                    control.Dock = DockStyle.Fill;
                    control.Proxy = _proxy;
                    // Overrides the control's built-in default path with the configured executable
                    // path.
                    control.LookinbodyPath = _userConfig.LookinbodyPathName;
                    if (EvmeVioUI.Instance.ShowDialog(control, OnCheckSubmit, "InBody-Messung", 1000, 600, true) == DialogResult.OK && control.CurrentMeasure != null)
                    {
                        measure = control.CurrentMeasure;
                        if (control.PdfChecked)
                        {
                            // PDF bytes are null if the download fails, because GetPdfBytes
                            // returns null instead of throwing.
                            pdf = this._proxy.GetPdfBytes(measure);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError("Ein Fehler ist bei der Inbody Messung aufgetreten", ex.Message, ex);
            }
            return new MeasureResult() { MeasureData = measure?.MeasureData, Pdf = pdf };
        }

        /// <summary>
        /// Submit hook for the dialog: the submission is cancelled whenever the control's
        /// MeasureAvailable flag is true.
        /// </summary>
        private void OnCheckSubmit(EvmeVioDialog sender, SubmitEventArgs args)
        {
            MeasureControl measureControl = (MeasureControl)sender.Content;
            args.Cancel = measureControl.MeasureAvailable;
        }
    }
}
