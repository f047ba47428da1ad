using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using EvmeVio.Application.Interfaces.Tanita.Properties;
using static EvmeVio.Application.Interfaces.Tanita.EvmeVioCustomer;


namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Serial protocol for the SC330S scale. Commands are short ASCII strings, and most are
    /// confirmed by an "@" reply or by the scale echoing the value.
    /// </summary>
    internal class TanitaSC330SProtocol : ITanitaProtocol, IDisposable
    {
        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;

        public event EventHandler ConnectionLostEvent;

        /// <summary>
        /// Container for all com parameters
        /// </summary>
        private ComParameters _comParameters = new ComParameters("", Handshake.None, 9600, 8, Parity.None, Encoding.ASCII, StopBits.One, "\r\n");

        /// <summary>
        /// The serial communication with the scale
        /// </summary>
        private TanitaSerialCommunication _communications;

        /// <summary>
        /// Gets the interface status.
        /// </summary>
        /// <value>
        /// The interface status.
        /// </value>
        public string InterfaceStatus { get; private set; }

        /// <summary>
        /// Gets the protocol.
        /// </summary>
        /// <value>
        /// The protocol.
        /// </value>
        public TanitaController.ProtocolType Protocol { get { return TanitaController.ProtocolType.TanitaSC330S; } }

        /// <summary>
        /// Checks the connection status.
        /// </summary>
        /// <returns></returns>
        public bool CheckConnectionStatus()
        {
            return _communications != null && _communications.CheckPortStatus;
        }

        /// <summary>
        /// Gets the tanita sc3.
        /// </summary>
        /// <returns></returns>
        public bool InitPort()
        {
            if (_communications == null)
            {
                _communications = new TanitaSerialCommunication();
            }
            _communications.OpenSerialPort(_comParameters);
            // Autostop is turned off because the listener has to stay active through several
            // status replies. OnReceivedResultEvent stops it once a final result arrives.
            _communications.Autostop = false;
            // The handler is removed before it is added, so repeated InitPort calls on the same
            // communication object receive each reply once.
            _communications.ReceivedResultEvent -= OnReceivedResultEvent;
            _communications.ReceivedResultEvent += OnReceivedResultEvent;
            bool portIsOpen = _communications.CheckPortStatus;
            return portIsOpen;
        }

        public Image Logo()
        {
            // A port that is open but reports the status "Timeout" also shows the broken logo.
            if (_communications != null && _communications.CheckPortStatus && _communications.CommStatus != "Timeout")
            {
                return Resources.TanitaInterfaceLogo;
            }
            return Properties.Resources.TanitaInterfaceBroken;
        }

        /// <summary>
        /// Gets the name of the com port.
        /// </summary>
        /// <value>
        /// The name of the com port.
        /// </value>
        public string ConnectionInfo()
        {
            return _comParameters.PortName + " " + _comParameters.BaudRate + _comParameters.DataBits + _comParameters.Parity + _comParameters.StopBits + " " + _comParameters.Handshake + " Encoding: " + _comParameters.Encoding;
        }

        /// <summary>
        /// Gets the implemented protocol.
        /// </summary>
        /// <value>
        /// The implemented protocol.
        /// </value>
        public TanitaController.ProtocolType ImplementedProtocol
        {
            get
            {
                return TanitaController.ProtocolType.TanitaSC330S;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void CloseConnection()
        {
            // Unload sends a reset while the port is still open, so the order matters: closing
            // first would skip the reset.
            Unload();
            if (_communications != null)
            {
                _communications.CloseSerialPort();
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Configures the serial port ComParameters from xml string.
        /// </summary>
        /// <param name="xml">The XML.</param>
        public void Configure(string xml)
        {
            _comParameters = new ComParameters().FromXml(xml);
            // A configuration without a line ending falls back to CR LF, which the scale replies
            // use.
            if (string.IsNullOrEmpty(_comParameters.NewLineCode))
            {
                _comParameters.NewLineCode = "\r\n";
            }
        }

        /// <summary>
        /// Gets the available serial ports.
        /// </summary>
        /// <returns></returns>
        public string[] GetPorts()
        {
            return TanitaSerialCommunication.GetAvailablePorts();
        }

        /// <summary>
        /// Gets the measurement button image.
        /// </summary>
        /// <returns></returns>
        public Image MeasurementButtonImage
        {
            get
            {
                return Resources.BC418MA_95;
            }
        }

        /// <summary>
        /// Gets the user configuration control. Configuration correspond to the XML configuration data of this sepcialized tanita interface <see cref="TanitaInterface"/> class configuration tag content.
        /// </summary>
        public Control UserConfigurationControl
        {
            get
            {
                return new SerialPortConfigControl { ComPorts = TanitaSerialCommunication.GetAvailablePorts() };
            }
        }

        /// <summary>
        /// Closes the Connection.
        /// </summary>
        public void Unload()
        {
            InterfaceStatus = "Unloading";
            StopMeasurement();
        }

        /// <summary>
        /// Sends the parameter, enables the nput, and starts the measurement.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>
        /// True when operation is permitted, otherwise false.
        /// </returns>
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            // Short-circuit order: parameters are sent only when the port is open, and a failed
            // parameter step cancels the measurement.
            if (CheckConnectionStatus() && SendParameters(parameters.TaraValue, parameters.Gender, parameters.Bodytype, parameters.Size, parameters.Age, parameters.TargetPercentage))
            {
                InterfaceStatus = "Parameters sent and accepted.";
                StartMeasurement(parameters.WeightOnly);
                if (InterfaceStatus != "Port listgener activated.")
                {
                    return false;
                }
                // Stored for the parsing in OnReceivedResultEvent, which receives no parameters.
                // Replies that arrive before this assignment are parsed with the previous value.
                _lastMeasurementWeightOnly = parameters.WeightOnly;
                InterfaceStatus = "Parameters sent and accepted. Measurement started.";
                return true;
            }
            InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
            return false;
        }

        /// <summary>
        /// Aborts the measurement with a reset statement.
        /// </summary>
        public void StopMeasurement()
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                Reset();
            }
        }

        /// <summary>
        /// Parameters the set factory.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="bodytype">The bodytype.</param>
        /// <param name="size">The size.</param>
        /// <param name="age">The age.</param>
        /// <param name="taraValue">The tara value.</param>
        /// <param name="targetPercentage">The target percentage.</param>
        /// <param name="weightOnly">if set to <c>true</c> [weight only].</param>
        /// <param name="additionalParameters">The additional parameters.</param>
        /// <returns></returns>
        public BodyFatParameterSet ParameterSetFactory(int mode, GenderType gender, TanitaController.TanitaBodyType bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly, object[] additionalParameters)
        {
            // Body types other than StandardBodytype are all mapped to Athletes.
            return new Mc980MAParameterSet(mode, gender == GenderType.Male ? TanitaController.TanitaGender.Male : TanitaController.TanitaGender.Female, bodytype == TanitaController.TanitaBodyType.Standard ? TanitaBodytype.Standard : TanitaBodytype.Athlet, size, age, taraValue, targetPercentage, weightOnly);
        }

        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            if (resultstring == "z1")
            {
                value = "";
                return StatusMessageType.StepOn;
            }
            if (resultstring == "z0")
            {
                value = "";
                return StatusMessageType.StepOff;
            }
            // I70 to I75 are treated as an impedance standby state, and the code passed on to the
            // caller.
            if (resultstring == "I75" || resultstring == "I74" || resultstring == "I73" || resultstring == "I72" || resultstring == "I71" || resultstring == "I70")
            {
                value = resultstring;
                return StatusMessageType.StandbyForImpedance;
            }
            // "Wq," prefixes an intermediate weight. Example: "Wq,72.4" gives the value "72.4".
            if (resultstring.Contains("Wq,"))
            {
                value = resultstring.Replace("Wq,", "");
                return StatusMessageType.CurrentWeight;
            }
            // Codes that are known but have no status type of their own are passed on unchanged as
            // Unknown. Every other reply maps to Error.
            if (resultstring.Contains(CMD_EXECUTEWEIGHTONLY) || resultstring.Contains("F2") || resultstring.Contains("F7"))
            {
                value = resultstring;
                return StatusMessageType.Unknown;
            }
            value = "";
            return StatusMessageType.Error;
        }

        #region Serial commands and queries

        /// <summary>
        /// The CM d_ RESET
        /// </summary>
        private readonly string CMD_RESET = "q";

        /// <summary>
        /// The CM d_ PCMODE
        /// </summary>
        private const string CMD_PCMODE = "M";

        /// <summary>
        /// In ProcessParameters set center and unit of measurement to centimeter and kilogram.
        /// </summary>
        private const string CMD_CMKGMode = "U0";

        /// <summary>
        /// In ProcessParameters set center and unit of measurement to inch and lb.
        /// </summary>
        private const string CMD_INCHLBModer = "U1";

        /// <summary>
        /// Set center and unit of measurement modi.
        /// </summary>
        private const string CMD_PROCESSUNITS = "U?";

        /// <summary>
        /// The CM d_ GENETICPREDISPOSITIONWESTERN
        /// </summary>
        private const string CMD_GENETICPREDISPOSITIONWESTERN = "R0";

        /// <summary>
        /// The CM d_ GENETICPREDISPOSITIONORIENTAL
        /// </summary>
        private const string CMD_GENETICPREDISPOSITIONORIENTAL = "R1";

        /// <summary>
        /// Sets genetic predisposition modus. Only necessary when scale is set up for oriental predisposition.
        /// </summary>
        private const string CMD_PROCESSGENETIC = "R?";

        /// <summary>
        /// The CM d_ TARAWEIGHT
        /// </summary>
        private const string CMD_TARAWEIGHT = "D0";

        /// <summary>
        /// The CM d_ GENDER
        /// </summary>
        private const string CMD_GENDER = "D1";

        /// <summary>
        /// The CM d_ BODYTYPE
        /// </summary>
        private const string CMD_BODYTYPE = "D2";

        /// <summary>
        /// The CM d_ SIZEINCM
        /// </summary>
        private const string CMD_SIZEINCM = "D3";

        /// <summary>
        /// The CM d_ AGE
        /// </summary>
        private const string CMD_AGE = "D4";

        /// <summary>
        /// The CM d_ TARGETBODYFAT
        /// </summary>
        private const string CMD_TARGETBODYFAT = "D6";

        /// <summary>
        /// Shows all sent Input parameters in result string.
        /// /// D0,Pt,000.0,GE,0,Bt,2,Hm,000.0,AG,005,FW,000.0,FWt,000.0,WL,000,JW,00.0,TW,00.0,gF,00
        /// /// D0,Pt,70.5 D1,GE,1  D2,Bt,0  D3,Hm,170.0  D4,AG,085  D6,gF,100          #### =RM Stop CR LF
        /// </summary>
        private const string CMD_PROCESSPARAMETERS = "D?";

        /// <summary>
        /// The CM d_ EXECUTEWEIGHTONLY
        /// </summary>
        private const string CMD_EXECUTEWEIGHTONLY = "F0";

        /// <summary>
        /// The CM d_ EXECUTEWITHBODYFAT
        /// </summary>
        private const string CMD_EXECUTEWITHBODYFAT = "G1";

        /// <summary>
        /// The CM d_ SINGLEBEEP
        /// </summary>
        private const string CMD_SINGLEBEEP = "Z1";

        /// <summary>
        /// The CM d_ DOUBLEBEEP
        /// </summary>
        private const string CMD_DOUBLEBEEP = "Z2";

        /// <summary>
        /// The RC v_ ERROR
        /// </summary>
        private const string RCV_ERROR = "!";

        /// <summary>
        /// The RC v_ ERRORCODEGENDER
        /// </summary>
        private const string RCV_ERRORCODEGENDER = "D1!";

        #endregion

        /// <summary>
        /// The protocol number format
        /// </summary>
        private readonly CultureInfo protocolNumberFormat = new CultureInfo("en-us");

        /// <summary>
        /// Last measurements weight only setting, used for result parsing
        /// </summary>
        private bool _lastMeasurementWeightOnly;

        /// <summary>
        /// The Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TanitaBC418MAProtocol));

        /// <summary>
        /// Number of result fields
        /// </summary>
        private const int NummberOfResultComponents = 74;

        /// <summary>
        /// Fields with known indices
        /// </summary>
        private enum SC330SResultParam
        {
            Model = 0,
            Serial = 1,
            IDNumber = 2,
            Date = 3,
            Time = 4,
            BodyType = 5,
            Gender = 6,
            Age = 7,
            Size = 8,
            TaraWeight = 9,
            Weight = 10,
            BodyFatPercentage = 11,
            BodyFatAbsolute = 12,
            FatFreeMass = 13,
            MuscleMass = 14,
            MuscleScore = 15,
            BoneMass = 16,
            TotalBodyWater = 17,
            TotalBodyWaterPercentage = 18,
            BMI = 19,
            StandardBodyWeight = 20,
            DegreeOfObesity = 21,
            VisceralFatRating = 22,
            BasalMetabolicRatekJ = 23,
            BasalMetabolicRatekCal = 24,
            BasalMetabolicRateScore = 25,
            MetabolicAge = 26,
            RohrersIndex = 27,
            TargeBodyFatPercentage = 28,
            PredictedWeight = 29,
            PredictedFatMass = 30,
            FatToGainOrLoose = 31,
            Impedance = 32,
            Checksum = 33
        }

        /// <summary>
        /// Resets the scale and aborts any running measurement.
        /// </summary>
        /// <returns></returns>
        private bool Reset()
        {
            // Every scale command is given a 100 ms timeout. A success reply is "@".
            return _communications.SendAndReceive(CMD_RESET, false, 100) == "@";
        }

        /// <summary>
        /// Sets to PC-mode to allow parameter setup.
        /// </summary>
        /// <returns></returns>
        private bool SetPCMode()
        {
            return _communications.SendAndReceive("M1", false, 100) == "@";
        }

        //6.3 Set GENDER',' WHERE GENDER is one of the following:  
        //D1,GE,0       for male
        //D1,GE,1       for female
        //6.17 Set AGE',' WHERE AGE is a value in the range 0005 ~ 0099
        //     default value = 030

        /// <summary>
        /// Switches to manual mode. May be obsolete.
        /// </summary>
        /// <returns></returns>
        private bool SetManualMode()
        {
            return _communications.SendAndReceive("M0", false, 100) == "@";
        }

        /// <summary>
        /// Berp the user.
        /// </summary>
        /// <returns></returns>
        private bool Beep()
        {
            return _communications.SendAndReceive(CMD_SINGLEBEEP, false, 100) == "@";
        }

        /// <summary>
        /// User error indicator.
        /// </summary>
        /// <returns></returns>
        private bool DoubleBeep()
        {
            return _communications.SendAndReceive(CMD_DOUBLEBEEP, false, 100) == "@";
        }

        /// <summary>
        /// Measurement Preprocessing
        /// Kill any active started measurement with reset command.
        /// Sets PC mode and displays a single beep for showing request/accept response.
        /// Sends measurement parameters, but without executing command.
        /// Lets them check in actual configuration by reading them using a wildcard query.
        /// </summary>
        /// <param name="taraWeight">Weight of clothes of user</param>
        /// <param name="gender">Gender to use for measurements</param>
        /// <param name="bodytype">Kind of bodytype to use for measurements</param>
        /// <param name="sizeInCm">Size of the user in cm</param>
        /// <param name="age">Age of the user</param>
        /// <param name="bodyFatTargePercentage">Target percentage to calculate the amount of fat user should/must loose for comparison reasons.</param>
        private bool SendParameters(double taraWeight, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double sizeInCm, int age, int bodyFatTargePercentage)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                // Without PC mode the scale refuses the parameter commands, so the whole sequence
                // stops here.
                if (!SetPCMode())
                {
                    return false;
                }
                Beep();
                // The reset result is not checked; it only clears a running measurement before the
                // new parameters are set.
                Reset();
                // The order is fixed: clothing weight, gender, body type, size, age, then target
                // body fat. The first step that is not confirmed ends the sequence.
                if (!SendClothingWeight(taraWeight))
                {
                    return false;
                }
                if (!SendGender(gender))
                {
                    return false;
                }
                if (!SendBodyType(bodytype))
                {
                    return false;
                }
                if (!SendSize(ref sizeInCm))
                {
                    return false;
                }
                if (!SendAge(ref age))
                {
                    return false;
                }
                if (!SendTargetBodyFat(ref bodyFatTargePercentage))
                {
                    return false;
                }
                // A final readback catches values the scale took from an echo but stored
                // differently.
                if (CheckParameters(taraWeight, gender, bodytype, sizeInCm, age, bodyFatTargePercentage) == TanitaController.TanitaResult.OK)
                {
                    InterfaceStatus = "SC330: Parameters set and checked.";
                    Beep();
                    return true;
                }
                else
                {
                    // The triple double beep is the audible failure signal for the user at the
                    // scale.
                    DoubleBeep();
                    DoubleBeep();
                    DoubleBeep();
                    InterfaceStatus = "SC330 communication error.";
                    return false;
                }
            }
            InterfaceStatus = "Failed to send parameters. No communication port!";
            return false;
        }

        /// <summary>
        /// Starts the measurement. Dlegates execution to device command TanitaInterfaceProtocols.
        /// </summary>
        /// <param name="weightOnly">if set to <c>true</c> [weight only].</param>
        private void StartMeasurement(bool weightOnly)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                string _result;
                // "G1" starts a full body-composition measurement and "F0" a weight-only
                // measurement. Only an "@" reply starts the listener.
                if ((_result = _communications.SendAndReceive(weightOnly == false ? CMD_EXECUTEWITHBODYFAT : CMD_EXECUTEWEIGHTONLY, false, 100)) == "@")
                {
                    TanitaSerialCommunication.StartTanitaListener();
                    InterfaceStatus = "Port listgener activated.";
                }
                else
                {
                    InterfaceStatus = "Scale denied execution of " + (weightOnly == false ? CMD_EXECUTEWITHBODYFAT : CMD_EXECUTEWEIGHTONLY);
                    Logger.Error("SC330 Scale denied execution of " + (weightOnly == false ? CMD_EXECUTEWITHBODYFAT : CMD_EXECUTEWEIGHTONLY) + " " + _result);
                }
            }
            else
            {
                InterfaceStatus = "No communication port!";
            }
        }

        /// <summary>
        /// Sets the units CM.
        /// </summary>
        private void SetUnitsCM()
        {
            _communications.SendCommand(CMD_CMKGMode);
            _communications.SendCommand(CMD_PROCESSUNITS);
        }

        /// <summary>
        /// Sets the genetic predisposition western.
        /// </summary>
        private void SetGeneticPredispositionWestern()
        {
            _communications.SendCommand(CMD_GENETICPREDISPOSITIONWESTERN);
            _communications.SendCommand(CMD_PROCESSGENETIC);
        }

        /// <summary>
        /// Sends the clothing weight.
        /// </summary>
        /// <param name="clothingWeight">The clothing weight.</param>
        /// <returns></returns>
        private bool SendClothingWeight(double clothingWeight)
        {
            // The value is sent with at least two integer digits but confirmed in the scale's
            // shorter echo form. Example: 0.5 is sent as "D000.5", and "D0,Pt,0.5" is expected
            // back.
            string _pResult = _communications.SendAndReceive(CMD_TARAWEIGHT + clothingWeight.ToString("00.0", protocolNumberFormat), false, 100);
            string _valueToConfirm = "D0,Pt," + clothingWeight.ToString("0.0", protocolNumberFormat);
            return _pResult == _valueToConfirm;
        }

        /// <summary>
        /// Sends the gender.
        /// </summary>
        /// <param name="gender">The gender.</param>
        /// <returns></returns>
        private bool SendGender(TanitaController.TanitaGender gender)
        {
            return _communications.SendAndReceive(CMD_GENDER + ((int)gender).ToString("0"), false, 100) == "D1,GE," + ((int)gender).ToString("0");
        }

        /// <summary>
        /// Sends the type of the body.
        /// </summary>
        /// <param name="bodyType">Type of the body.</param>
        /// <returns></returns>
        private bool SendBodyType(TanitaBodytype bodyType)
        {
            return _communications.SendAndReceive(CMD_BODYTYPE + ((int)bodyType).ToString("0"), false, 100) == "D2,Bt," + ((int)bodyType).ToString("0");
        }

        /// <summary>
        /// Sends the size in cm.
        /// </summary>
        /// <param name="sizeInCm">The size in cm.</param>
        /// <returns></returns>
        private bool SendSize(ref double sizeInCm)
        {
            // Heights under 90 cm are raised to 90 before sending. The raised value is then
            // confirmed and handed back to the caller for the readback.
            if (sizeInCm < 90)
            {
                sizeInCm = 90;
            }
            // Example: 170 is sent as "D3170.0" and confirmed as "D3,Hm,170.0".
            string _pResult = _communications.SendAndReceive(CMD_SIZEINCM + sizeInCm.ToString("000.0", protocolNumberFormat), false, 100);
            string _valueToConfirm = "D3,Hm," + (sizeInCm).ToString("00.0", protocolNumberFormat);
            return _pResult == _valueToConfirm;
        }

        /// <summary>
        /// Sends the age.
        /// </summary>
        /// <param name="age">The age.</param>
        /// <returns></returns>
        private bool SendAge(ref int age)
        {
            // Age is clamped to 5 through 99. Example: 4 is sent as "D405", and the echo expected
            // back is "D4,AG,5".
            if (age > 99)
            {
                age = 99;
            }
            if (age < 5)
            {
                age = 5;
            }
            return _communications.SendAndReceive(CMD_AGE + age.ToString("00"), false, 100) == "D4,AG," + age.ToString("0");
        }

        /// <summary>
        /// Sends the target body fat.
        /// </summary>
        /// <param name="targetBodyFatPercentage">The target body fat percentage.</param>
        /// <returns></returns>
        private bool SendTargetBodyFat(ref int targetBodyFatPercentage)
        {
            // Zero is passed through unchanged. Other values are clamped to 4 through 55, so 60 is
            // sent as "D655".
            if (targetBodyFatPercentage != 0 && targetBodyFatPercentage < 4)
            {
                targetBodyFatPercentage = 4;
            }
            if (targetBodyFatPercentage > 55)
            {
                targetBodyFatPercentage = 55;
            }
            return _communications.SendAndReceive(CMD_TARGETBODYFAT + targetBodyFatPercentage.ToString("00"), false, 100) == "D6,gF," + targetBodyFatPercentage.ToString("0");
        }

        /// <summary>
        /// Checks the parameters. Sends a wildcard query D0,Pt,000.0,GE,0,Bt,2,Hm,000.0,AG,005,FW,000.0,FWt,000.0,WL,000,JW,00.0,TW,00.0,gF,00
        ///                        replied by D0,Pt,70.5 D1,GE,1  D2,Bt,0  D3,Hm,170.0  D4,AG,085  D6,gF,100          #### =RM Stop CR LF. Compares result with reference parameters.
        /// </summary>
        /// <param name="taraWeight">Weight of clothes of user</param>
        /// <param name="gender">Gender to use for measurements</param>
        /// <param name="bodytype">Kind of bodytype to use for measurements</param>
        /// <param name="sizeInCm">Size of the user in cm</param>
        /// <param name="age">Age of the user</param>
        /// <param name="targetBodyFatPercentage">Target percentage to calculate the amount of fat user should/must loose for comparison reasons.</param>
        private TanitaController.TanitaResult CheckParameters(double taraWeight, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double sizeInCm, int age, int targetBodyFatPercentage)
        {
            if (_communications != null)
            {
                // CheckParameters receives the values as SendSize, SendAge and SendTargetBodyFat
                // clamped them, so a clamped input passes this readback.
                List<string> result = _communications.CheckParameters(CMD_PROCESSPARAMETERS);

                // The check is a substring search over all returned lines, so the order of the
                // parameters in the reply does not matter.
                if (CheckSingleParameter(ref result, CMD_TARAWEIGHT, ",Pt," + taraWeight.ToString("0.0", protocolNumberFormat)))
                // Cannot test raw string, manufacturer sends Input parameters with reversed float/int sequence e.g "small endian"
                {
                    if (CheckSingleParameter(ref result, CMD_GENDER, ",GE," + ((int)gender).ToString("0")))
                    {
                        // The identifier argument is ignored by CheckSingleParameter; only the
                        // ",XX,value" text is matched.
                        if (CheckSingleParameter(ref result, CMD_BODYTYPE, ",Bt," + ((int)bodytype).ToString("0")) &&
                            CheckSingleParameter(ref result, CMD_SIZEINCM, ",Hm," + (sizeInCm).ToString("00.0", protocolNumberFormat)) &&
                            CheckSingleParameter(ref result, CMD_AGE, ",AG," + (age).ToString("0")) &&
                            CheckSingleParameter(ref result, CMD_TARGETBODYFAT, ",gF," + (targetBodyFatPercentage).ToString("0")))
                        {
                            return TanitaController.TanitaResult.OK;
                        }
                    }
                }
            }
            return TanitaController.TanitaResult.Error;
        }

        /// <summary>
        /// Checks the single parameter.
        /// </summary>
        /// <param name="listOfRegisteredParameters">The list of registered parameters.</param>
        /// <param name="identifyer">The identifyer.</param>
        /// <param name="valueString">The value string.</param>
        /// <returns></returns>
        private static bool CheckSingleParameter(ref List<string> listOfRegisteredParameters, string identifyer, string valueString)
        {
            string searchString = valueString;
            // Any entry containing the text counts as a match, so ",AG,5" also matches an entry
            // holding ",AG,50".
            return listOfRegisteredParameters.Any(entry => entry.Contains(searchString));
        }

        /// <summary>
        /// Called when [received result event].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            BodyfatResult result = ProcessResult(_communications.ResultString, _lastMeasurementWeightOnly);
            // Only a final result stops the listener. Status replies keep it running for the next
            // reply.
            if (result != null && result.ContainsStatusMessage == false)
            {
                _communications.StopTanitaListener();
            }
            if (ReceiveTanitaResult != null)
            {
                ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(result));
            }
        }

        /// <summary>
        /// Processes the result string from TanitaController.TanitaInterfaceProtocols.
        /// </summary>
        /// <param name="resultString"></param>
        /// <param name="weightonly"></param>
        /// <returns></returns>
        private static BodyfatResult ProcessResult(string resultString, bool weightonly)
        {
            BodyfatResult result = new BodyfatResult(resultString)
            {
                ContainsStatusMessage = false,
                ErrorString = resultString,
                ErrorOccured = false
            };
            // Defaults to a status message. Each early return below keeps that flag.
            result.ContainsStatusMessage = true;
            if (resultString == "z0" || resultString == "z1")
            {
                return result;
            }
            if (resultString == "I75" || resultString == "I74" || resultString == "I73" || resultString == "I72" || resultString == "I71" || resultString == "I70")
            {
                return result;
            }
            if (resultString.Contains("Wq,"))
            {
                return result;
            }
            // "F0" counts as a status reply only during a full measurement. During a weight-only
            // measurement it goes on to parsing.
            if (resultString.Contains("F7") || (resultString.Contains(CMD_EXECUTEWEIGHTONLY) && !weightonly))
            {
                return result;
            }
            // From here on the reply is final, so the polling loop in TanitaInterface ends.
            result.ContainsStatusMessage = false;
            result.ErrorOccured = true;
            // E0 to E9 and "!" are final replies with ErrorOccured set, and ErrorString holds the
            // raw reply.
            if (resultString == "E9" || resultString == "E8" || resultString == "E7" || resultString == "E6" || resultString == "E5" || resultString == "E4" || resultString == "E3" || resultString == "E2" || resultString == "E1" || resultString == "E0")
            {
                return result;
            }
            if (resultString == "!")
            {
                return result;
            }

            // The reply is a flat list of identifier and value pairs. Example: "...,Wk,72.4,..."
            // gives 72.4 for "Wk".
            string[] resultFields = resultString.Split(',');
            result.ContainsStatusMessage = false;
            result.ErrorOccured = false;
            result.ErrorString = "";
            bool parsedWithoutException;
            // A weight-only reply is checked only for "Wk". All other fields keep their default
            // values.
            if (weightonly)
            {
                result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", resultFields), out parsedWithoutException);
                if (!parsedWithoutException)
                {
                    result.ErrorOccured = true;
                    result.ErrorString = "Weight only: Could not parse weight!";
                }
                return result;
            }

            if (resultFields.Length != NummberOfResultComponents)
            {
                Logger.Warn("Tanita SC 330 S:Unexpected number of fields in result string." + "\r\n" + resultString);
            }
            // Each parse overwrites parsedWithoutException and the flag is not checked afterwards,
            // so a field that fails to parse is stored as 0 without an error being raised.
            result.DateOfMeasurement = ParseSaveDateTime(FindValueByIdentifyer("Da", resultFields), FindValueByIdentifyer("TI", resultFields), out parsedWithoutException);
            result.Mode = -1;
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(FindValueByIdentifyer("GE", resultFields), out parsedWithoutException);
            result.SizeInCm = ParseSaveInt(FindValueByIdentifyer("Hm", resultFields), out parsedWithoutException);
            result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", resultFields), out parsedWithoutException);
            result.BodyFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FW", resultFields), out parsedWithoutException);
            result.BodyFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fW", resultFields), out parsedWithoutException);
            result.LeanBodyMass = ParseSaveDouble(FindValueByIdentifyer("MW", resultFields), out parsedWithoutException);
            result.BodyWaterMass = ParseSaveDouble(FindValueByIdentifyer("wW", resultFields), out parsedWithoutException);
            result.Age = ParseSaveInt(FindValueByIdentifyer("AG", resultFields), out parsedWithoutException);
            result.BMI = ParseSaveDouble(FindValueByIdentifyer("MI", resultFields), out parsedWithoutException);
            result.BasalMetabolicRateKCal = ParseSaveInt(FindValueByIdentifyer("rB", resultFields), out parsedWithoutException);
            result.LevelVisceralFat = ParseSaveInt(FindValueByIdentifyer("IF", resultFields), out parsedWithoutException);
            result.MuscleMass = ParseSaveDouble(FindValueByIdentifyer("mW", resultFields), out parsedWithoutException);
            // Derived as muscle minus water. Example: 55.0 kg muscle and 40.0 kg water give 15.0
            // kg.
            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;
            // results not present in result, leave out parsing
            result.FullBodyImpedance = -1;
            result.ImpedanceRightLeg = -1;
            result.ImpedanceLeftLeg = -1;
            result.ImpedanceRightArm = -1;
            result.ImpedanceLeftArm = -1;
            // Let them exist even if they do not contain any values, but are marked as nonexistent																							
            result.RightLegFatPercentage = -1;
            result.RightLegFatAbsolute = -1;
            result.RightLegLeanMass = -1;
            result.RightLegMuscleMass = -1;
            result.LeftLegFatPercentage = -1;
            result.LeftLegFatAbsolute = -1;
            result.LeftLegLeanMass = -1;
            result.LeftLegMuscleMass = -1;
            result.RightArmFatPercentage = -1;
            result.RightArmFatAbsolute = -1;
            result.RightArmLeanMass = -1;
            result.RightArmMuscleMass = -1;
            result.LeftArmFatPercentage = -1;
            result.LeftArmFatAbsolute = -1;
            result.LeftArmLeanMass = -1;
            result.LeftArmMuscleMass = -1;
            result.TrunkFatPercentage = -1;
            result.TrunkMuscleMass = -1;
            result.TrunkFatMass = -1;
            result.TrunkFatFreeMass = -1;
            return result;
        }

        /// <summary>
        /// Finds the value by identifyer.
        /// </summary>
        /// <param name="identifyer">The identifyer.</param>
        /// <param name="sc330SResults">The sc330 s results.</param>
        /// <returns></returns>
        private static string FindValueByIdentifyer(string identifyer, string[] sc330SResults)
        {
            // The search is case-sensitive, which keeps "FW" (fat percentage) apart from "fW" (fat
            // mass) and "MW" apart from "mW".
            for (int i = 0; i < sc330SResults.Length; i++)
            {
                if (sc330SResults[i] == identifyer)
                {
                    // An identifier in the last field has no value and returns an empty string. A
                    // missing identifier returns "-1", which parses as -1.
                    if (i + 1 >= sc330SResults.Length)
                    {
                        return "";
                    }
                    else
                    {
                        return sc330SResults[i + 1];
                    }
                }
            }
            return "-1";
        }

        /// <summary>
        /// Parses the save int.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="result">if set to <c>true</c> [result].</param>
        /// <returns></returns>
        private static int ParseSaveInt(string s, out bool result)
        {
            int value;
            result = Int32.TryParse(s, out value);
            return value;
        }

        /// <summary>
        /// Parses the save double.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="result">if set to <c>true</c> [result].</param>
        /// <returns></returns>
        private static double ParseSaveDouble(string s, out bool result)
        {
            double value;
            result = Double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out value);
            return value;
        }

        /// <summary>
        /// Parses the save date time.
        /// </summary>
        /// <param name="dateString">The date string.'DD,MM,YYYY'</param>
        /// <param name="timeString">The time string.'HH,MM'</param>
        /// <param name="result">if set to <c>true</c> [result].</param>
        /// <returns></returns>
        private static DateTime ParseSaveDateTime(string dateString, string timeString, out bool result)
        {
            int day, month, yearform, hour, minute;
            // Uses fixed character offsets, so a string shorter than the offsets throws instead of
            // returning false. A missing field arrives here as "-1" and throws. The year is read
            // as the four digits at offset 6 ("DD/MM/YYYY").
            if (Int32.TryParse(dateString.Substring(0, 2), out day) &&
                Int32.TryParse(dateString.Substring(3, 2), out month) &&
                Int32.TryParse(dateString.Substring(6, 4), out yearform) &&
                Int32.TryParse(timeString.Substring(0, 2), out hour) &&
                Int32.TryParse(timeString.Substring(3, 2), out minute))
            {
                result = true;
                return new DateTime(yearform, month, day, hour, minute, 0);
            }
            result = false;
            // Placeholder date used when parsing fails; the result flag is false.
            return new DateTime(2000, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Coms the parameters.
        /// </summary>
        /// <param name="portName">Name of the port.</param>
        /// <returns></returns>
        internal static string ComParameters(string portName)
        {
            // This default XML uses RequestToSend, while the field default above uses no
            // handshake.
            return new ComParameters { BaudRate = 9600, DataBits = 8, Encoding = Encoding.ASCII, Handshake = Handshake.RequestToSend, NewLineCode = "\r\n", Parity = Parity.None, StopBits = StopBits.One, PortName = portName }.ToXml();
        }
    }
}
