using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Adapts the scale controller to the application's service life cycle and exposes it to other
    /// modules as the "TanitaScale" service.
    /// </summary>
    public class TanitaInterface : BaseEvmeVioInterface, ITanitaScale
    {
        private readonly TanitaController _tanitaController;
        private BodyfatResult _result;
        private TanitaMeasurementControl _tanitaMeasurementControl;
        private string _userConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="TanitaInterface"/> class.
        /// </summary>
        public TanitaInterface()
        {
            // Created once here and never replaced, so later members only need the null check as a
            // guard.
            _tanitaController = new TanitaController();
        }

        /// <summary>
        /// Overriden base class method.
        /// Gets a value indicating whether the service object is active.
        /// Can be used by base class methods to set GUI states
        /// according to the service object state.
        /// </summary>
        public override bool IsActive
        {
            get
            {
                return _tanitaController != null && _tanitaController.IsActive;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cancel measurement].
        /// </summary>
        /// <value>
        /// <c>true</c> if [cancel measurement]; otherwise, <c>false</c>.
        /// </value>
        protected bool CancelMeasurement { get; set; }

        /// <summary>
        /// Shows the measurement dialogue.
        /// </summary>
        /// <returns></returns>
        public BodyfatResult ShowMeasurementDialogue(BodyFatParameterSet bodyFatParameters)
        {
            // The BC601 type has no live serial measurement here; its data comes from a CSV file
            // import, and no dialog or connection is opened.
            if (_tanitaController.CurrentScaleType == TanitaController.ProtocolType.TanitaBC601)
            {
                return TanitaBC601CSVFileImport.SelectMeasurementData();
            }

            // Kept in a field so that ReceiveTanitaResult can push status updates into the open
            // dialog while it is shown.
            _tanitaMeasurementControl = new TanitaMeasurementControl(this, bodyFatParameters);
            BodyfatResult result = null;
            if (EvmeVioUI.Instance.ShowDialog(_tanitaMeasurementControl, "Messung starten...", 448, 500, true, false) == DialogResult.OK)
            {
                result = _tanitaMeasurementControl.Result;
            }
            // Cleared after the dialog closes so late results from the scale no longer try to
            // update a closed control.
            _tanitaMeasurementControl = null;
            return result;
        }

        /// <summary>
        /// Interruptes a running measurement.
        /// </summary>
        public void StopMeasurement()
        {
            // The flag is set first so the polling loop in StartMeasurement ends even when the
            // stop comes from another caller.
            CancelMeasurement = true;
            // Unsubscribing before closing keeps replies that arrive during shutdown from
            // overwriting _result.
            _tanitaController.ReceiveTanitaResult -= ReceiveTanitaResult;
            _tanitaController.StopMeasurement();
            _tanitaController.CloseConnection();
        }

        /// <summary>
        /// Called once after base class loads configuration.
        /// </summary>
        /// <param name="xmlNode">Reference to base class configuration data.</param>
        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            // base class load all configuration from interfaces.settings configuration file
        }

        /// <summary>
        /// Performs base class *run-level* change operations a server restart and online status switch.
        /// </summary>
        protected override void StartUpService()
        {
            if (_tanitaController == null)
            {
                return;
            }

            // Configuration is applied on every start-up, so user settings stored by
            // ProcessUserConfiguration take effect only at the next run-level change.
            _tanitaController.Configure(_userConfig);
            if (_tanitaController.IsActive)
            {
                _tanitaController.StartService();
            }
            // Runs whether or not the service started, so the icon always reflects the state
            // reached after configuration.
            SetStatusBarIcon();
        }

        /// <summary>
        /// Sets the status bar icon.
        /// </summary>
        private void SetStatusBarIcon()
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.IconText
                , IsActive ? GlobalizationManager.Instance.GetString(typeof(TanitaInterface), "IconActive") : GlobalizationManager.Instance.GetString(typeof(TanitaInterface), "IconInActive")
                , "Tanita"
                , IsActive ? Properties.Resources.TanitaActive : Properties.Resources.TanitaInActive));
        }

        /// <summary>
        /// Called by base class when configuration data change.
        /// </summary>
        /// <param name="userConfig">The string containing the user settings changes.</param>
        protected override void ProcessUserConfiguration(string userConfig)
        {
            // Only stored here; it is applied by StartUpService.
            _userConfig = userConfig;
        }

        /// <summary>
        /// Called by base class for shutdown procedures.
        /// </summary>
        protected override void ShutDownService()
        {
            _tanitaController.StopService();
        }

        /// <summary>
        /// Called by cleanup procedures asynchronously.
        /// </summary>
        protected override void CleanUp()
        {
            _tanitaController.Dispose();
        }

        /// <summary>
        /// Gets the ports.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <returns></returns>
        internal static string[] GetPorts(TanitaController.ProtocolType protocol)
        {
            return TanitaController.GetPorts(protocol);
        }

        #region ITopsConfiguration Members

        /// <summary>
        /// Starts the measurement. Is called by console or tops client.
        /// Awaits an event from device or external source to carry out actions. Specific use.
        /// </summary>
        /// <param name="bodyFatParameters">Configuration set by user interface</param>
        /// <returns>A <see cref="BodyfatResult"/> object containing the results of the measurement.</returns>
        public BodyfatResult StartMeasurement(BodyFatParameterSet bodyFatParameters)
        {
            // Resets state from any earlier measurement; a cancel flag left at true would end the
            // loop at once.
            CancelMeasurement = false;
            _result = null;
            _tanitaController.OpenConnection();
            // Subscribes after opening the connection, and StopMeasurement removes it again, so
            // each call adds exactly one handler.
            _tanitaController.ReceiveTanitaResult += ReceiveTanitaResult;
            _tanitaController.StartMeasurement(bodyFatParameters);
            // Blocks the calling thread with 200 ms polling until a final result arrives or the
            // measurement is cancelled. Status replies such as step-on or current weight keep it
            // waiting. There is no timeout, so only a final reply or CancelMeasurement ends it.
            while ((_result == null || _result.ContainsStatusMessage) && !CancelMeasurement)
            {
                System.Threading.Thread.Sleep(200);
            }
            // Always stops and closes the port, even after a normal result, so each measurement
            // opens its own connection.
            StopMeasurement();
            return _result;
        }

        #endregion

        #region ITanitaScale implementation

        /// <summary>
        /// Receives the tanita result.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TanitaReceiveBodyfatEventArgs"/> instance containing the event data.</param>
        internal void ReceiveTanitaResult(object sender, EventArgs e)
        {
            // When the event args are of another type, _result keeps its previous value and the
            // status check below works on that value.
            if (e is TanitaReceiveBodyfatEventArgs)
            {
                _result = ((TanitaReceiveBodyfatEventArgs)e).Result;
            }
            // Status replies are forwarded to the dialog, if one is open. A final result clears
            // the dialog status with OK.
            if (_result.ContainsStatusMessage)
            {
                string value;
                StatusMessageType type = _tanitaController.ParseResultstringForStatusMessage(out value, _result.ResultString);
                if (_tanitaMeasurementControl != null)
                {
                    _tanitaMeasurementControl.ShowStatus(type, value);
                }
            }
            else if (_tanitaMeasurementControl != null)
            {
                _tanitaMeasurementControl.ShowStatus(StatusMessageType.OK, "");
            }
        }

        #endregion

        public override void RegisterWatchers(EvmeVio.Application.Broker.IModuleBroker broker)
        {
            // Other modules reach this object through the broker by the name "TanitaScale".
            broker.AddModuleService("TanitaScale", new GetTanitaInterfaceDelegate(GetInterface));
            base.RegisterWatchers(broker);
        }

        public Image MeasurementButtonImage()
        {
            if (_tanitaController == null)
            {
                return null;
            }
            return _tanitaController.MeasurementButtonImage();
        }

        private ITanitaScale GetInterface()
        {
            return this;
        }



        public override void RegisterToWatchers(EvmeVio.Application.Broker.IModuleBroker broker)
        {
            base.RegisterToWatchers(broker);
        }

        public bool EnableModule
        {
            get { return IsActive; }
        }
    }
}
