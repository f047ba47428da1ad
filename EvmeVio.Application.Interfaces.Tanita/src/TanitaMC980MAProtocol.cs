/*
 * Drives a Tanita MC-980MA body fat scale over a serial port and turns its comma-separated result
 * lines into BodyfatResult objects. A caller sets the port parameters with Configure, or keeps the
 * defaults, and opens the port with InitPort. StartMeasurement then switches the scale to PC mode,
 * sends clothing weight, gender, body type, height, age and target fat one command at a time,
 * reads them back with D? and only after that sends the E or G execute command. Results arrive
 * through the serial layer's ReceivedResultEvent; OnReceivedResultEvent parses each line with
 * ProcessResult, using the weight-only flag stored at start, and forwards it through
 * ReceiveTanitaResult. InterfaceStatus is shared text state: the private StartMeasurement writes
 * it and the public one reads it back to decide success. The nested MC980MADataLine is a second
 * parser for the same code-then-value line format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Interfaces.Tanita.Controls;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Represents the communication protocol for the tanita bodyfat measurement-
    /// device "Tanita MC-980MA"
    /// </summary>
    internal class TanitaMC980MAProtocol : ITanitaProtocol, IDisposable
    {
        #region logging
        /// <summary>
        /// Shared by every instance; used here to log a refused execute command and a full result
        /// whose field count differs from NummberOfResultComponents.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TanitaMC980MAProtocol));
        #endregion

        #region protocol definition

        /// <summary>
        /// PC mode / manual mode
        /// </summary>
        private const string CMD_PCMODE = "M";

        /// <summary>
        /// Query the status of the scale
        /// </summary>
        private const string CMD_CHECKSTATUS = "S?";

        /// <summary>
        /// First stage: set target weight (clothing)
        /// Send:        D0Weight<CR><LF>  <CR><LF> are Carriage return and Line feed
        /// Receive:    D0 <CR><LF>
        /// </summary>
        private const string CMD_TARAWEIGHT = "D0";

        /// <summary>
        /// Second stage: set gender
        /// Send:        D1Gender<CR><LF> 1: Male, 2: Female
        /// Receive:    D1 <CR><LF> normal
        ///             D1E <CR><LF> incorrect data
        /// </summary>
        private const string CMD_GENDER = "D1";

        /// <summary>
        /// Second stage: set body type
        /// Send:        D2BodyType<CR><LF>
        /// Receive:    D2 <CR><LF> normal
        ///             D2E <CR><LF> incorrect data
        /// </summary>
        private const string CMD_BODYTYPE = "D2";

        private const string CMD_RESULTNUMBER = "D5";

        /// <summary>
        /// Second stage: set size in cm
        /// Send:        D3Size<CR><LF>
        /// Receive:    D3 [CR : CR + LF] : normal
        ///             D3E [CR : CR + LF] : incorrect data
        /// </summary>
        private const string CMD_SIZEINCM = "D3";

        /// <summary>
        /// Second stage: set age
        /// Send:        D4Age<CR><LF>   Age  : 05 to 99 (5 to 99 years)<CR><LF>
        /// Receive:    D4 [CR : CR + LF] : normal
        ///             D4E [CR : CR + LF] : incorrect data
        /// </summary>
        private const string CMD_AGE = "D4";

        /// <summary>
        /// Second stage: set target fat percentage
        /// Send:        D6FatP<CR><LF> FatP : 00 to 99 (0% to 99%)<CR><LF>
        /// Receive:    D6 [CR : CR + LF] : normal
        ///             D6E [CR : CR + LF] : incorrect data
        /// </summary>
        private const string CMD_TARGETBODYFAT = "D6";

        /// <summary>
        /// Query: process parameters
        /// Send:        D?<CR><LF>
        /// Receive:    the registered parameters, one per line
        /// </summary>
        private const string CMD_PROCESSPARAMETERS = "D?";

        /// <summary>
        /// Carry out weight only measurement
        /// Send:        E<CR><LF>
        /// Return process to process setting after end of the measurement.
        /// </summary>
        private const string CMD_EXECUTEWEIGHTONLY = "E";

        /// <summary>
        /// Conduct measurement with weight and body fat
        /// Send:        G<CR><LF>
        /// Return process to process setting after end of the measurement
        /// </summary>
        private const string CMD_EXECUTEWITHBODYFAT = "G";

        /// <summary>
        /// Cancel measurement, go back to standby condition
        /// Send:        q<CR><LF>
        /// Receive:    q [CR + LF]
        /// </summary>
        private const string CMD_CANCELMEASUREMENTANDSTANDBY = "q";

        /// <summary>
        /// Key Panel command Single-stage beep
        /// Send:        Z1<CR><LF>
        /// </summary>
        private const string CMD_SINGLEBEEP = "Z1";

        /// <summary>
        /// Key Panel command Double-stage beep
        /// Send:        Z2<CR><LF>
        /// </summary>
        private const string CMD_DOUBLEBEEP = "Z2";

        /// <summary>
        /// Returned data at an error
        /// </summary>
        private const string RCV_ERROR = "!";

        /// <summary>
        /// Returned data at success
        /// </summary>
        private const string RCV_OK = "@";

        /// <summary>
        /// Returned data in case of a gender setting error
        /// </summary>
        private const string RCV_ERRORCODEGENDER = "D1!";

        /// <summary>
        /// Number of components per result
        /// </summary>
        private const int NummberOfResultComponents = 74;
        #endregion protocol definition



        #region ITanitaProtocol implementation

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public event EventHandler ConnectionLostEvent;

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public string InterfaceStatus { get; private set; }

        /// <summary>
        /// Defaults used until Configure replaces them: empty port name, 9600 baud, 8 data bits, no
        /// parity, one stop bit, no handshake, ASCII and CR LF line ends. InitPort passes this
        /// object to OpenSerialPort, and ConnectionInfo formats it.
        /// </summary>
        private ComParameters _comParameters = new ComParameters("", Handshake.None, 9600, 8, Parity.None, Encoding.ASCII, StopBits.One,"\r\n");

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public Image Logo()
        {
            // Without a communication object no port has been opened yet, so the broken logo is
            // shown.
            if (_communications != null)
            {
                // The normal logo needs both an open port and a CommStatus other than the exact
                // text Timeout; any other status string counts as working.
                if (_communications.CheckPortStatus && _communications.CommStatus != "Timeout")
                {
                    return Properties.Resources.TanitaInterfaceLogo;
                }
            }

            return Properties.Resources.TanitaInterfaceBroken;
        }

        public TanitaController.ProtocolType Protocol
        {
            get
            {
                return TanitaController.ProtocolType.TanitaSC330S;
            }
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public TanitaController.ProtocolType ImplementedProtocol { get { return TanitaController.ProtocolType.TanitaMC980MA; } }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public void CloseConnection()
        {
            // Unload runs first so that the reset in StopMeasurement is sent over the port before
            // CloseSerialPort is called.
            this.Unload();
            if (_communications != null)
            {
                _communications.CloseSerialPort();
            }
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public void Configure(string xml)
        {
            // FromXml replaces the whole parameter object, so no default from the field
            // initializer survives a Configure call.
            _comParameters = new ComParameters().FromXml(xml);
            // An empty or null NewLineCode from the xml falls back to CR LF, the terminator shown
            // for every command in the protocol definitions above.
            if (String.IsNullOrEmpty(_comParameters.NewLineCode))
                _comParameters.NewLineCode = "\r\n";
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        /// <returns></returns>
        public string[] GetPorts()
        {
            return TanitaSerialCommunication.GetAvailablePorts();
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public Image MeasurementButtonImage
        {
            get { return Properties.Resources.MC980MA95; }
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public Control UserConfigurationControl
        {
            get
            {
                // A new control is created on every read of the property, with the port list
                // queried at that moment.
                return new SerialPortConfigControl()
                             {
                                 ComPorts = TanitaSerialCommunication.GetAvailablePorts()
                             };
            }
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public string ConnectionInfo()
        {
            // The pieces are joined without separators between baud rate, data bits, parity and
            // stop bits, so the defaults with port COM3 read "COM3 96008NoneOne None Encoding: "
            // followed by the encoding's string form.
            return _comParameters.PortName + " " +
                         _comParameters.BaudRate +
                         _comParameters.DataBits +
                         _comParameters.Parity +
                         _comParameters.StopBits + " " +
                         _comParameters.Handshake +
                         " Encoding: " + _comParameters.Encoding;
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public bool InitPort()
        {
            // The communication object is created once and reused by later InitPort calls,
            // including after CloseConnection.
            if (_communications == null)
            {
                _communications = new TanitaSerialCommunication();
            }

            // The handler is removed before it is added, so calling InitPort twice without
            // closing still delivers each result once.
            _communications.OpenSerialPort(_comParameters);
            // Autostop is switched off; the listener is instead stopped explicitly in
            // OnReceivedResultEvent once a line that is not a status message arrives.
            _communications.Autostop = false;
            _communications.ReceivedResultEvent -= this.OnReceivedResultEvent;
            _communications.ReceivedResultEvent += this.OnReceivedResultEvent;


            // The return value is only the port state after opening; no command is exchanged with
            // the scale here.
            return _communications.CheckPortStatus; 
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public void Unload()
        {
            // StopMeasurement does not touch InterfaceStatus, so after Unload the status still
            // reads Unloading.
            InterfaceStatus = "Unloading";
            this.StopMeasurement();
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public void StopMeasurement()
        {
            // Without a communication object nothing was opened, so there is nothing to reset.
            if (_communications != null)
            {
                // The reset is only tried on an open port, and the bool from Reset is discarded,
                // so StopMeasurement never reports whether the scale answered with @.
                if (_communications.CheckPortStatus)
                {
                    this.Reset();
                }
            }
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            // The && short-circuits, so with no open port SendParameters is not called.
            // SendParameters sets its own status on some failures, but the generic not-accepted
            // status at the end of this method overwrites it.
            if (this.CheckConnectionStatus() &&
                SendParameters(parameters.TaraValue,
                    parameters.Gender,
                    parameters.Bodytype,
                    parameters.Size,
                    parameters.Age,
                    parameters.TargetPercentage))
            {
                // This intermediate status is always replaced below, either by the text of the
                // private StartMeasurement or by the started message.
                InterfaceStatus = "Parameters sent and accepted.";

                // A refusal from the scale ends here, with the refusal as the status.
                this.StartMeasurement(parameters.WeightOnly);
                // This compares against the exact text the private StartMeasurement assigns on
                // success, so the two strings must be changed together; a denial or a missing port
                // leaves a different status and this method returns false.
                if (InterfaceStatus != "Port listener activated.")
                {
                    return false;
                }
                // Stored only after the execute command was accepted; OnReceivedResultEvent reads
                // it to choose between weight-only and full result parsing.
                _lastMeasurementWeightOnly = parameters.WeightOnly;

                InterfaceStatus = "Parameters sent and accepted. Measurement started.";
                return true;
            }

            InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
            return false;
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        public bool CheckConnectionStatus()
        {
            // True only when a communication object exists and reports an open port; no command is
            // sent to the scale.
            if (_communications != null)
            {
                return _communications.CheckPortStatus;
            }

            return false;
        }


        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="gender"></param>
        /// <param name="bodytype"></param>
        /// <param name="size"></param>
        /// <param name="age"></param>
        /// <param name="taraValue"></param>
        /// <param name="targetPercentage"></param>
        /// <param name="weightOnly"></param>
        /// <param name="additionalParameters"></param>
        /// <returns></returns>
        public BodyFatParameterSet ParameterSetFactory(int mode,
            EvmeVioCustomer.GenderType gender,
            TanitaController.TanitaBodyType bodytype,
            double size,
            int age,
            double taraValue,
            int targetPercentage,
            bool weightOnly,
            object[] additionalParameters)
        {
            // Every gender other than Male maps to Female and every body type other than Standard
            // maps to Athlet. additionalParameters is not read, and the clamping of height, age
            // and target fat happens later in SendParameters, not here.
            return new Mc980MAParameterSet(mode,
                (gender == EvmeVioCustomer.GenderType.Male
                    ? TanitaController.TanitaGender.Male
                    : TanitaController.TanitaGender.Female),
                (bodytype == TanitaController.TanitaBodyType.Standard
                    ? TanitaBodytype.Standard
                    : TanitaBodytype.Athlet),
                size,
                age,
                taraValue,
                targetPercentage,
                weightOnly);
        }

        /// <summary>
        /// See ITanitaProtocol Documentation
        /// </summary>
        /// <param name="value"></param>
        /// <param name="resultstring"></param>
        /// <returns></returns>
        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            // E0 through E9 are reported as Error, S6 as StepOn and S1 as StepOff, the same status
            // lines ProcessResult lets through without stopping the listener.
            if (resultstring == "E0" || resultstring == "E1" || resultstring == "E2" ||
                resultstring == "E3" || resultstring == "E4" || resultstring == "E5" ||
                resultstring == "E6" || resultstring == "E7" || resultstring == "E8" ||
                resultstring == "E9")
            {
                value = "";
                return StatusMessageType.Error;
            }
            if (resultstring == "S6")
            {
                value = "";
                return StatusMessageType.StepOn;
            }
            if (resultstring == "S1")
            {
                value = "";
                return StatusMessageType.StepOff;
            }

            // Any other text, including a full result line, also yields Error, and value is the
            // empty string in every branch.
            value = "";
            return StatusMessageType.Error;
        }

        #endregion ITanitaProtocol implementation

        #region communications

        /// <summary>
        /// Reset command; Reset counts it as successful only when the scale answers with RCV_OK.
        /// </summary>
        private const string CMD_RESET = "Q";

        /// <summary>
        /// Represents the active communication port to the scale
        /// </summary>
        private TanitaSerialCommunication _communications;

        /// <summary>
        /// Written by the public StartMeasurement and read by the result event handler; it is false
        /// until the first accepted measurement.
        /// </summary>
        private bool _lastMeasurementWeightOnly;

        /// <summary>
        /// Fixed to en-US so doubles are written with a point as decimal separator whatever the
        /// machine culture is; 1.5 with the format 00.0 becomes 01.5 here, not 01,5 as under a
        /// culture such as German.
        /// </summary>
        private readonly CultureInfo protocolNumberFormat = new CultureInfo("en-us");

        private bool Reset()
        {
            // True only when the reply text is exactly @; any other reply, including an empty one,
            // gives false.
            return _communications.SendAndReceive(CMD_RESET, false, 100) == RCV_OK;
        }

        /// <summary>
        /// D0    Target weight("tara") set (clothing weight between 0.3kg and 15.0kg)
        /// </summary>
        /// <param name="clothingWeight"></param>
        /// <returns></returns>
        private bool SendClothingWeight(double clothingWeight)
        {
            // The weight is sent as D0 followed by the value with one decimal and at least two
            // integer digits, so 1.5 kg becomes D001.5. Only an exact D0 echo counts; D0E or an
            // empty reply fails. No range check is made here, unlike height and age.
            return (_communications.SendAndReceive(CMD_TARAWEIGHT + clothingWeight.ToString("00.0", protocolNumberFormat), false, 100) == CMD_TARAWEIGHT);
        }

        /// <summary>
        /// D1    Gender set
        /// </summary>
        /// <param name="gender"></param>
        /// <returns></returns>
        private bool SendGender(TanitaController.TanitaGender gender)
        {
            // The enum's integer value is sent as one digit after D1; only an exact D1 echo
            // counts, so a reply such as RCV_ERRORCODEGENDER or D1E makes this return false.
            return (_communications.SendAndReceive(CMD_GENDER + ((int)gender).ToString("0"), false, 100) == CMD_GENDER);
        }

        /// <summary>
        /// D2    Body Type ("standard" or "athlete") set.
        /// </summary>
        /// <param name="bodyType"></param>
        /// <returns></returns>
        private bool SendBodyType(TanitaBodytype bodyType)
        {
            // Same pattern as gender: D2 plus the enum's integer value, successful only on an
            // exact D2 echo.
            return (_communications.SendAndReceive(CMD_BODYTYPE + ((int)bodyType).ToString("0"), false, 100) == CMD_BODYTYPE);
        }

        /// <summary>
        /// D3    Size set (at least 90cm)
        /// </summary>
        /// <param name="sizeInCm"></param>
        /// <returns></returns>
        private bool SendSize(ref double sizeInCm)
        {
            // Heights below 90 are raised to 90 before sending; because the value is passed by
            // ref, the raised value is also what SendParameters later checks. 85 cm is sent as
            // D3090.0.
            if (sizeInCm < 90) sizeInCm = 90;

            // The format 000.0 pads to three integer digits, so 172 becomes D3172.0.
            return (_communications.SendAndReceive(CMD_SIZEINCM + sizeInCm.ToString("000.0", protocolNumberFormat), false, 100) == CMD_SIZEINCM);
        }

        /// <summary>
        /// D4    Age set (age between 05 and 99 years)
        /// </summary>
        /// <param name="age"></param>
        /// <returns></returns>
        private bool SendAge(ref int age)
        {
            // Age is clamped into 5 to 99 and written back through ref: 3 becomes 05 and 120
            // becomes 99, sent as D405 and D499.
            if (age > 99) age = 99;
            if (age < 05) age = 5;

            return (_communications.SendAndReceive(CMD_AGE + age.ToString("00"), false, 100) == CMD_AGE);
        }

        /// <summary>
        /// D6    Target body fat percentage set
        /// </summary>
        /// <param name="targetBodyFatPercentage"></param>
        /// <returns></returns>
        private bool SendTargetBodyFat(ref int targetBodyFatPercentage)
        {
            // Zero passes unchanged, 1 to 4 are raised to 5 and values above 99 lowered to 99, so
            // 3 is sent as D605 and 0 as D600. Negative values also pass the first test and become
            // 5.
            if (targetBodyFatPercentage != 0 && targetBodyFatPercentage < 5) targetBodyFatPercentage = 5;
            if (targetBodyFatPercentage > 99) targetBodyFatPercentage = 99;

            return (_communications.SendAndReceive(CMD_TARGETBODYFAT + targetBodyFatPercentage.ToString("00"), false, 100) == CMD_TARGETBODYFAT);
        }

        /// <summary>
        /// M1                PC mode set
        /// </summary>
        /// <returns></returns>
        private bool SetPCMode()
        {
            // Success requires an exact @ reply; SendParameters stops before any D command when
            // this fails.
            return (_communications.SendAndReceive("M1", false, 100) == RCV_OK);
        }

        /// <summary>
        /// M0                Manual mode set
        /// </summary>
        /// <returns></returns>
        private bool SetManualMode()
        {
            // Same @ check as SetPCMode, with M0 instead of M1.
            return (_communications.SendAndReceive("M0", false, 100) == RCV_OK);
        }

        /// <summary>
        /// Sends the measurement parameters to the scale and checks them afterwards.
        /// </summary>
        /// <param name="taraWeight">clothing weight</param>
        /// <param name="gender">gender 1 = Male, 2 = Female</param>
        /// <param name="bodytype">"body type" defines "Standard" and "Athlete"</param>
        /// <param name="sizeInCm">size in cm, at least 90cm</param>
        /// <param name="age">age can be 5 to 99</param>
        /// <param name="bodyFatTargePercentage">body fat target percentage can be 0 or 5 to 99</param>
        /// <returns>True if the parameters were sent and checked</returns>
        private bool SendParameters(double taraWeight,
            TanitaController.TanitaGender gender,
            TanitaBodytype bodytype,
            double sizeInCm,
            int age,
            int bodyFatTargePercentage)
        {
            // Each step depends on the one before: PC mode must be accepted before any D command,
            // and the first rejected command ends the sequence with false. Such an early false
            // leaves InterfaceStatus as it was; only the final check and the missing-port case set
            // it.
            if (_communications != null)
            {
                if (_communications.CheckPortStatus)
                {
                    if (!SetPCMode())
                        return false;

                    // Each step is followed by a 200 ms pause on the calling thread, so a fully
                    // successful run sleeps for eight pauses, 1.6 seconds, on top of the time
                    // spent waiting for replies.
                    Thread.Sleep(200);
                    if (!SendClothingWeight(taraWeight))
                        return false;

                    Thread.Sleep(200);
                    if (!SendGender(gender))
                        return false;

                    Thread.Sleep(200);
                    if (!SendBodyType(bodytype))
                        return false;
                    Thread.Sleep(200);

                    // sizeInCm, age and bodyFatTargePercentage are passed by ref, so the clamped
                    // values replace this method's locals and CheckParameters compares the scale's
                    // registers against what was actually sent; age 3 is checked as 05.
                    if (!SendSize(ref sizeInCm))
                        return false;
                    Thread.Sleep(200);
                    if (!SendAge(ref age))
                        return false;
                    Thread.Sleep(200);
                    if (!SendTargetBodyFat(ref bodyFatTargePercentage))
                        return false;
                    Thread.Sleep(200);
                    // The D? read-back is the last gate: even when every command was echoed, a
                    // value not found in the registered parameters returns false with a
                    // communication error status.
                    if (this.CheckParameters(taraWeight, gender, bodytype, sizeInCm, age, bodyFatTargePercentage) == TanitaController.TanitaResult.OK)
                    {
                        InterfaceStatus = "MC980MA: Parameters set and checked.";
                        Thread.Sleep(200);
                        return true;
                    }
                    else
                    {
                        InterfaceStatus = "MC980MA communication error.";
                        Thread.Sleep(200);
                        return false;
                    }
                }
            }

            // Reached only when there is no communication object or its port is closed; a failure
            // inside the sequence returns earlier without this status.
            InterfaceStatus = "Failed to send parameters. No communication port!";
            return false;
        }

        private void StartMeasurement(bool weightOnly)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                string result;
                // The execute command, E for weight only or G with body fat, counts as accepted
                // only when the reply is the empty string; any text, such as an error code, is
                // treated as a denial and logged together with the command.
                if ((result = _communications.SendAndReceive((weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT), false, 100)) == string.Empty)
                {
                    // Listening is started through a static member of TanitaSerialCommunication,
                    // while OnReceivedResultEvent stops it through the instance.
                    TanitaSerialCommunication.StartTanitaListener();
                    // The public StartMeasurement compares against this exact text to detect that
                    // the measurement started.
                    InterfaceStatus = "Port listener activated.";
                }
                else
                {
                    // The status names only the command letter; the scale's reply text goes only
                    // to the log.
                    InterfaceStatus = "Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT);
                    Logger.Error("MC980MA Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT) + " " + result);
                }
            }
            else
            {
                InterfaceStatus = "No communication port!";
            }
        }

        /// <summary>
        /// Queries the Tanita MC-980MA for the registered parameter set
        /// and compares it to the one commited
        /// </summary>
        /// <param name="taraWeight"></param>
        /// <param name="gender"></param>
        /// <param name="bodytype"></param>
        /// <param name="sizeInCm"></param>
        /// <param name="age"></param>
        /// <param name="targetBodyFatPercentage"></param>
        /// <returns>OK if all parameters were found, Error otherwise</returns>
        private TanitaController.TanitaResult CheckParameters(
            double taraWeight, 
            TanitaController.TanitaGender gender, 
            TanitaBodytype bodytype, 
            double sizeInCm, 
            int age, 
            int targetBodyFatPercentage)
        {
            if (_communications != null)
            {
                List<string> registeredParameters;
                // The serial layer sends D? and returns the scale's reply lines; each expected
                // code and formatted value is then searched for in that list.
                registeredParameters = _communications.CheckParameters(CMD_PROCESSPARAMETERS);

                // Values are formatted exactly as the Send methods formatted them, so height 172
                // is searched as D3172.0 and target fat 0 as D600. The nested ifs and the && chain
                // stop at the first parameter not found.
                if (CheckSingleParameter(ref registeredParameters, CMD_TARAWEIGHT, taraWeight.ToString("00.0", protocolNumberFormat)))
                {
                    if (CheckSingleParameter(ref registeredParameters, CMD_GENDER, ((int)gender).ToString("0")))
                    {
                        if (CheckSingleParameter(ref registeredParameters, CMD_BODYTYPE, ((int)bodytype).ToString("0")) &&
                            CheckSingleParameter(ref registeredParameters, CMD_SIZEINCM,sizeInCm.ToString("000.0", protocolNumberFormat)) &&
                            CheckSingleParameter(ref registeredParameters, CMD_AGE, age.ToString("00")) &&
                            CheckSingleParameter(ref registeredParameters, CMD_TARGETBODYFAT, targetBodyFatPercentage.ToString("00")))
                        {
                            return TanitaController.TanitaResult.OK;
                        }
                    }
                }
            }

            return TanitaController.TanitaResult.Error;
        }

        private static bool CheckSingleParameter(ref List<string> listOfRegisteredParameters, string identifyer,
                                                 string valueString)
        {
            // The match is a substring test on each line, not an equality test: a registered line
            // D3172.0 matches the search D3172.0, and so does a line with extra text around it.
            string searchString = identifyer + valueString;

            return listOfRegisteredParameters.Any(entry => entry.Contains(searchString));
        }

        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            // The raw line is read from ResultString when the event fires and parsed according to
            // the mode stored when the measurement was started.
            BodyfatResult res = ProcessResult(_communications.ResultString, _lastMeasurementWeightOnly);
            if (res != null)
            {
                // Status lines S6 and S1 keep the listener running so the final result can still
                // arrive; any other line, including an error code, stops it.
                if (res.ContainsStatusMessage == false)
                {
                    _communications.StopTanitaListener();
                }
            }


            // Subscribers are notified for every line, so they also receive step-on, step-off and
            // error results and must tell them apart by ContainsStatusMessage and ErrorOccured.
            if (ReceiveTanitaResult != null)
            {
                ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(res));
            }
        }

        /// <summary>
        /// Resultobject for the comparison in the TanitaBMMWindow
        /// </summary>
        /// <param name="resultString"></param>
        /// <param name="weightonly"></param>
        /// <returns></returns>
        private static BodyfatResult ProcessResult(string resultString, bool weightonly)
        {
            // The raw line is kept as ErrorString at first, so the E0 to E9 and ! branches below
            // return it as the error text.
            BodyfatResult result = new BodyfatResult(resultString)
                                       {
                                           ContainsStatusMessage = false,
                                           ErrorString = resultString,
                                           ErrorOccured = false
                                       };

            // "S6" (step-on) and "S1" (step-off) are status lines, not results. ContainsStatusMessage
            // keeps the listener running in OnReceivedResultEvent.
            if (resultString == "S6" || resultString == "S1")
            {
                result.ContainsStatusMessage = true;
                return result;
            }

            result.ContainsStatusMessage = false;
            // From here on the line counts as an error until it gets past the error-code checks
            // below.
            result.ErrorOccured = true;
            if (resultString == "E9" ||
                resultString == "E8" ||
                resultString == "E7" ||
                resultString == "E6" ||
                resultString == "E5" ||
                resultString == "E4" ||
                resultString == "E3" ||
                resultString == "E2" ||
                resultString == "E1" ||
                resultString == "E0")
            {
                return result;
            }
            // A lone ! is RCV_ERROR and is returned as an error with that text.
            if (resultString == "!")
            {
                return result;
            }

            #region ResultParsing

            // The line alternates field codes and values, e.g. Wk,72.4,FW,18.3;
            // FindValueByIdentifyer takes the element after a code.
            string[] res = resultString.Split(',');

            result.ContainsStatusMessage = false;
            result.ErrorOccured = false;
            result.ErrorString = "";
            bool resultTry;

            // Weight-only lines are read for Wk alone and every other field keeps its default. A
            // missing Wk gives the text -1 from FindValueByIdentifyer, which parses, so it is
            // stored as weight -1 with no error set.
            if (weightonly)
            {
                result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", res), out resultTry);
                if (resultTry == false)
                {
                    result.ErrorOccured = true;
                    result.ErrorString = "Weight only: Could not parse weight!";
                }

                return result;
            }

            // A field count other than 74 is only logged; parsing continues, and fields not
            // present get the -1 text from FindValueByIdentifyer.
            if (res.Length != NummberOfResultComponents)
            {
                Logger.Warn(
                    "Tanita MC 980 MA:Unexpected number of fields in result string.\r\n" + resultString);
            }



            result.DateOfMeasurement = ParseSaveDateTime(FindValueByIdentifyer("Da", res), FindValueByIdentifyer("Ti", res), out resultTry);
            // resultTry is overwritten by every call from here on and not checked, so a single
            // failed parse in a full result leaves 0 in that property, or -1 for phase angles,
            // with ErrorOccured still false.
            result.Mode = -1;
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(FindValueByIdentifyer("GE", res), out resultTry); // TanitaController.TanitaGender.Male:1; TanitaController.TanitaGender.Female:2 
            result.SizeInCm = ParseSaveInt(FindValueByIdentifyer("Hm", res), out resultTry);
            result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", res), out resultTry);
            result.BodyFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FW", res), out resultTry);
            result.BodyFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fW", res), out resultTry);
            result.LeanBodyMass = ParseSaveDouble(FindValueByIdentifyer("MW", res), out resultTry);
            result.BodyWaterMass = ParseSaveDouble(FindValueByIdentifyer("wW", res), out resultTry);
            result.Age = ParseSaveInt(FindValueByIdentifyer("AG", res), out resultTry);
            result.BMI = ParseSaveDouble(FindValueByIdentifyer("MI", res), out resultTry);
            result.BasalMetabolicRateKCal = ParseSaveInt(FindValueByIdentifyer("rB", res), out resultTry);
            result.LevelVisceralFat = ParseSaveInt(FindValueByIdentifyer("IF", res), out resultTry);
            // The impedance properties are set to -1 rather than read from the line.
            result.FullBodyImpedance = -1;
            result.ImpedanceRightLeg = -1;
            result.ImpedanceLeftLeg = -1;
            result.ImpedanceRightArm = -1;
            result.ImpedanceLeftArm = -1;
            result.RightLegFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FR", res), out resultTry);
            result.RightLegFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fR", res), out resultTry);
            result.RightLegLeanMass = ParseSaveDouble(FindValueByIdentifyer("MR", res), out resultTry);
            result.RightLegMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mR", res), out resultTry);
            result.LeftLegFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FL", res), out resultTry);
            result.LeftLegFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fL", res), out resultTry);
            result.LeftLegLeanMass = ParseSaveDouble(FindValueByIdentifyer("ML", res), out resultTry);
            result.LeftLegMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mL", res), out resultTry);
            result.RightArmFatPercentage = ParseSaveDouble(FindValueByIdentifyer("Fr", res), out resultTry);
            result.RightArmFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fr", res), out resultTry);
            result.RightArmLeanMass = ParseSaveDouble(FindValueByIdentifyer("Mr", res), out resultTry);
            result.RightArmMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mr", res), out resultTry);
            result.LeftArmFatPercentage = ParseSaveDouble(FindValueByIdentifyer("Fl", res), out resultTry);
            result.LeftArmFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fl", res), out resultTry);
            result.LeftArmLeanMass = ParseSaveDouble(FindValueByIdentifyer("Ml", res), out resultTry);
            result.LeftArmMuscleMass = ParseSaveDouble(FindValueByIdentifyer("ml", res), out resultTry);
            result.IntracellularWaterMass = ParseSaveDouble(FindValueByIdentifyer("wI", res), out resultTry);
            result.ExtracellularWaterMass = ParseSaveDouble(FindValueByIdentifyer("wO", res), out resultTry);
            result.MetabolicAge = ParseSaveDouble(FindValueByIdentifyer("rA", res), out resultTry);
            // Phase angles go through ParseSaveDoubleAbs, which stores the magnitude, so a reading
            // of -5.3 becomes 5.3.
            result.PhaseAngle50kHz_LL_LA = ParseSaveDoubleAbs(FindValueByIdentifyer("pH", res), out resultTry);
            result.PhaseAngle50kHz_LeftArm = ParseSaveDoubleAbs(FindValueByIdentifyer("pl", res), out resultTry);
            result.PhaseAngle50kHz_LeftLeg = ParseSaveDoubleAbs(FindValueByIdentifyer("pL", res), out resultTry);
            result.PhaseAngle50kHz_RightArm = ParseSaveDoubleAbs(FindValueByIdentifyer("pr", res), out resultTry);
            result.PhaseAngle50kHz_RightLeg = ParseSaveDoubleAbs(FindValueByIdentifyer("pR", res), out resultTry);
            result.PhaseAngle50kHz_RL_LL = ParseSaveDoubleAbs(FindValueByIdentifyer("pF", res), out resultTry);
            result.PhaseAngle50kHz_RL_RA = ParseSaveDoubleAbs(FindValueByIdentifyer("pM", res), out resultTry);
            result.BoneMass = ParseSaveDouble(FindValueByIdentifyer("bW", res), out resultTry);
            result.MuscleMass = ParseSaveDouble(FindValueByIdentifyer("mW", res), out resultTry);
            // Derived rather than read: muscle mass minus total body water, e.g. 55.0 - 40.5 =
            // 14.5. It relies on BodyWaterMass having been assigned from wW above.
            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;
            result.TrunkFatMass = ParseSaveDouble(FindValueByIdentifyer("fT", res), out resultTry);
            result.TrunkFatFreeMass = ParseSaveDouble(FindValueByIdentifyer("MT", res), out resultTry);
            result.TrunkFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FT", res), out resultTry);
            result.TrunkMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mT", res), out resultTry);
            #endregion

            return result;
        }

        /// <summary>
        /// Returns the element after the first exact, case-sensitive match, so FW and fW are
        /// separate codes and a code appearing twice yields its first value. A code at the very end
        /// gives empty text, which fails to parse; a code not present gives the text -1.
        /// </summary>
        private static string FindValueByIdentifyer(string identifyer, string[] mc980MAResults)
        {
            for (int i = 0; i < mc980MAResults.Length; i++)
            {
                if (mc980MAResults[i] == identifyer)
                {
                    if (i + 1 >= mc980MAResults.Length)
                    {
                        return ""; //not expected
                    }
                    return mc980MAResults[i + 1];
                }
            }
            return "-1";
        }

        private static int ParseSaveInt(string s, out bool result)
        {
            int resultInt;
            // On failure TryParse leaves 0, which is returned together with result false.
            result = Int32.TryParse(s, out resultInt);
            return resultInt;
        }

        private static double ParseSaveDouble(string s, out bool result)
        {
            double resultDouble;
            // NumberStyles.Any with en-US accepts a point as decimal separator plus signs,
            // thousands separators and currency symbols; a failed parse returns 0.
            result = Double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out resultDouble);
            return resultDouble;
        }

        private static double ParseSaveDoubleAbs(string s, out bool result)
        {
            double resultDouble;
            result = Double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out resultDouble);
            // Successful parses are returned as magnitudes, so -5.3 becomes 5.3; a failed parse
            // returns -1 instead of the 0 ParseSaveDouble gives.
            if (result)
            {
                resultDouble = Math.Abs(resultDouble);
            }
            else
            {
                resultDouble = -1;
            }
            return resultDouble;
        }

        private static DateTime ParseSaveDateTime(string dateString, string timeString, out bool result)
        {
            int hour;
            int minute;
            int year;
            int month;
            int day;

            // The date field is read by fixed positions: day from characters 0-1, month from 3-4
            // and the four-digit year from 6-9 ("dd/MM/yyyy"), and the time field gives hour from 0-1
            // and minute from 3-4. A field shorter than these positions makes Substring throw
            // instead of failing the parse.
            if (Int32.TryParse(dateString.Substring(0, 2), out day) &&
                Int32.TryParse(dateString.Substring(3, 2), out month) &&
                Int32.TryParse(dateString.Substring(6, 4), out year) &&
                Int32.TryParse(timeString.Substring(0, 2), out hour) &&
                Int32.TryParse(timeString.Substring(3, 2), out minute)
                )
            {
                result = true;
                // Seconds are always 0; a time 14:05 gives hour 14 and minute 5. Values that parse
                // but are out of range, such as month 13, make the DateTime constructor throw.
                return new DateTime(year, month, day, hour, minute, 0);
            }
            result = false;
            // Fixed fallback value, returned with result false when any of the five parts is not
            // numeric.
            return new DateTime(2000, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Returns the default serial port parameters of the scale as xml
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        internal static string ComParameters(string portName)
        {
            // Unlike the field defaults, this xml sets RequestToSend handshaking; the other
            // settings match them: 9600 baud, 8 data bits, no parity, one stop bit, ASCII and CR
            // LF.
            return new ComParameters()
                       {
                           BaudRate = 9600,
                           DataBits = 8,
                           Encoding = Encoding.ASCII,
                           Handshake = Handshake.RequestToSend,
                           NewLineCode = "\r\n",
                           Parity = Parity.None,
                           StopBits = StopBits.One,
                           PortName = portName
                       }.ToXml();
        }

        #endregion communications

        /// <summary>
        /// Represents a complete data line of the data received data MC980MA.
        /// </summary>
        internal class MC980MADataLine
        {
            /// <summary>
            /// Weight unit
            /// </summary>
            private enum WeightUnit
            {
                /// <summary>
                /// Kilogram
                /// </summary>
                Kg = 1
            }

            /// <summary>
            /// Length unit
            /// </summary>
            private enum LengthUnit
            {
                /// <summary>
                /// Centimeter
                /// </summary>
                Cm = 1
            }

            private enum CaloryUnit
            {
                KJ = 2,
                KCal = 3
            }

            #region Identifiers
            /// <summary>
            /// Codes that label fields in the comma-separated data line; each code is followed by
            /// its value in the next element, which GetEntryByDescriptor returns.
            /// </summary>
            public const string MC980MAHeaderDescriptorUserProfileUpdateCode = "{0";
            public const string MC980MAHeaderDescriptorMassUnit = "~0";          
            public const string MC980MAHeaderDescriptorLengthUnit = "~1";      
            public const string MC980MAHeaderDescriptorCalorimetricUnit = "~2";
            public const string MC980MAHeaderDescriptorModelNumber = "MO";     
            public const string MC980MAHeaderDescriptorIDNumber = "ID";
            public const string MC980MAFieldDescriptorMeasurementStatus = "St";
            public const string MC980MAFieldDescriptorDate = "Da";
            public const string MC980MAFieldDescriptorTime = "Ti";
            public const string MC980MAFieldDescriptorBodyType = "Bt";
            public const string MC980MAFieldDescriptorGender = "GE";
            public const string MC980MAFieldDescriptorAge = "AG";
            public const string MC980MAFieldDescriptorHeight = "Hm";
            public const string MC980MAFieldDescriptorWeight = "Wk";
            public const string MC980MAFieldDescriptorBodyFatPercentage = "FW";
            public const string MC980MAFieldDescriptorFatMass = "fW";
            public const string MC980MAFieldDescriptorFatFreeMass = "MW"; //Lean Body Mass
            public const string MC980MAFieldDescriptorMuscleMass = "mW";
            public const string MC980MAFieldDescriptorMuscleScore = "sW";
            public const string MC980MAFieldDescriptorBoneMass = "bW";
            public const string MC980MAFieldDescriptorTotalBodyWater = "wW";
            public const string MC980MAFieldDescriptorTotalBodyWaterPercentage = "ww";
            public const string MC980MAFieldDescriptorIntracellularWater = "wI";
            public const string MC980MAFieldDescriptorExtracellularWater = "wO";
            public const string MC980MAFieldDescriptorExtracellularWaterPercentage = "wo";
            public const string MC980MAFieldDescriptorBodyMassIndex = "MI"; // BMI
            public const string MC980MAFieldDescriptorStandardBodyWeight = "Sw";
            public const string MC980MAFieldDescriptorDegreeOfObesity = "OV";
            public const string MC980MAFieldDescriptorStandardFat = "Sf";
            public const string MC980MAFieldDescriptorStandardMuscleMass = "SM";
            public const string MC980MAFieldDescriptorVisceralFatRating = "IF";
            public const string MC980MAFieldDescriptorLegMuscleScore = "LP";
            public const string MC980MAFieldDescriptorBasalMetabolicRatekCal = "rB";
            public const string MC980MAFieldDescriptorBasalMetabolicRatekJ = "rb";
            public const string MC980MAFieldDescriptorrBasalMetabolicRateScore = "rJ";
            public const string MC980MAFieldDescriptorMetabolicAge = "rA";
            public const string MC980MAFieldDescriptorMuscleMassBalanceArm = "BA";
            public const string MC980MAFieldDescriptorMuscleMassBalanceLeg  = "BF";
            public const string MC980MAFieldDescriptorTargetBodyFat  = "gF";
            public const string MC980MAFieldDescriptorPredictedWeight  = "gW";
            public const string MC980MAFieldDescriptorPredictedFatMass  = "gf";
            public const string MC980MAFieldDescriptorFatToLooseOrGain = "gt";
            public const string MC980MAFieldDescriptorRightLegFatPercent = "FR";
            public const string MC980MAFieldDescriptorRightLegFatMass = "fR";
            public const string MC980MAFieldDescriptorRightLegFatFreeMass = "MR";
            public const string MC980MAFieldDescriptorRightLegMuscleMass = "mR";
            public const string MC980MAFieldDescriptorRightLegFatPercentScore = "SR";
            public const string MC980MAFieldDescriptorRightLegMuscleMassScore = "sR";
            public const string MC980MAFieldDescriptorLeftLegFatPercent = "FL";
            public const string MC980MAFieldDescriptorLeftLegFatMass = "fL";
            public const string MC980MAFieldDescriptorLeftLegFatFreeMass = "ML";
            public const string MC980MAFieldDescriptorLeftLegMuscleMass = "mL";
            public const string MC980MAFieldDescriptorLeftLegFatPercentScore = "SL";
            public const string MC980MAFieldDescriptorLeftLegMuscleMassScore = "sL";
            public const string MC980MAFieldDescriptorRightArmFatPercent = "Fr";
            public const string MC980MAFieldDescriptorRightArmFatMass = "fr";
            public const string MC980MAFieldDescriptorRightArmFatFreeMass = "Mr";
            public const string MC980MAFieldDescriptorRightArmMuscleMass = "mr";
            public const string MC980MAFieldDescriptorRightArmFatPercentScore = "Sr";
            public const string MC980MAFieldDescriptorRightArmMuscleMassScore = "sr";
            public const string MC980MAFieldDescriptorLeftArmFatPercent = "Fl";
            public const string MC980MAFieldDescriptorLeftArmFatMass = "fl";
            public const string MC980MAFieldDescriptorLeftArmFatFreeMass = "Ml";
            public const string MC980MAFieldDescriptorLeftArmMuscleMass = "ml";
            public const string MC980MAFieldDescriptorLeftArmFatPercentScore = "Sl";
            public const string MC980MAFieldDescriptorLeftArmMuscleMassScore = "sl";
            public const string MC980MAFieldDescriptorTrunkFatPercent = "FT";
            public const string MC980MAFieldDescriptorTrunkFatMass = "fT";
            public const string MC980MAFieldDescriptorTrunkFatFreeMass = "MT";
            public const string MC980MAFieldDescriptorTrunkMuscleMass = "mT";
            public const string MC980MAFieldDescriptorTrunkFatPercentScore = "ST";
            public const string MC980MAFieldDescriptorTrunkMuscleMassScore = "sT";
            public const string MC980MAFieldDescriptor_LL_LA_R1kHz = "aH";
            public const string MC980MAFieldDescriptor_LL_LA_X1kHz = "cH";
            public const string MC980MAFieldDescriptor_LL_LA_R5kHz = "GH";
            public const string MC980MAFieldDescriptor_LL_LA_X5kHz = "HH";
            public const string MC980MAFieldDescriptor_LL_LA_R50kHz = "RH";
            public const string MC980MAFieldDescriptor_LL_LA_X50kHz = "XH";
            public const string MC980MAFieldDescriptor_LL_LA_R250kHz = "JH";
            public const string MC980MAFieldDescriptor_LL_LA_X250kHz = "KH";
            public const string MC980MAFieldDescriptor_LL_LA_R500kHz = "LH";
            public const string MC980MAFieldDescriptor_LL_LA_X500kHz = "QH";
            public const string MC980MAFieldDescriptor_LL_LA_R1000kHz = "iH";
            public const string MC980MAFieldDescriptor_LL_LA_X1000kHz = "jH";
            public const string MC980MAFieldDescriptor_RightLeg_R1kHz = "aR";
            public const string MC980MAFieldDescriptor_RightLeg_X1kHz = "cR";
            public const string MC980MAFieldDescriptor_RightLeg_R5kHz = "GR";
            public const string MC980MAFieldDescriptor_RightLeg_X5kHz = "HR";
            public const string MC980MAFieldDescriptor_RightLeg_R50kHz = "RR";
            public const string MC980MAFieldDescriptor_RightLeg_X50kHz = "XR";
            public const string MC980MAFieldDescriptor_RightLeg_R250kHz = "JR";
            public const string MC980MAFieldDescriptor_RightLeg_X250kHz = "KR";
            public const string MC980MAFieldDescriptor_RightLeg_R500kHz = "LR";
            public const string MC980MAFieldDescriptor_RightLeg_X500kHz = "QR";
            public const string MC980MAFieldDescriptor_RightLeg_R1000kHz = "iR";
            public const string MC980MAFieldDescriptor_RightLeg_X1000kHz = "jR";
            public const string MC980MAFieldDescriptor_LeftLeg_R1kHz = "aL";
            public const string MC980MAFieldDescriptor_LeftLeg_X1kHz = "cL";
            public const string MC980MAFieldDescriptor_LeftLeg_R5kHz = "GL";
            public const string MC980MAFieldDescriptor_LeftLeg_X5kHz = "HL";
            public const string MC980MAFieldDescriptor_LeftLeg_R50kHz = "RL";
            public const string MC980MAFieldDescriptor_LeftLeg_X50kHz = "XL";
            public const string MC980MAFieldDescriptor_LeftLeg_R250kHz = "JL";
            public const string MC980MAFieldDescriptor_LeftLeg_X250kHz = "KL";
            public const string MC980MAFieldDescriptor_LeftLeg_R500kHz = "LL";
            public const string MC980MAFieldDescriptor_LeftLeg_X500kHz = "QL";
            public const string MC980MAFieldDescriptor_LeftLeg_R1000kHz = "iL";
            public const string MC980MAFieldDescriptor_LeftLeg_X1000kHz = "jL";
            public const string MC980MAFieldDescriptor_RightArm_R1kHz = "ar";
            public const string MC980MAFieldDescriptor_RightArm_X1kHz = "cr";
            public const string MC980MAFieldDescriptor_RightArm_R5kHz = "Gr";
            public const string MC980MAFieldDescriptor_RightArm_X5kHz = "Hr";
            public const string MC980MAFieldDescriptor_RightArm_R50kHz = "Rr";
            public const string MC980MAFieldDescriptor_RightArm_X50kHz = "Xr";
            public const string MC980MAFieldDescriptor_RightArm_R250kHz = "Jr";
            public const string MC980MAFieldDescriptor_RightArm_X250kHz = "Kr";
            public const string MC980MAFieldDescriptor_RightArm_R500kHz = "Lr";
            public const string MC980MAFieldDescriptor_RightArm_X500kHz = "Qr";
            public const string MC980MAFieldDescriptor_RightArm_R1000kHz = "ir";
            public const string MC980MAFieldDescriptor_RightArm_X1000kHz = "jr";
            public const string MC980MAFieldDescriptor_LeftArm_R1kHz = "al";
            public const string MC980MAFieldDescriptor_LeftArm_X1kHz = "cl";
            public const string MC980MAFieldDescriptor_LeftArm_R5kHz = "Gl";
            public const string MC980MAFieldDescriptor_LeftArm_X5kHz = "Hl";
            public const string MC980MAFieldDescriptor_LeftArm_R50kHz = "Rl";
            public const string MC980MAFieldDescriptor_LeftArm_X50kHz = "Xl";
            public const string MC980MAFieldDescriptor_LeftArm_R250kHz = "Jl";
            public const string MC980MAFieldDescriptor_LeftArm_X250kHz = "Kl";
            public const string MC980MAFieldDescriptor_LeftArm_R500kHz = "Ll";
            public const string MC980MAFieldDescriptor_LeftArm_X500kHz = "Ql";
            public const string MC980MAFieldDescriptor_LeftArm_R1000kHz = "il";
            public const string MC980MAFieldDescriptor_LeftArm_X1000kHz = "jl";
            public const string MC980MAFieldDescriptor_RL_LL_R1kHz = "aF";
            public const string MC980MAFieldDescriptor_RL_LL_X1kHz = "cF";
            public const string MC980MAFieldDescriptor_RL_LL_R5kHz = "GF";
            public const string MC980MAFieldDescriptor_RL_LL_X5kHz = "HF";
            public const string MC980MAFieldDescriptor_RL_LL_R50kHz = "RF";
            public const string MC980MAFieldDescriptor_RL_LL_X50kHz = "XF";
            public const string MC980MAFieldDescriptor_RL_LL_R250kHz = "JF";
            public const string MC980MAFieldDescriptor_RL_LL_X250kHz = "KF";
            public const string MC980MAFieldDescriptor_RL_LL_R500kHz = "LF";
            public const string MC980MAFieldDescriptor_RL_LL_X500kHz = "QF";
            public const string MC980MAFieldDescriptor_RL_LL_R1000kHz = "iF";
            public const string MC980MAFieldDescriptor_RL_LL_X1000kHz = "jF";
            public const string MC980MAFieldDescriptor_PhaseAngle_LL_LA_50kHz = "pH";
            public const string MC980MAFieldDescriptor_PhaseAngle_RightLeg_50kHz = "pR";
            public const string MC980MAFieldDescriptor_PhaseAngle_LeftLeg_50kHz = "pL";
            public const string MC980MAFieldDescriptor_PhaseAngle_RightArm_50kHz = "pr";
            public const string MC980MAFieldDescriptor_PhaseAngle_LeftArm_50kHz = "pl";
            public const string MC980MAFieldDescriptor_PhaseAngle_RL_LL_50kHz = "pF";
            public const string MC980MAFieldDescriptor_PhaseAngle_RL_RA_50kHz = "pM";
            public const string MC980MAFieldDescriptorCheckSum = "CS";
            #endregion

            /// <summary>
            /// The data line split on commas; each lookup scans it from the start.
            /// </summary>
            private String[] Entries;

            /// <summary>
            /// Pareses a data line
            /// </summary>
            /// <param name="line">The comma separated data line</param>
            public MC980MADataLine(String line)
            {
                // The line is split once here, with no check of the field count, unlike the
                // warning in ProcessResult.
                Entries = line.Split(','); 
            }

            /// <summary>
            /// Returns the Word of a line following the fieldDescriptor.
            /// </summary>
            /// <param name="fieldDescriptor"></param>
            /// <returns></returns>
            private String GetEntryByDescriptor(String fieldDescriptor)
            {
                // Takes the element after the first code that matches exactly and has an element
                // after it. No usable match yields String.Empty, unlike the -1 text of
                // FindValueByIdentifyer.
                for (int i = 0; i < Entries.Length; i++)
                {
                    if (Entries[i] == fieldDescriptor)
                    {
                        if (Entries.Length > (i + 1))
                        {
                            return Entries[i + 1];
                        }
                    }
                }
                return String.Empty;
            }

            private int GetIntEntryByDescriptor(string fieldDescriptor)
            {
                int result;
                // Missing or non-numeric fields give -1, which ToBodyfatResult passes on as the
                // value meaning not available.
                if (Int32.TryParse(this.GetEntryByDescriptor(fieldDescriptor), out result))
                {
                    return result;
                }
                else
                {
                    return -1;
                }
            }

            private double GetDoubleEntryByDescriptor(string fieldDescriptor)
            {
                double result;
                // NumberStyles.Float allows white space, a leading sign, a decimal point and an
                // exponent but no thousands separators; missing or unparsable fields give -1.
                NumberFormatInfo provider = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;
                if (double.TryParse(this.GetEntryByDescriptor(fieldDescriptor), NumberStyles.Float, provider, out result))
                {
                    return result;
                }
                else
                {
                    return -1;
                }
            }

            private double GetDoubleAbsEntryByDescriptor(string fieldDescriptor)
            {
                double result;
                NumberFormatInfo provider = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;
                // Same parse as GetDoubleEntryByDescriptor, but the magnitude is returned on
                // success; a missing field stays -1.
                if (double.TryParse(this.GetEntryByDescriptor(fieldDescriptor), NumberStyles.Float, provider, out result))
                {
                    return Math.Abs(result);
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// Extracts the results information from the MC980MA BodyfatDatal
            /// </summary>
            /// <returns></returns>
            public BodyfatResult ToBodyfatResult()
            {
                // Fields are read from the line by code; fields absent from the line come out as
                // -1 through the typed getters.
                BodyfatResult result = new BodyfatResult();

                result.Age = GetIntEntryByDescriptor(MC980MAFieldDescriptorAge);
                result.BMI = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorBodyMassIndex);
                result.Weight = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorWeight);
                result.BoneMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorBoneMass);
                result.MuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorMuscleMass);
                result.ProteineMass = result.MuscleMass - result.BodyWaterMass;
                result.TrunkFatMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkFatMass);
                result.TrunkFatFreeMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkFatFreeMass);
                result.TrunkFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkFatPercent);
                result.TrunkMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkMuscleMass);
                result.BodyFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorBodyFatPercentage);

                // Fat mass is derived from weight and percentage rather than read from fW: 80 kg
                // at 25 % gives 80 × 0.25 = 20 kg. If the percentage or the product is negative,
                // as when a field is missing and read as -1, the percentage is set to -1 and
                // BodyFatAbsolute keeps the computed product.
                result.BodyFatAbsolute = result.Weight*(result.BodyFatPercentage/100);
                if (result.BodyFatPercentage < 0 || result.BodyFatAbsolute < 0)
                {
                    result.BodyFatPercentage = -1;
                }
                
                result.BodyWaterMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTotalBodyWater);
                result.ContainsStatusMessage = false;
                // GetMeasurementDate always returns a value, falling back to the date alone or to
                // the current time.
                result.DateOfMeasurement = GetMeasurementDate();
                result.ErrorOccured = false;
                result.ErrorString = String.Empty;
                result.Gender = GetGender();
                // Lean mass uses the derived fat mass above, 80 − 20 = 60 kg in that example, not
                // the MW field.
                result.LeanBodyMass = result.Weight-result.BodyFatAbsolute;
                result.LeftArmFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmFatPercent);
                result.LeftArmMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmMuscleMass);
                result.LeftArmFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmFatMass);
                result.LeftArmLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmFatFreeMass);
                result.RightArmFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmFatPercent);
                result.RightArmMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmMuscleMass);
                result.RightArmFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmFatMass);
                result.RightArmLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmFatFreeMass);
                result.LeftLegFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegFatPercent);
                result.LeftLegMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegMuscleMass);
                result.LeftLegFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegFatMass);
                result.LeftLegLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegFatFreeMass);
                result.RightLegFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegFatPercent);
                result.RightLegMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegMuscleMass);
                result.RightLegFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegFatMass);
                result.RightLegLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegFatFreeMass);
                result.LevelVisceralFat = GetIntEntryByDescriptor(MC980MAFieldDescriptorVisceralFatRating);
                // Height is read as a double and truncated to int, so 172.9 becomes 172; a missing
                // field gives -1.
                result.SizeInCm = (int)GetDoubleEntryByDescriptor(MC980MAFieldDescriptorHeight);
                // The body type integer is cast without a range check, so a missing Bt field gives
                // -1 cast to TanitaBodytype.
                result.TanitaBodyType = (TanitaBodytype) GetIntEntryByDescriptor(MC980MAFieldDescriptorBodyType);
                result.MetabolicAge = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorMetabolicAge);
                // Basal metabolic rate and daily intake are set to -1 here rather than read from
                // the line, while ProcessResult reads rB.
                result.BasalMetabolicRateKCal = -1;
                result.DailyCaloryIntakekCal = -1;
                result.IntracellularWaterMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorIntracellularWater);
                result.ExtracellularWaterMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorExtracellularWater);
                result.MetabolicAge = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorMetabolicAge);
                result.PhaseAngle50kHz_LL_LA = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_LL_LA_50kHz);
                result.PhaseAngle50kHz_LeftArm = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_LeftArm_50kHz);
                result.PhaseAngle50kHz_LeftLeg = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_LeftLeg_50kHz);
                result.PhaseAngle50kHz_RightArm = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RightArm_50kHz);
                result.PhaseAngle50kHz_RightLeg = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RightLeg_50kHz);
                result.PhaseAngle50kHz_RL_LL = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RL_LL_50kHz);
                result.PhaseAngle50kHz_RL_RA = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RL_RA_50kHz);
                return result;
            }

            /// <summary>
            /// Returns the Measurement gender from the data line. 
            /// TanitaController.TanitaGender.Male if invalid or missing.
            /// </summary>
            /// <returns></returns>
            private TanitaController.TanitaGender GetGender()
            {
                // Missing or unparsable GE yields -1 and therefore Male; any other integer is cast
                // to TanitaGender without a range check.
                int gender = this.GetIntEntryByDescriptor(MC980MAFieldDescriptorGender);
                if (gender == -1)
                {
                    return TanitaController.TanitaGender.Male;
                }
                else
                {
                    return (TanitaController.TanitaGender)gender;
                }
            }

            // Measurement date (Day/Month/Year) and time (hours : minutes: seconds)
            // The values may be enclosed in double quotes, which are removed before parsing
            private DateTime GetMeasurementDate()
            {
                DateTime date;
                // The date must match dd/MM/yyyy exactly after quote removal, while the time goes
                // through the general parser, so both 14:05 and 14:05:30 are accepted.
                DateTimeFormatInfo provider = CultureInfo.CreateSpecificCulture("en-en").DateTimeFormat;
                if(
                    DateTime.TryParseExact(
                              AnnihilateDisturbingQuotes(
                                  AnnihilateDisturbingQuotes(this.GetEntryByDescriptor(MC980MAFieldDescriptorDate))),
                              "dd/MM/yyyy", provider,
                              DateTimeStyles.NoCurrentDateDefault,
                              out date)
                  )
                {
                    DateTime time;
                    if (DateTime.TryParse(
                        AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(this.GetEntryByDescriptor(MC980MAFieldDescriptorTime))),
                        provider,
                         DateTimeStyles.NoCurrentDateDefault,
                        out time))
                    {
                        // Date and time are combined with seconds kept.
                        return new DateTime(date.Year,date.Month,date.Day,time.Hour,time.Minute,time.Second);
                    }
                    else
                    {
                        // An unreadable time keeps the date at midnight.
                        return date.Date;
                    }
                }else
                {
                    // An unreadable date falls back to the current local time, so such a result
                    // carries the time of parsing.
                    return DateTime.Now;
                }
            }

            private static string AnnihilateDisturbingQuotes(string value)
            {
                // Removes every double quote anywhere in the value, not only at its ends.
                return value.Replace("\"", "");
            }
        }
    }
}
