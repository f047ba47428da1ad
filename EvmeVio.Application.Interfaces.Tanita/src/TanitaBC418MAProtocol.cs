namespace EvmeVio.Application.Interfaces.Tanita
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using EvmeVio.Application.Interfaces.Tanita.Controls;

    using EvmeVio.Localization;

    using log4net;

    using Properties;

    internal class TanitaBC418MAProtocol : ITanitaProtocol, IDisposable
    {
        #region "Const"

        private const string CMD_TARAWEIGHT = "D0";

        private const string CMD_GENDER = "D1";

        private const string CMD_BODYTYPE = "D2";

        private const string CMD_SIZEINCM = "D3";

        private const string CMD_AGE = "D4";

        private const string CMD_BODYFATTARGETPERCENTAGE = "D6";

        private const string CMD_PROCESSPARAMETERS = "D?";

        /// <summary>
        /// The control characters are built at runtime, so these are readonly fields rather than
        /// consts.
        /// </summary>
        private readonly string CMD_CANCEL = ((char)31).ToString(CultureInfo.CurrentCulture);

        private const string CMD_EXECUTEWEIGHTONLY = "G2";

        private const string CMD_EXECUTEWITHBODYFAT = "G1";

        private readonly string CMD_RESET = ((char)30).ToString(CultureInfo.CurrentCulture);

        private const string RCV_ERROR = "!";

        private const string RCV_ERRORCODEGENDER = "D1!";

        /// <summary>
        /// Fixed en-us so the decimal separator sent to the device is always a point.
        /// </summary>
        private readonly CultureInfo protocolNumberFormat = new CultureInfo("en-us");

        #endregion

        #region Members

        private TanitaSerialCommunication _communications;

        /// <summary>
        /// These defaults match ComParameters(portName) except PortName, which stays unset until
        /// Configure is called.
        /// </summary>
        private ComParameters _comParameters = new ComParameters
                                                   {
                                                       BaudRate = 4800,
                                                       DataBits = 8,
                                                       Encoding = Encoding.ASCII,
                                                       Handshake = Handshake.RequestToSend,
                                                       NewLineCode = "\r\n",
                                                       Parity = Parity.None,
                                                       StopBits = StopBits.One
                                                   };

        private bool _lastMeasurementWeightOnly;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(TanitaBC418MAProtocol));
        #endregion

        /// <summary>
        /// The Number of measured result compoments 
        /// </summary>
        private const int NummberOfResultComponents = 38;

        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;

        public event EventHandler ConnectionLostEvent;

        #region Properties
        public string InterfaceStatus { get; private set; }

        public TanitaController.ProtocolType Protocol
        {
            get
            {
                return TanitaController.ProtocolType.TanitaBC418MA;
            }
        }


        public bool CheckConnectionStatus()
        {
            // If not yet inited. Communications is still nothing.
            return _communications != null && _communications.CheckPortStatus;
        }

        public bool InitPort()
        {
            if (_communications == null)
            {
                _communications = new TanitaSerialCommunication();
            }

            _communications.OpenSerialPort(_comParameters);
            // Autostop is enabled before results are expected.
            _communications.Autostop = true;
            // The handler is removed before it is added, so calling InitPort repeatedly on the
            // same connection still raises OnReceivedResultEvent once for each result.
            _communications.ReceivedResultEvent -= this.OnReceivedResultEvent;
            _communications.ReceivedResultEvent += this.OnReceivedResultEvent;
            return _communications.CheckPortStatus;
        }

        public Image Logo()
        {
            // A "Timeout" status counts as broken even while the port is open.
            if (_communications == null || !_communications.CheckPortStatus || _communications.CommStatus == "Timeout")
            {
                return Resources.TanitaInterfaceBroken;
            }

            return Resources.TanitaInterfaceLogo;
        }

        public string ConnectionInfo()
        {
            return
                _comParameters.PortName + " " + _comParameters.BaudRate + _comParameters.DataBits
                + _comParameters.Parity + _comParameters.StopBits + " " + _comParameters.Handshake + " Encoding: "
                + _comParameters.Encoding;
        }

        #endregion

        #region Implementation of ITanitaProtocol


        /// <summary>
        /// Gets the implemented protocol.
        /// </summary>
        /// <returns>
        ///     The implemented protocol.
        /// </returns>
        public TanitaController.ProtocolType ImplementedProtocol
        {
            get
            {
                return TanitaController.ProtocolType.TanitaBC418MA;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// No ne must call init port, after calling close.
        /// </summary>
        public void CloseConnection()
        {
            // Unload sends reset only while the port is still open, so it must run before the port
            // is closed.
            this.Unload();
            if (_communications != null)
            {
                _communications.CloseSerialPort();
            }
        }

        /// <summary>
        /// Perfoms application dependant clean up.
        /// </summary>
        public void Dispose()
        {
            // No emptying of received result
            // Don't close port as evmevio continues to use it.
        }

        /// <summary>
        /// Configures the specified XML.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        public void Configure(string xml)
        {
            this._comParameters = new ComParameters().FromXml(xml);
            // Configuration XML may omit the line ending; CRLF is the device default used here.
            if (string.IsNullOrEmpty(this._comParameters.NewLineCode))
            {
                this._comParameters.NewLineCode = "\r\n";
            }
        }

        /// <summary>
        /// Retreaves the available ports.
        /// </summary>
        /// <returns>
        /// A list of avaialble ports.
        /// </returns>
        public string[] GetPorts()
        {
            return TanitaSerialCommunication.GetAvailablePorts();
        }

        /// <summary>
        /// Retreaves the logo image id.
        /// </summary>
        /// <returns>
        ///     The id.
        /// </returns>
        public Image MeasurementButtonImage
        {
            get
            {
                return Resources.BC418MA_95;
            }
        }

        /// <summary>
        /// Gets the user configuration control.
        /// </summary>
        /// <returns>
        ///     The control for the GUI.
        /// </returns>
        public Control UserConfigurationControl
        {
            get
            {
                return new SerialPortConfigControl { ComPorts = TanitaSerialCommunication.GetAvailablePorts() };
            }
        }
        public void Unload()
        {
            this.InterfaceStatus = "Unloading";
            this.StopMeasurement();
        }

        /// <summary>
        /// Sends the parameters and starts a measurement.
        /// </summary>
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            if (this.CheckConnectionStatus() && this.SendParameters(parameters.TaraValue, parameters.Gender, parameters.Bodytype, parameters.Size, parameters.Age, parameters.TargetPercentage))
            {
                this.InterfaceStatus = "Parameters sent and accepted.";

                // The weight-only flag is stored after the start call. If the result event fired
                // during that call, it would read the previous flag.
                this.StartMeasurement(parameters.WeightOnly);

                // OnReceivedResultEvent reads this flag to choose between single-value parsing and
                // parsing the comma-separated stream.
                this._lastMeasurementWeightOnly = parameters.WeightOnly;

                this.InterfaceStatus = "Parameters sent and accepted. Measurement started.";

                return true;
            }

            this.InterfaceStatus = "Parameters not accepted. Measurement cancelled.";

            return false;
        }

        /// <summary>
        /// Closes the measurement.
        /// </summary>
        public void StopMeasurement()
        {
            if (this._communications != null && this._communications.CheckPortStatus)
            {
                this.Reset();
            }
        }

        public BodyFatParameterSet ParameterSetFactory(
            int mode,
            EvmeVioCustomer.GenderType gender,
            TanitaController.TanitaBodyType bodytype,
            double size,
            int age,
            double taraValue,
            int targetPercentage,
            bool weightOnly,
            object[] additionalParameters)
        {
            // Any gender other than Female maps to Male, and any body type other than Athlete maps
            // to Normal. additionalParameters is ignored.
            return new BC418MAParameterSet(
                mode,
                gender == EvmeVioCustomer.GenderType.Female
                    ? TanitaController.TanitaGender.Female
                    : TanitaController.TanitaGender.Male,
                bodytype == TanitaController.TanitaBodyType.Athlethic
                    ? TanitaBodytype.Athlet
                    : TanitaBodytype.Standard,
                size,
                age,
                taraValue,
                targetPercentage,
                weightOnly);
        }
        #endregion

        #region "Low level interface Commands "

        /// <summary>
        /// Resets the entered configuration.
        /// </summary>
        private void Reset()
        {
            // Cancel (char 31) is sent before reset (char 30), so a measurement in progress is
            // aborted before the settings are cleared.
            this._communications.SendCommand(this.CMD_CANCEL);
            this._communications.SendCommand(this.CMD_RESET);
        }

        /// <summary>
        /// Selects the tara weight to use.
        /// </summary>
        /// <param name="weight">
        /// The weight.
        /// </param>
        private void SendWeight(double weight)
        {
            // The tare is formatted with en-us and three integer digits plus one decimal, e.g. 1.5
            // becomes "001.5". Values of 1000 or more widen the field.
            this._communications.SendCommand(CMD_TARAWEIGHT + weight.ToString("000.0", this.protocolNumberFormat));
        }

        /// <summary>
        /// Sends the gender.
        /// </summary>
        /// <param name="gender">
        /// The gender.
        /// </param>
        private void SendGender(TanitaController.TanitaGender gender)
        {
            this._communications.SendCommand(CMD_GENDER + ((int)gender).ToString("0"));
        }

        /// <summary>
        /// Sets the body type.
        /// </summary>
        /// <param name="bodyType">
        /// Type of the body.
        /// </param>
        private void SendBodyType(TanitaBodytype bodyType)
        {
            this._communications.SendCommand(CMD_BODYTYPE + ((int)bodyType).ToString("0"));
        }

        /// <summary>
        /// Sends the size in cm.
        /// </summary>
        /// <param name="sizeInCm">
        /// The size in cm.
        /// </param>
        private void SendSize(double sizeInCm)
        {
            // The size is rounded to a five-digit integer, e.g. 172.6 becomes "00173". This uses
            // the current culture rather than protocolNumberFormat, although digits only are
            // produced.
            this._communications.SendCommand(CMD_SIZEINCM + sizeInCm.ToString("00000"));
        }

        /// <summary>
        /// Sets the age.
        /// </summary>
        /// <param name="age">
        /// The age.
        /// </param>
        private void SendAge(int age)
        {
            // Ages above 99 are clamped so the two-digit field fits. Negative ages are not handled
            // here.
            if (age > 99)
            {
                age = 99;
            }

            // Formatted as two digits, e.g. 7 becomes "07". CheckParameters reformats the
            // unclamped age, so an age over 99 fails the check.
            this._communications.SendCommand(CMD_AGE + age.ToString("00"));
        }

        /// <summary>
        /// Sends the body fat target.
        /// </summary>
        /// <param name="bodyFatPercentage">
        /// The body fat percentage.
        /// </param>
        private void SendBodyFatTarget(int bodyFatPercentage)
        {
            // Two-digit field, e.g. 5 becomes "05". Values of 100 or more widen the field.
            this._communications.SendCommand(CMD_BODYFATTARGETPERCENTAGE + bodyFatPercentage.ToString("00"));
        }

        /// <summary>
        /// Sends the parameters.
        /// </summary>
        /// <param name="taraWeight">
        /// The tara weight.
        /// </param>
        /// <param name="gender">
        /// The gender.
        /// </param>
        /// <param name="bodytype">
        /// The bodytype.
        /// </param>
        /// <param name="sizeInCm">
        /// The size in cm.
        /// </param>
        /// <param name="age">
        /// The age.
        /// </param>
        /// <param name="bodyFatTargePercentage">
        /// The body fat targe percentage.
        /// </param>
        /// <returns>
        /// true if successful 
        /// </returns>
        private bool SendParameters(
            double taraWeight, 
            TanitaController.TanitaGender gender, 
            TanitaBodytype bodytype, 
            double sizeInCm, 
            int age, 
            int bodyFatTargePercentage)
        {
            if (this._communications != null && this._communications.CheckPortStatus)
            {
                // Should not be necessary, may cause interface problems
                this.Reset();
                // The sends are made in D0 to D6 order, and the "D?" check runs only after all of
                // them.
                this.SendWeight(taraWeight);
                this.SendGender(gender);
                this.SendBodyType(bodytype);
                this.SendSize(sizeInCm);
                this.SendAge(age);
                this.SendBodyFatTarget(bodyFatTargePercentage);

                // check parameters
                if (this.CheckParameters(taraWeight, gender, bodytype, sizeInCm, age, bodyFatTargePercentage)
                    == TanitaController.TanitaResult.OK)
                {
                    this.InterfaceStatus = "Parameters transfered and accepted.";
                    return true;
                }

                this.InterfaceStatus = "Parameter check failed.";
                return false;
            }

            this.InterfaceStatus = "Failed to send parameters. No communication port!";
            return false;
        }

        /// <summary>
        /// Starts the measurement.
        /// </summary>
        /// <param name="weightOnly">
        /// if set to <c>true</c> [weight only].
        /// </param>
        private void StartMeasurement(bool weightOnly)
        {
            // Check if we are not doing anything else by accident.
            if (this._communications != null && this._communications.CheckPortStatus)
            {
                // Execute measurement. 
                this._communications.SendAndReceive(weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT, false, 100);

                this.InterfaceStatus = "Measurement started.";

                // Start listening for tanita results
                TanitaSerialCommunication.StartTanitaListener();

                this.InterfaceStatus = "Port listgener activated.";

                return;
            }

            this.InterfaceStatus = "No communication port!";
        }

        /// <summary>
        /// Performs a "real" parameter check on the Analyzer.
        /// </summary>
        /// <param name="taraWeight">
        /// The tara weight.
        /// </param>
        /// <param name="gender">
        /// The gender.
        /// </param>
        /// <param name="bodytype">
        /// The bodytype.
        /// </param>
        /// <param name="sizeInCm">
        /// The size in cm.
        /// </param>
        /// <param name="age">
        /// The age.
        /// </param>
        /// <param name="bodyFatTargetPercentage">
        /// The body fat target percentage.
        /// </param>
        /// <returns>
        /// check result code
        /// </returns>
        private TanitaController.TanitaResult CheckParameters(
            double taraWeight, 
            TanitaController.TanitaGender gender, 
            TanitaBodytype bodytype, 
            double sizeInCm, 
            int age, 
            int bodyFatTargetPercentage)
        {
            if (this._communications != null)
            {
                // The "D?" query returns the parameters the device has registered, and each value
                // sent must appear in it exactly as formatted by the Send methods.
                var listOfParameters = this._communications.CheckParameters(CMD_PROCESSPARAMETERS);
                // Each expected entry is built with the same format strings as the send calls. If
                // one format changes without the other, the check fails even when the device
                // accepted the value.
                if (CheckSingleParameter(
                    ref listOfParameters, 
                    CMD_TARAWEIGHT, 
                    taraWeight.ToString("000.0", this.protocolNumberFormat)))
                {
                    // Gender is checked separately before the remaining parameters. Any single
                    // mismatch gives Error.
                    if (CheckSingleParameter(ref listOfParameters, CMD_GENDER, ((int)gender).ToString("0")))
                    {
                        if (CheckSingleParameter(ref listOfParameters, CMD_BODYTYPE, ((int)bodytype).ToString("0"))
                            && CheckSingleParameter(ref listOfParameters, CMD_SIZEINCM, sizeInCm.ToString("00000"))
                            && CheckSingleParameter(ref listOfParameters, CMD_AGE, age.ToString("00"))
                            && CheckSingleParameter(
                                ref listOfParameters, 
                                CMD_BODYFATTARGETPERCENTAGE, 
                                bodyFatTargetPercentage.ToString("00")))
                        {
                            return TanitaController.TanitaResult.OK;
                        }
                    }
                }
            }

            return TanitaController.TanitaResult.Error;
        }

        private static bool CheckSingleParameter(
            ref List<string> listOfRegisteredParameters, 
            string identifyer, 
            string valueString)
        {
            string searchString = identifyer + valueString;
            
            // This is an exact, case-sensitive whole-entry match. Extra whitespace or a different
            // number format in the device reply counts as a mismatch.
            return listOfRegisteredParameters.Any(entry => entry == searchString);
        }
        #endregion

        #region "Listener functionallity"

        /// <summary>
        /// Parses the received result.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            // ResultString is read at event time, so it must still hold the line that raised the
            // event.
            var receivedBodyFat = ProcessResult(this._communications.ResultString, this._lastMeasurementWeightOnly);
            // The result is built even when no subscriber is attached, and then discarded.
            if (this.ReceiveTanitaResult != null)
            {
                this.ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(receivedBodyFat));
            }
        }

        internal enum BC418MAResultParam
        {
            Date = 0,

            Time,

            Mode,

            Gender,

            Size, // in Cm

            Weight, // kG

            BodyFatPercentage, // Percent

            BodyFatAbsolute, // Kg

            LeanBodyMass, // Body Fat excluded

            BodyWater, // KG

            Age, // Years

            BMI,

            BasalMetabolicRate, // BMR kCal per day

            FullBodyImpedance, // Ohm 

            ImpedanceRightLeg, // Ohm

            ImpedanceLeftLeg, // Ohm

            ImpedanceRightArm, // Ohm

            ImpedanceLeftArm, // Ohm

            RightLegFatPercentage, // Percent

            RightLegFatAbsolute, // Kg

            RightLegLeanMass, // Kg

            RightLegMuscleMass, // Kg (Calculation Method != (Bio-Electrical-Impedance))

            LeftLegFatPercentage, // Percent

            LeftLegFatAbsolute, // Kg

            LeftLegLeanMass, // Kg

            LeftLegMuscleMass, // Kg (Calculation Method != (Bio-Electrical-Impedance))

            RightArmFatPercentage, // Percent

            RightArmFatAbsolute, // Kg

            RightArmLeanMass, // Kg

            RightArmMuscleMass, // Kg (Calculation Method != (Bio-Electrical-Impedance))

            LeftArmFatPercentage, // Percent

            LeftArmFatAbsolute, // Kg

            LeftArmLeanMass, // Kg

            LeftArmMuscleMass, // Kg (Calculation Method != (Bio-Electrical-Impedance))

            TrunkFatPercentage, // Percent

            TrunkFatAbsolute, // Kg

            TrunkLeanMass, // Kg

            TrunkMuscleMass, // Kg (Calculation Method != (Bio-Electrical-Impedance))

            LevelVisceralFat
        }
        #endregion

        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            // No status messages are parsed for this device; the method always returns Error with
            // an empty value.
            value = "";
            return StatusMessageType.Error;
        }

        /// <summary>
        /// Processes the result.
        /// </summary>
        /// <param name="resultString">
        /// The result string.
        /// </param>
        /// <param name="weightonly">
        /// The weightonly.
        /// </param>
        /// <returns>
        /// The BodyFat result.
        /// </returns>
        private static BodyfatResult ProcessResult(string resultString, bool weightonly)
        {
            // Note this uses the most simple technological splitting methos. It is known that not all "comma seperated values" is done right.
            // However we should know up front that tanita never inserts a comma on its own volition. Performance got higher priority.
            var toks = resultString.Split(new[] { ',' });

            var result = new BodyfatResult(resultString) { ContainsStatusMessage = false, ErrorString = "" };
            if (resultString == "E00")
            {
                result.ErrorOccured = true;
                result.ErrorString = "Attempted to start measuring without completing settings.";
                return result;
            }

            if (resultString == "E01")
            {
                result.ErrorOccured = true;
                result.ErrorString = "Error in calculating body fat percentage.";
                return result;
            }

            // This catches every other error code starting with 'E' after the two known ones. An
            // empty resultString throws IndexOutOfRangeException here.
            if (resultString[0] == 'E')
            {
                result.ErrorOccured = true;
                result.ErrorString = "'" + resultString + "' Other Error:body fat analyzer switches off.";
                return result;
            }

            bool success;

            // In weight-only mode the whole line is a single number, so the comma split is ignored
            // and the raw string is parsed.
            if (weightonly)
            {
                // ParseSaveDouble uses NumberStyles.Any with en-us, so a decimal point is
                // required; a comma would be taken as a group separator.
                result.Weight = ParseSaveDouble(resultString, out success);

                if (!success)
                {
                    result.ErrorOccured = true;
                    result.ErrorString = "Weight only: Could not parse weight!";
                }

                return result;

            }

            // Logged at Warn level so the raw device line is kept at the usual log thresholds.
            Logger.Warn("TanitaResultString:" + resultString);

            // 38 params is the standard stream; a 39th field adds LevelVisceralFat
            if (toks.Length != NummberOfResultComponents && toks.Length != NummberOfResultComponents + 1)
            {
                // A field count other than 38 or 39 is flagged as an error here, but parsing still
                // continues, so a partial result can come back with ErrorOccured set and many
                // fields filled.
                result.ErrorOccured = true;
                result.ErrorString = "Unexpected number of fields in result string.";
            }

            // Fields 0 to 12 (date, time, mode, gender, size, weight, fat, water, age, BMI, BMR)
            // are read unconditionally below, so at least 14 tokens are required before indexing.
            if (toks.Length <= 13)
            {
                result.ErrorOccured = true;
                result.ErrorString = "Unexpected number of fields in result string.";
                return result;
            }

            // -1 marks values this device does not supply, or that the stream may omit.
            result.ProteineMass = -1d;
            result.MuscleMass = -1d;
            result.BoneMass = -1d;
            result.LevelVisceralFat = -1;

            // The success flag is overwritten by each call and never checked in this section, so a
            // bad field is silently stored as 0, or as 2000-01-01 for the date.
            result.DateOfMeasurement = ParseSaveDateTime(toks[0], toks[1], out success);
            result.Mode = ParseSaveInt(toks[2], out success);
            // The raw integer is cast without validation, so values outside the enum pass through
            // unchanged.
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(toks[3], out success);
            result.SizeInCm = ParseSaveInt(toks[4], out success);
            result.Weight = ParseSaveDouble(toks[5], out success);
            result.BodyFatPercentage = ParseSaveDouble(toks[6], out success);
            result.BodyFatAbsolute = ParseSaveDouble(toks[7], out success);
            result.LeanBodyMass = ParseSaveDouble(toks[8], out success);
            result.BodyWaterMass = ParseSaveDouble(toks[9], out success);
            result.Age = ParseSaveInt(toks[10], out success);
            result.BMI = ParseSaveDouble(toks[11], out success);
            result.BasalMetabolicRateKCal = ParseSaveInt(toks[12], out success);

            // conversion from kJ to kcal
            if (result.BasalMetabolicRateKCal != -1)
            {
                // The device reports this value in kJ; dividing by 4.1868 gives kcal, truncated
                // toward zero. For example, 7000 kJ / 4.1868 = 1671.9, stored as 1671.
                result.BasalMetabolicRateKCal = (int)(result.BasalMetabolicRateKCal / 4.1868);
            }

            //// Full native stream. Has 38 items.

            if (toks.Length < NummberOfResultComponents)
            {
                result.ErrorOccured = true;
                result.ErrorString = "Unexpected number of fields in result string.";
                return result;
            }

            result.FullBodyImpedance = ParseSaveInt(toks[13], out success);
            result.ImpedanceRightLeg = ParseSaveInt(toks[14], out success);
            result.ImpedanceLeftLeg = ParseSaveInt(toks[15], out success);
            result.ImpedanceRightArm = ParseSaveInt(toks[16], out success);
            result.ImpedanceLeftArm = ParseSaveInt(toks[17], out success);
            result.RightLegFatPercentage = ParseSaveDouble(toks[18], out success);
            result.RightLegFatAbsolute = ParseSaveDouble(toks[19], out success);
            result.RightLegLeanMass = ParseSaveDouble(toks[20], out success);
            result.RightLegMuscleMass = ParseSaveDouble(toks[21], out success);
            result.LeftLegFatPercentage = ParseSaveDouble(toks[22], out success);
            result.LeftLegFatAbsolute = ParseSaveDouble(toks[23], out success);
            result.LeftLegLeanMass = ParseSaveDouble(toks[24], out success);
            result.LeftLegMuscleMass = ParseSaveDouble(toks[25], out success);
            result.RightArmFatPercentage = ParseSaveDouble(toks[26], out success);
            result.RightArmFatAbsolute = ParseSaveDouble(toks[27], out success);
            result.RightArmLeanMass = ParseSaveDouble(toks[28], out success);
            result.RightArmMuscleMass = ParseSaveDouble(toks[29], out success);
            result.LeftArmFatPercentage = ParseSaveDouble(toks[30], out success);
            result.LeftArmFatAbsolute = ParseSaveDouble(toks[31], out success);
            result.LeftArmLeanMass = ParseSaveDouble(toks[32], out success);
            result.LeftArmMuscleMass = ParseSaveDouble(toks[33], out success);

            //// Extended stream elements
            if (toks.Length >= NummberOfResultComponents + 1)
            {
                result.LevelVisceralFat = ParseSaveInt(toks[38], out success);
            }

            // The trunk fields are read in stream order 34 to 37. Only the assignment order
            // differs from that, and it has no effect.
            result.TrunkFatMass = ParseSaveDouble(toks[35], out success);
            result.TrunkFatPercentage = ParseSaveDouble(toks[34], out success);
            result.TrunkFatFreeMass = ParseSaveDouble(toks[36], out success);
            result.TrunkMuscleMass = ParseSaveDouble(toks[37], out success);

            // proteine is: muscle minus body water
            if (result.MuscleMass != -1d)
            {
                result.ProteineMass = result.MuscleMass - result.BodyWaterMass;
            }
            return result;
        }

        private static int ParseSaveInt(string s, out bool result)
        {
            int value;
            // On failure TryParse leaves value at 0, so 0 is returned together with result == false.
            result = Int32.TryParse(s, out value);
            return value;
        }

        private static double ParseSaveDouble(string s, out bool result)
        {
            double value;
            // Fixed en-us culture, so parsing does not depend on the machine's locale.
            result = Double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out value);
            return value;
        }

        private static DateTime ParseSaveDateTime(string dateString, string timeString, out bool result)
        {
            // formated as dd-mm-yyyy
            int day, month, year, hour, minute;
            // The date is read as day at 0-1, month at 3-4 and the year's last two digits at 8-9,
            // which fits a four-digit year such as "24-05-2013". A shorter string throws
            // ArgumentOutOfRangeException from Substring before TryParse is reached.
            if (Int32.TryParse(dateString.Substring(0, 2), out day) &&
                Int32.TryParse(dateString.Substring(3, 2), out month)
                && Int32.TryParse(dateString.Substring(8, 2), out year)
                && Int32.TryParse(timeString.Substring(0, 2), out hour)
                && Int32.TryParse(timeString.Substring(3, 2), out minute))
            {
                // we assume the date is in 21 century
                result = true;
                // The year is taken as 2000 plus two digits. An out-of-range month, day, hour or
                // minute throws from the DateTime constructor and is not turned into a false
                // result.
                return new DateTime(2000 + year, month, day, hour, minute, 0);
            }

            result = false;
            // This fallback date goes with result == false, so callers can tell it from a parsed
            // date only through that flag.
            return new DateTime(2000, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Creates a serial setup for this device
        /// </summary>
        /// <param name="portName">
        /// The port Name.
        /// </param>
        /// <returns>
        /// xml from a  xnl serializable com parameter.
        /// </returns>
        internal static string ComParameters(string portName)
        {
            // Must stay in line with the _comParameters defaults, because this XML is what
            // Configure loads later.
            var comportParameters = new ComParameters
                                        {
                                            BaudRate = 4800,
                                            DataBits = 8,
                                            Encoding = Encoding.ASCII,
                                            Handshake = Handshake.RequestToSend,
                                            NewLineCode = "\r\n",
                                            Parity = Parity.None,
                                            StopBits = StopBits.One,
                                            PortName = portName
                                        };
            return comportParameters.ToXml();
        }
    }

    public class BC418MAParameterSet : BodyFatParameterSet
    {
        public BC418MAParameterSet(int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly)
            : base(mode, gender, bodytype, size, age, taraValue, targetPercentage, weightOnly)
        {
            // These assignments repeat what the base constructor receives.
            Mode = mode;
            Gender = gender;
            Bodytype = bodytype;
            Size = size;
            Age = age;
            TaraValue = taraValue;
            TargetPercentage = targetPercentage;
            WeightOnly = weightOnly;
        }
    }
}
