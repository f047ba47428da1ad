/*
 * Runs a scale on a serial port for one measurement dialog at a time. ShowMeasurementForm rebuilds
 * the serial stack through InitializeHardware, fills a Member_Info from the customer data and
 * shows a modal EvderelMeasurementControl. Pressing start sends the member info to the scale.
 * uSerial then reports progress through OnResultDataReady, which updates the shared
 * EvderelInterface.Status, a progress status shown on the control, and the _resultExpected flag.
 * When data arrives while a result is expected, ReceiveInterfaceData converts it per scale model
 * into _result, which the dialog returns on OK. All state is held in static fields, so the
 * singleton and every caller share one port, one control and one result.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using JW_Common;
using JW_Data;
using JW_Data.MachineData;
using JW_Serial;
using JW_Language;

using EvmeVio.Application.Interfaces.Evderel.Controls;
using EvmeVio.Application.Interfaces.Evderel.Properties;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Evderel
{
    public class EvderelController
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(EvderelInterface));

        /// <summary>
        /// Created eagerly when the type loads, so Instance normally returns this object.
        /// </summary>
        private static EvderelController _instance = new EvderelController();

        private static EvderelInterfaceConfig _config;
        /// <summary>
        /// Set by Configure; InitializeHardware, ShutDownService and the data handler read it, so
        /// Configure has to run before any of them.
        /// </summary>
        private static EvderelUserConfig _userConfig;

        /// <summary>
        /// These are rebuilt by every InitializeHardware call, and ScaleData is the same object
        /// that is handed to uSerial.
        /// </summary>
        internal static uCOM CommunicationInterface { get; private set; }
        internal static uSerial SerialPort;
        internal static uData ScaleData;
        internal static uLANG ScaleLanguage;

        /// <summary>
        /// Non-null only while a measurement dialog exists; the serial handler checks it before it
        /// touches the display.
        /// </summary>
        private static EvderelMeasurementControl _control;
        private static Member_Info _userInfo;
        private static EvderelResult _result;
        /// <summary>
        /// Last progress state derived from the serial events; it is pushed to the control after
        /// each event.
        /// </summary>
        private static MeasurementProgressStatus _measurementProgressStatus = MeasurementProgressStatus.Unknown;

        /// <summary>
        /// True while the next received data should be converted into a result; the serial status
        /// events set and clear it, and it is cleared again once a non-null result is parsed.
        /// </summary>
        private static bool _resultExpected = false;

        public EvderelController()
        {

        }

        public static EvderelController Instance
        {
            get { return _instance ?? (_instance = new EvderelController()); }
        }

        /// <summary>
        /// Only stores both configs for the static members; the hardware is set up later, once per
        /// dialog.
        /// </summary>
        internal void Configure(EvderelInterfaceConfig config, EvderelUserConfig userConfig)
        {
            _config = config;
            _userConfig = userConfig;
        }

        /// <summary>
        /// Resets the serial stack before each dialog. A running or failed session is shut down
        /// first, and an inactive user config leaves the interface Disabled. Otherwise the status
        /// goes to Stopped and new uCOM, language, data and uSerial objects are built, the port is
        /// opened and a check is sent. Any exception sets Error and is logged instead of
        /// propagating, so ShowMeasurementForm still goes on to show the dialog.
        /// </summary>
        private static void InitializeHardware()
        {
            if (EvderelInterface.Status == EvderelInterface.EvderelInterfaceStatus.Started || EvderelInterface.Status == EvderelInterface.EvderelInterfaceStatus.Error)
            {
                Instance.ShutDownService();
            }

            if (!_userConfig.IsActive)
            {
                EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Disabled;
                return;
            }

            // Stays Stopped until the serial handler reports an open or a connect, which move it
            // to Started or Connected.
            EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Stopped;

            try
            {
                CommunicationInterface = new uCOM();
                // application path setup
                CommunicationInterface.SetGSAppPath(GetApplicationsPath() + "\\");

                // Language resources preparation        
                ScaleLanguage = new uENG_Lang(CommunicationInterface);

                // create Data class - Data means a scale type

                switch (_userConfig.ScaleModelID)
                {
                    case "X-CONTACT 357":
                        ScaleData = new uXC357(CommunicationInterface, ScaleLanguage);
                        break;
                    case "XBIA 900":
                        ScaleData = new uXBIA900(CommunicationInterface, ScaleLanguage);
                        break;
                    // VENUS 5.5 gets no data object; it is logged and marked Error while the rest
                    // of the setup still runs.
                    case "VENUS 5.5":
                        _logger.Error("Unsupported scale type: Evderel VENUS. Interface disabled.");
                        EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Error;
                        break;
                    case "IOI 353":
                        ScaleData = new uIOI353(CommunicationInterface, ScaleLanguage);
                        break;
                    // The switch compares exactly and case-sensitively, so any ID spelled
                    // differently falls back to the X-CONTACT 357 data object.
                    default:
                        ScaleData = new uXC357(CommunicationInterface, ScaleLanguage);
                        _logger.Warn("Unknown scale type" + _userConfig.ScaleModelID + ". Set by default to X-CONTACT 357");
                        break;
                }


                // instantiate uSerial class
                SerialPort = new uSerial(CommunicationInterface, ScaleLanguage, ScaleData, 1, 38400, Parity.None, 8, StopBits.One,
                    2048, 2048, 500, 500);

                // reassign a scale type (delicate program) - data and scale type should be same
                SerialPort.SetData(ScaleData);

                // set event handler ( it is called when measurement data in serial port arrive)
                SerialPort.DataReadyEvent += OnResultDataReady;

                // reassign a scale type (delicate program) - data and scale type should be same
                SerialPort.SetData(ScaleData);

                // assign a port number

                SerialPort.SetPortNo(_userConfig.ComPort);

                // open a port
                SerialPort.Open();

                _logger.Debug("Serial port COM" + _userConfig.ComPort + " opened. Port state is " + SerialPort.IsSerialConn);

                // The handler is already attached at this point, so any status events that Open
                // and SendCheck raise reach OnResultDataReady.
                SerialPort.SendCheck();


            }

            catch (Exception ex)
            {
                EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Error;
                _logger.Error("Error initializing Evderel Scale Type" + _userConfig.ScaleModelID + " on serial port" + _userConfig.ComPort +
                              ". Port state is " + (SerialPort != null && SerialPort.IsSerialConn) + "\r\n" + ex);
            }
        }

        /// <summary>
        /// Returns the directory of the entry assembly's file without a trailing separator, which
        /// is why InitializeHardware appends a backslash.
        /// </summary>
        public static string GetApplicationsPath()
        {
            FileInfo fileinformaition = new FileInfo(Assembly.GetEntryAssembly().Location);
            return fileinformaition.DirectoryName;

        }

        // event handler from uSerial
        private static void OnResultDataReady(enm_Serial_Status serialStatusValue)
        {
            // Each uSerial status first goes to the control's debug display. It is then mapped
            // onto EvderelInterface.Status, which also refreshes the status bar icon, and onto
            // _measurementProgressStatus, whose final value is shown on the control. Statuses in
            // the no-action group change neither.
            if (_control != null)
            {
                _control.DebugStatusDisplay(serialStatusValue);

            }

            switch (serialStatusValue)
            {
                case enm_Serial_Status.RS_SERIALOPEN: // comport oepn
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Started;
                    _measurementProgressStatus = MeasurementProgressStatus.Idle;
                    break;

                case enm_Serial_Status.RS_SERIALCLOSE: // comport close	
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Stopped;
                    _measurementProgressStatus = MeasurementProgressStatus.NotConnected;
                    break;

                case enm_Serial_Status.RS_SERIALCONNECT: // serial connect okay		
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Connected;
                    _measurementProgressStatus = MeasurementProgressStatus.Idle;
                    break;

                case enm_Serial_Status.RS_SERIALDISCONNECT: // serial disconnect		
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Stopped;
                    // A disconnect during the impedance step ends the measurement without data;
                    // any other disconnect means the scale is simply not connected.
                    _measurementProgressStatus = _measurementProgressStatus == MeasurementProgressStatus.MeasureImpedance
                        ? MeasurementProgressStatus.MeasurementFinishedNoDataReceived
                        : MeasurementProgressStatus.NotConnected;

                    break;

                case enm_Serial_Status.RS_SERIALDATARECEIVE: // data arrve on rs232c

                    _measurementProgressStatus = MeasurementProgressStatus.DataReceived;
                    // For XBIA 900 every data arrival counts as a result; other models only count
                    // it after RS_MEASUREIMPEDANCE has set the flag.
                    if (_userConfig.ScaleModelID == "XBIA 900")
                    {
                        _resultExpected = true; // Measurement results are sent back automatically when they are available.
                    }

                    // The data is acknowledged only when ReceiveInterfaceData read non-empty data
                    // without an exception.
                    if (Instance.ReceiveInterfaceData())
                    {
                        SerialPort.SendReceiveOk();
                    }
                    break;

                case enm_Serial_Status.RS_SERIALWRITE_ERR: // serial write error
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Error;
                    break;

                case enm_Serial_Status.RS_SERIALOPEN_ERR: // comport open error	
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Error;
                    _measurementProgressStatus = MeasurementProgressStatus.NotConnected;
                    break;

                case enm_Serial_Status.RS_SERIALEND:
                    _measurementProgressStatus = MeasurementProgressStatus.MeasurementFinished;
                    break;

                case enm_Serial_Status.RS_MEMBERDATACONFIRM:
                    _measurementProgressStatus = MeasurementProgressStatus.ConfirmMemberInfo;
                    _resultExpected = false; // start at first receive
                    break;

                case enm_Serial_Status.RS_MEASUREWEIGHT:
                    _resultExpected = false; // start at first receive
                    _measurementProgressStatus = MeasurementProgressStatus.MeasureWeight;
                    break;

                case enm_Serial_Status.RS_MEASUREIMPEDANCE:
                    _measurementProgressStatus = MeasurementProgressStatus.MeasureImpedance;
                    _resultExpected = true;// Expect and process measurement data.
                    break;

                case enm_Serial_Status.RS_WAITCONFIRM:
                    _measurementProgressStatus = MeasurementProgressStatus.StepOn;
                    break;

                case enm_Serial_Status.RS_MEMBERGETCONFIRM:
                    _measurementProgressStatus = MeasurementProgressStatus.ReceivingUserData;
                    _resultExpected = false; // start at first receive
                    break;

                case enm_Serial_Status.RS_MACHINENOTSEND:
                    _measurementProgressStatus = MeasurementProgressStatus.NotConnected;
                    break;
                // no actions
                case enm_Serial_Status.AC_START: break;
                case enm_Serial_Status.RS_CHECKCONFIRM: break;
                case enm_Serial_Status.RS_SERIALOOK: break;
                case enm_Serial_Status.RS_MEASUREDATA: break;
                case enm_Serial_Status.RS_WATER: break;
                case enm_Serial_Status.RS_WATERCONFIRM: break;
                case enm_Serial_Status.RS_UNKNOWN_ERR: break;





            }


            if (_control != null)
            {
                _control.ScaleStatusDisplay = _measurementProgressStatus;

            }
        }

        /// <summary>
        /// Reads the buffered measurement string; empty data returns false. With a result expected,
        /// the string is split into ';'-separated fields for the current member and converted by
        /// model. The outcome is stored in _result even when it is null, and the member info is
        /// sent again. A non-null result clears the flag and marks the control complete. Any
        /// exception inside the try returns false, so the caller sends no acknowledgement.
        /// </summary>
        private bool ReceiveInterfaceData()
        {
            bool result = false;

            string measurementdata = SerialPort.GetMeasureData();

            try
            {
                if (!measurementdata.Equals(string.Empty))
                {

                    if (_resultExpected)
                    {
                        string seperatedMeasurementData = ScaleData.GetMemberInterfaceData(measurementdata, _userInfo, ";");
                        EvderelResult measurementResult = ConvertDataToResultDataStructure(seperatedMeasurementData, _userConfig.ScaleModelID);

                        if (measurementResult != null)
                        {
                            _resultExpected = false; // measurement result received.
                            _control.MeasurementComplete = true;
                        }

                        _result = measurementResult;

                        SerialPort.SendMember(_userInfo);
                    }

                    result = true;

                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Matches the configured ID exactly. X-CONTACT 357 and XBIA 900 have their own parsers,
        /// and every other ID, IOI 353 included, takes the standard one.
        /// </summary>
        private EvderelResult ConvertDataToResultDataStructure(string separatedData, string scaleTypeID)
        {
            if (scaleTypeID == "X-CONTACT 357")
            {
                return EvderelResult.XContact357ResultStringToEvderelResult(separatedData);
            }

            if (scaleTypeID == "XBIA 900")
            {
                return EvderelResult.XBIA900ResultStringToEvderelResult(separatedData);
            }

            return EvderelResult.EvderelStandardResultStringToEvderelResult(separatedData);
        }

        /// <summary>
        /// Each step has its own try, so a failure in one, such as the status bar update, does not
        /// skip dropping the uCOM reference or closing the port. The status ends as Stopped, or
        /// Disabled when the user config is inactive; errors from closing the port are discarded.
        /// </summary>
        internal void ShutDownService()
        {
            try
            {
                EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Stopped;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            CommunicationInterface = null;

            try
            {
                if (!_userConfig.IsActive)
                {
                    EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Disabled;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            try
            {
                if (SerialPort != null && SerialPort.IsSerialConn)
                {
                    SerialPort.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        internal void CleanUp()
        {
        }

        /// <summary>
        /// Lists the port names known to the system; any exception yields an empty array, so
        /// callers get no exception from here.
        /// </summary>
        internal static string[] GetAvailableComPorts()
        {
            try
            {
                return System.IO.Ports.SerialPort.GetPortNames();
            }
            catch (Exception)
            {
                return new string[0] { };
            }
        }

        /// <summary>
        /// Runs one measurement session and blocks until the modal dialog closes. The hardware is
        /// reinitialized first, and an inactive config returns null without showing a dialog. On OK
        /// with the port still connected, the control is released and the port is closed. OK
        /// returns _result, which can still be null, and any other dialog result returns null.
        /// </summary>
        internal EvderelResult ShowMeasurementForm(EvderelCustomerData customerData)
        {
            InitializeHardware();

            if (!_userConfig.IsActive)
            {
                return null;
            }

            _control = new EvderelMeasurementControl { ActivateStatusDisplay = false };
            _control.StartMeasurementClick += OnStartMeasurementClick;

            // The ID is upper-cased, so "ab12" becomes "AB12", and the weight is sent as "0".
            _userInfo = new Member_Info
            {
                strMemberID = customerData.ID.ToUpper(),
                strMemberName = customerData.Name,
                strGender = customerData.Gender,
                strAge = customerData.Age,
                strHeight = customerData.SizeInCm,
                strWeight = "0",
            };
            // Sets the initial display from the status that InitializeHardware left behind.
            DisplayCurrentInterfaceStatusInDialog(_control);

            // check if device is present. Do not remove otherwise Evderel device will not reply - don't know why.
            if (SerialPort != null && SerialPort.SendCheck())
            {
                _measurementProgressStatus = MeasurementProgressStatus.Idle;
            }

            // Blocks here while the serial events and start clicks update the shared static state.
            DialogResult result = EvmeVioUI.Instance.ShowDialog(_control, Globalization.GlobalizationManager.Instance.GetString(typeof(EvderelMeasurementControl), "MeasurementDialogHeadline"), 400, 480, false, true);

            if (result == DialogResult.OK)
            {
                if (SerialPort != null && SerialPort.IsSerialConn)
                {
                    _control.StartMeasurementClick -= OnStartMeasurementClick;
                    _control.Dispose();
                    _control = null;
                    SerialPort.Close();
                }
                return _result;
            }

            return null;

        }

        /// <summary>
        /// Only Started, Error and Stopped change the display; Connected and Disabled leave the
        /// control as it is.
        /// </summary>
        private static void DisplayCurrentInterfaceStatusInDialog(EvderelMeasurementControl control)
        {
            switch (EvderelInterface.Status)
            {
                default:
                    return;

                case EvderelInterface.EvderelInterfaceStatus.Started:
                    control.ScaleStatusDisplay = MeasurementProgressStatus.Idle;
                    return;

                case EvderelInterface.EvderelInterfaceStatus.Error:
                    control.ScaleStatusDisplay = MeasurementProgressStatus.Error;
                    return;

                case EvderelInterface.EvderelInterfaceStatus.Stopped:
                    control.ScaleStatusDisplay = MeasurementProgressStatus.NotConnected;
                    return;
            }
        }

        /// <summary>
        /// Enables the status display and sends the member info, after which the scale starts
        /// measuring. When a previous result exists, the scale is checked and sent the member info,
        /// _result is cleared, and the UI thread sleeps 2000 ms before the member info is sent once
        /// more.
        /// </summary>
        private static void OnStartMeasurementClick(object sender, EventArgs e)
        {
            _control.ActivateStatusDisplay = true;

            if (_result != null) // for repeat
            {
                SerialPort.SendCheck();

                SerialPort.SendMember(_userInfo);

                _result = null;
                System.Threading.Thread.Sleep(2000);
            }

            // send user data, measurement process will start afterwards automatically
            SerialPort?.SendMember(_userInfo);
        }

        internal static void StopMeasurement()
        {

        }

        /// <summary>
        /// Closes the session the same way the module shutdown does.
        /// </summary>
        internal void Dispose()
        {
            ShutDownService();
        }
    }
}
