/*
 * Drives a BF-350/RD-545HR scale over a serial port through TanitaSerialCommunication. Configure
 * may replace the port settings, and InitPort opens the port and subscribes to its result event.
 * StartMeasurement resets the scale, then sends tare weight, gender, body type, height and age,
 * reads them back and starts a weight-only or body-fat run together with the port listener. When a
 * result arrives, OnReceivedResultEvent parses the comma-separated string into a BodyfatResult,
 * stops the listener and raises ReceiveTanitaResult. Progress and failures are reported through
 * the InterfaceStatus string, which StartMeasurement also reads to learn whether the scale
 * accepted the start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Manager for tanita bf-350 / rd-545hr
    /// Process: Autostop has to be false
    ///          - Send parameter gender
    ///          - Start measurement   
    /// Assumption: reset is done after each measurement
    /// </summary>
    internal class TanitaBF350Protocol : ITanitaProtocol
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(TanitaBF350Protocol));

        /// <summary>
        /// Control character 31, sent on its own; Reset counts it as successful only when the scale
        /// echoes the same single character.
        /// </summary>
        private readonly string CMD_RESET = ((char) 31).ToString();

        private const string CMD_PCMODE = "M";
        private const string CMD_CMKGMode = "U0";
        private const string CMD_INCHLBModer = "U1";
        private const string CMD_PROCESSUNITS = "U?";
        private const string CMD_GENETICPREDISPOSITIONWESTERN = "R0";
        private const string CMD_GENETICPREDISPOSITIONORIENTAL = "R1";
        private const string CMD_PROCESSGENETIC = "R?";
        /// <summary>
        /// Each parameter command is this two-character code followed by its formatted value; the
        /// scale acknowledges by replying with the bare code, which is what the Send methods
        /// compare against.
        /// </summary>
        private const string CMD_TARAWEIGHT = "D0";
        private const string CMD_GENDER = "D1";
        private const string CMD_BODYTYPE = "D2"; //0,2
        private const string CMD_SIZEINCM = "D3";
        private const string CMD_AGE = "D4";
        private const string CMD_PROCESSPARAMETERS = "D?";

        /// <summary>
        /// Start commands; the scale echoes the same code when it accepts, and the private
        /// StartMeasurement checks for that echo.
        /// </summary>
        private const string CMD_EXECUTEWEIGHTONLY = "G2";
        private const string CMD_EXECUTEWITHBODYFAT = "G1";

        private const string RCV_ERROR = "!"; // any error;trailing newline --> echo on command
        private const string RCV_ERRORCODEGENDER = "D1!";

        // Measurement results
        // Component-Nr	12	Einheit/Unit	 BF350/RD545HR
        // 0	            1	Body type           k.A.
        // 1	            1	– Für Männer, Athletemodus/For Male, Athlete Mode	    k.A.
        // 				2	– Für Frauen, Athletemodus/For Female, Athlete Mode	    k.A.
        // 2	            1	cm	                k.A.
        // 3	            6	kg	                Körpergewicht/ Bodyweight
        // 4	            5	Ohm	                unbekannt/unknown
        // 5	            3	%	                Körperfettanteil/Total Body Fat
        // 6	            4	kg	                Körperfett/ BodyFat Weight
        // 7	            4	kg	                Fettfreie Masse/Fat-Free Weight
        // 8	            4	kg	                Körperwasser / Body Water
        // 9	            2	Jahre/years	        Alter’/’Tara-Can weight’
        // 10	            4		        BMI
        // 11            	4	kcal	        Grundumsatz/Basic Metabolic Rate

        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;
        public event EventHandler ConnectionLostEvent;

        /// <summary>
        /// Values are indices into the comma-split result: Gender 1, Size 2, Weight 3, Impedance 4,
        /// BodyFatPercentage 5, BodyFatAbsolute 6, FatFreeMass 7, TotalBodyWaterMass 8, Age 9, BMI
        /// 10, BasalMetabolicRatekJ 11; TaraWeight shares index 9 with Age.
        /// </summary>
        private enum BF350ResultParam
        {
            BodyType,
            Gender,
            Size,
            Weight,
            Impedance,
            BodyFatPercentage,
            BodyFatAbsolute,
            FatFreeMass,
            TotalBodyWaterMass,
            Age = 9,
            BMI,
            BasalMetabolicRatekJ,
            TaraWeight = 9                                          // Never used
        };

        /// <summary>
        /// A body-fat result with any other field count is logged with a warning; a shorter string
        /// is returned as an error, a longer one is still parsed.
        /// </summary>
        private const int NummberOfResultComponents = 12;

        /// <summary>
        /// Created lazily by InitPort and null before that, which is why most methods check it for
        /// null and an open port first.
        /// </summary>
        private TanitaSerialCommunication _communications;

        /// <summary>
        /// Fixed en-us format keeps a '.' decimal point whatever the machine culture, e.g. a tare
        /// of 1.5 is written "001.5", and the read-back check formats the same way.
        /// </summary>
        private readonly NumberFormatInfo protocolNumberFormat = new CultureInfo("en-us").NumberFormat;

        /// <summary>
        /// Last progress or error text; the public StartMeasurement compares it to an exact
        /// literal, so the wording set by the private StartMeasurement must not change.
        /// </summary>
        public string InterfaceStatus
        {
            get; private set;
        }

        public TanitaController.ProtocolType Protocol
        {
            get { return TanitaController.ProtocolType.TanitaSC330S; }
        }

        /// <summary>
        /// Default settings of 9600 baud, 8 data bits, no parity, one stop bit, no handshake, ASCII
        /// and CRLF with an empty port name; Configure replaces them and InitPort opens the port
        /// with whatever is current.
        /// </summary>
        ComParameters _comParameters = new ComParameters("",Handshake.None, 9600, 8, Parity.None, Encoding.ASCII, StopBits.One, "\r\n"); 

        public bool CheckConnectionStatus()
        {
            // False before InitPort has run, because no communication object exists yet.
            return ((_communications != null) && (_communications.CheckPortStatus));
        }

        /// <summary>
        /// Call Configure first if configured settings are wanted, since the port opens with the
        /// current _comParameters; returns whether the port ended up open.
        /// </summary>
        public bool InitPort()
        {
            if (_communications == null)
            {
                _communications = new TanitaSerialCommunication(); 
            }
            _communications.OpenSerialPort(_comParameters);

            _communications.Autostop = false;
            // The handler is removed before it is added, so calling InitPort twice still fires
            // each result once.
            _communications.ReceivedResultEvent -= OnReceivedResultEvent;
            _communications.ReceivedResultEvent += OnReceivedResultEvent;
            return (_communications.CheckPortStatus);
        }

        /// <summary>
        /// Shows the broken-interface image when no port was initialised, the port is closed, or
        /// the last communication status is "Timeout".
        /// </summary>
        public Image Logo()
        {
            if ((_communications != null) && (_communications.CheckPortStatus) && _communications.CommStatus != @"Timeout")
            {
                return Properties.Resources.TanitaInterfaceLogo;
            }

            return Properties.Resources.TanitaInterfaceBroken;
        }

        /// <summary>
        /// Baud rate, data bits, parity and stop bits are joined without separators, e.g. "COM1
        /// 96008NoneOne None Encoding: " followed by the encoding object's text.
        /// </summary>
        public string ConnectionInfo()
        {
            return _comParameters.PortName + @" " + _comParameters.BaudRate.ToString()
                                                            + _comParameters.DataBits.ToString() + _comParameters.Parity.ToString()
                                                            + _comParameters.StopBits.ToString() + @" " + _comParameters.Handshake.ToString()
                                                            + @" Encoding: " + _comParameters.Encoding;
        }

        public TanitaController.ProtocolType ImplementedProtocol
        {
            get { return TanitaController.ProtocolType.TanitaBF350; }
        }

        /// <summary>
        /// Unload resets the scale while the port is still open; only then is the port closed.
        /// </summary>
        public void CloseConnection()
        {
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
        /// Replaces all port settings from XML; an empty line ending falls back to CRLF so replies
        /// can still be split into lines.
        /// </summary>
        public void Configure(string xml)
        {
            _comParameters = new ComParameters().FromXml(xml);
            if (string.IsNullOrEmpty(_comParameters.NewLineCode))
            {
                _comParameters.NewLineCode = "\r\n";
            }
        }

        public string[] GetPorts()
        {
            return TanitaSerialCommunication.GetAvailablePorts();
        }

        public Image MeasurementButtonImage { get { return Properties.Resources.BF350; } }

        /// <summary>
        /// Builds a new control on each access, filled with the ports available at that moment.
        /// </summary>
        public Control UserConfigurationControl
        {
            get
            {
                return new Controls.SerialPortConfigControl()
                {
                    ComPorts = TanitaSerialCommunication.GetAvailablePorts()
                };
            }
        }

        /// <summary>
        /// Stops any running measurement by resetting the scale, if the port is open.
        /// </summary>
        public void Unload()
        {
            InterfaceStatus = "Unloading";
            StopMeasurement();
        }

        /// <summary>
        /// Sends the parameters, checks them, then starts the scale. It returns true only once the
        /// scale has accepted the start command.
        /// </summary>
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            // Initialize the interface to start a measurement.
            // Check connection, send parameters.
            if (!CheckConnectionStatus())
            {
                InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
                return false;
            }

            if (!SendParameters(parameters.TaraValue,
                      parameters.Gender, parameters.Bodytype,
                      parameters.Size, parameters.Age,
                      parameters.TargetPercentage))
            {
                InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
                return false;
            }

            InterfaceStatus = "Parameters sent and accepted.";

            // Start measurement. Measurement can be quit using the escape key on the scale.
            StartMeasurement(parameters.WeightOnly);
            // The private StartMeasurement reports success only by setting this exact status text,
            // so anything else means the scale refused or the port was missing.
            if (InterfaceStatus != @"Port listener activated.")
            {
                return false;
            }
            // Remembered so the result handler knows whether to parse a weight-only reply or a
            // full body-fat record.
            _lastMeasurementWeightOnly = parameters.WeightOnly;
            InterfaceStatus = "Parameters sent and accepted. Measurement started.";
            return true;
        }

        /// <summary>
        /// Does nothing when the port is not open; otherwise it sends the reset command.
        /// </summary>
        public void StopMeasurement()
        {
            if ((_communications != null) && _communications.CheckPortStatus)
            {
                Reset();
            }
        }

        /// <summary>
        /// Any gender other than Male maps to Female and any body type other than Standard maps to
        /// Athlet; mode, size, age, tare, target and weight-only flag pass through unchanged.
        /// </summary>
        public BodyFatParameterSet ParameterSetFactory(int mode, EvmeVioCustomer.GenderType gender, TanitaController.TanitaBodyType bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly, object[] additionalParameters)
        {
            return new bf350ParameterSet(mode,
                                            gender == EvmeVioCustomer.GenderType.Male ? TanitaController.TanitaGender.Male : TanitaController.TanitaGender.Female,
                                            bodytype == TanitaController.TanitaBodyType.Standard ? TanitaBodytype.Standard : TanitaBodytype.Athlet,
                                            size,
                                            age,
                                            taraValue,
                                            targetPercentage,
                                            weightOnly);
        }

        /// <summary>
        /// Reports an error status with an empty value for every input string.
        /// </summary>
        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            value = "";
            return StatusMessageType.Error;
        }

        /// <summary>
        /// Sends the reset code and waits up to 100 for the echo.
        /// </summary>
        private bool Reset()
        {
            return (_communications.SendAndReceive(CMD_RESET, false, 100) == ((char) 31).ToString());
        }
        private void SetUnitsCM()
        {
            _communications.SendCommand(CMD_CMKGMode);
            _communications.SendCommand(CMD_PROCESSUNITS);
        }
        private void SetGeneticPredispositionWestern()
        {
            _communications.SendCommand(CMD_GENETICPREDISPOSITIONWESTERN);
            _communications.SendCommand(CMD_PROCESSGENETIC);
        }
        /// <summary>
        /// Sends the tare as code plus a five-character value, e.g. 1.5 becomes "D0001.5"; success
        /// needs the reply to be exactly "D0".
        /// </summary>
        private bool SendClothingWeight(double clothingWeight)
        {
            string cmd = CMD_TARAWEIGHT + clothingWeight.ToString("000.0", protocolNumberFormat);
            var rcv = _communications.SendAndReceive(cmd, false, 100);
            return rcv == CMD_TARAWEIGHT;
        }
        /// <summary>
        /// Sends the gender enum's integer value as digits after "D1".
        /// </summary>
        private bool SendGender(TanitaController.TanitaGender gender)
        {
            var cmd = CMD_GENDER + ((int)gender).ToString("0");
            var rcv = _communications.SendAndReceive(cmd, false, 100);
            return rcv == CMD_GENDER;
        }
        private bool SendBodyType(TanitaBodytype bodyType)
        {
            var cmd = CMD_BODYTYPE + ((int)bodyType).ToString("0");
            var rcv = _communications.SendAndReceive(cmd, false, 100);
            return rcv == CMD_BODYTYPE;
        }
        /// <summary>
        /// Height is truncated to whole centimetres and zero-padded to five digits, e.g. 175.8
        /// becomes "D300175".
        /// </summary>
        private bool SendSize(double sizeInCm)
        {
            var value = (int)sizeInCm;
            const string command = CMD_SIZEINCM;
            var cm_cmd = command + value.ToString("00000");
            var returnValue = _communications.SendAndReceive(cm_cmd, false, 100);
            return returnValue == command;
        }
        private bool SendAge(ref int age)
        {
            // Age is clamped to 5..99 so it always fits the two-digit field, e.g. 3 is sent as
            // "D405". The clamped age is handed back to the caller for the read-back check.
            if (age > 99)
                age = 99;
            if (age < 5)
                age = 5;
            const string command = CMD_AGE;
            var ageCmd = command + age.ToString("00");
            var returnValue = _communications.SendAndReceive(ageCmd, false, 100);
            return returnValue == command;
        }

        /// <summary>
        /// Resets the scale and sends the parameters in a fixed order, stopping at the first one
        /// the scale does not acknowledge. The age passed on to the read-back check is the clamped
        /// value from SendAge, so an age of 3 is checked as 5.
        /// </summary>
        private bool SendParameters(double taraWeight,
                                    TanitaController.TanitaGender gender, TanitaBodytype bodytype,
                                    double sizeInCm, int age,
                                    int bodyFatTargePercentage)
        {
            // Sends all necessary parameters to the Tanita BF350.
            if ((_communications != null) && _communications.CheckPortStatus)
            {
                Reset();
                if (!SendClothingWeight(taraWeight)) { return false; }
                if (!SendGender(gender)) { return false; }
                if (!SendBodyType(bodytype)) { return false; }
                if (!SendSize(sizeInCm)) { return false; }
                if (!SendAge(ref age)) { return false; }

                // Read back all parameters and check if all equal.
                TanitaController.TanitaResult res = CheckParameters(taraWeight, gender, bodytype, sizeInCm, age, bodyFatTargePercentage);
                if (res == TanitaController.TanitaResult.OK)
                {
                    InterfaceStatus = @"BF350: Parameters set and checked.";
                    return true;
                }

                InterfaceStatus = @"BF350 communication error.";
                return false;
            }
            InterfaceStatus = @"Failed to send parameters. No communication port!";
            return false;
        }

        /// <summary>
        /// Sends G2 for weight-only or G1 for body fat, and starts the listener only when the scale
        /// echoes the same code; a refusal is logged together with the reply.
        /// </summary>
        private void StartMeasurement(bool weightOnly)
        {
            // Starts the measurement. Measurement can only be quit by escape key on scale.
            if ((_communications != null) && _communications.CheckPortStatus)
            {
                var resp = _communications.SendAndReceive(weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT, false, 100);
                if (resp == (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT))
                {
                    TanitaSerialCommunication.StartTanitaListener();
                    InterfaceStatus = @"Port listener activated.";
                }
                else
                {
                    InterfaceStatus = @"Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT);
                    Logger.Error(@"SC330 Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT) + @" " + resp);
                }
            }
            else
            {
                InterfaceStatus = @"No communication port!";
            }
        }

        /// <summary>
        /// Fetches the scale's current parameter list once, then checks tare, gender, body type,
        /// height and age in turn, each formatted as it was sent; the first mismatch, or a missing
        /// communication object, gives Error.
        /// </summary>
        private TanitaController.TanitaResult CheckParameters(double taraWeight, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double sizeInCm, int age, int targetBodyFatPercentage)
        {
            // Checks the registered parameters in the Tanita scale with expected values.
            if (_communications != null)
            {
                var retList = _communications.CheckParameters(CMD_PROCESSPARAMETERS);

                if (CheckSingleParameter(ref retList, CMD_TARAWEIGHT, taraWeight.ToString("000.0", protocolNumberFormat)))
                {
                    if (CheckSingleParameter(ref retList, CMD_GENDER, ((int)gender).ToString("0")))
                    {
                        if (CheckSingleParameter(ref retList, CMD_BODYTYPE, ((int)bodytype).ToString("0")))
                        {
                            if (CheckSingleParameter(ref retList, CMD_SIZEINCM, ((int)sizeInCm).ToString("00000")))
                            {
                                // Age is compared unpadded here, as SendAge clamped it, but was
                                // sent padded to two digits.
                                if (CheckSingleParameter(ref retList, CMD_AGE, age.ToString("0")))
                                {
                                    return TanitaController.TanitaResult.OK;
                                }
                            }
                        }
                    }
                }
            }
            return TanitaController.TanitaResult.Error;
        }

        /// <summary>
        /// Matches by substring, so an entry passes if it contains code plus value anywhere, e.g.
        /// "D300175" inside a longer line.
        /// </summary>
        private static bool CheckSingleParameter(ref List<string> listOfRegisteredParameters, string command, string valueString)
        {
            var searchString = command + valueString;
            return listOfRegisteredParameters.Any(entry => entry.Contains(searchString));
        }

        /// <summary>
        /// Written only by the public StartMeasurement after the scale accepted the start.
        /// </summary>
        private bool _lastMeasurementWeightOnly;

        /// <summary>
        /// Parses the string last received by the communication object. ProcessResult always
        /// returns an object whose ContainsStatusMessage is false, so the listener is stopped after
        /// each result, and the result is forwarded to subscribers even when parsing failed.
        /// </summary>
        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            var result = ProcessResult(_communications.ResultString, _lastMeasurementWeightOnly);
            if (result != null)
            {
                if (!result.ContainsStatusMessage)
                {
                    _communications.StopTanitaListener();
                }
            }
            if (ReceiveTanitaResult != null)
            {
                ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(result));
            }
        }

        /// <summary>
        /// Returns a result with ErrorOccured set and the raw text as ErrorString when the string
        /// contains "E" or is exactly "!". Otherwise the flags are cleared and the string is parsed
        /// either as a weight-only reply or as twelve comma-separated body-fat fields.
        /// </summary>
        private static BodyfatResult ProcessResult(string resultString, bool weightonly)
        {
            var result = new BodyfatResult(resultString)
                             {ContainsStatusMessage = false, ErrorString = resultString,ErrorOccured=false};
            // Check result string for mode id components and cast if possible.
            result.ErrorOccured = true;
            // Any capital E anywhere in the string marks it as an error reply.
            if (resultString.Contains("E"))
            {
                return result;                
            }

            if (resultString == @"!")
                return result;

            var resultStringComponents = resultString.Split(',');
            result.ContainsStatusMessage = false;
            result.ErrorOccured = false;
            result.ErrorString = @"";

            bool successMode;
            if (weightonly)
            {
                // Weight-only replies are parsed after their first two characters; a string
                // shorter than two characters makes Substring throw.
                var resultstringweightonly = resultString.Substring(2, resultString.Length-2);
                result.Weight = ParseSaveDouble(resultstringweightonly, out successMode);
                if (!successMode)
                {
                    result.ErrorOccured = true;
                    result.ErrorString = @"Weight only: Could not parse weight!";
                }
                return result;
            }

            // Body fat measurement result
            if (resultStringComponents.Length != NummberOfResultComponents)
            {
                Logger.Warn("Tanita BF 350:Unexpected number of fields in result string.\r\n" + resultString);
                if (resultStringComponents.Length < NummberOfResultComponents)
                {
                    result.ErrorOccured = true;
                    result.ErrorString = resultString;
                    return result;
                }
            }
            result.DateOfMeasurement = DateTime.Now;  // Date and time of measurement is not transmitted by BF350
            result.Mode = -1;            // Mode is not transmitted by BF350
            // A field that fails to parse yields 0, because TryParse sets its output to the
            // default; successMode is overwritten by each parse and not checked.
            result.Gender = 
                (TanitaController.TanitaGender)
                ParseSaveInt(resultStringComponents[(int)BF350ResultParam.Gender], out successMode);
            result.SizeInCm =
                ParseSaveInt(resultStringComponents[(int)BF350ResultParam.Size], out successMode);
            result.Weight =
                ParseSaveDouble(resultStringComponents[(int)BF350ResultParam.Weight], out successMode);
            result.BodyFatPercentage =
                ParseSaveDouble(resultStringComponents[(int)BF350ResultParam.BodyFatPercentage], out successMode);
            result.BodyFatAbsolute =
                ParseSaveDouble(resultStringComponents[(int)BF350ResultParam.BodyFatAbsolute], out successMode);
            // For example, a weight of 80.0 and body fat of 16.0 give a lean mass of 64.0.
            result.LeanBodyMass = result.Weight - result.BodyFatAbsolute; // Lean body mass parameter is not parsed
            result.BodyWaterMass =
                ParseSaveDouble(resultStringComponents[(int)BF350ResultParam.TotalBodyWaterMass], out successMode);
            result.Age =
                ParseSaveInt(resultStringComponents[(int)BF350ResultParam.Age], out successMode);
            result.BMI =
                ParseSaveDouble(resultStringComponents[(int)BF350ResultParam.BMI], out successMode);

            // The scale reports kJ; dividing by the kJ-to-kcal factor gives kcal.
            var Fourpoint18 = 4.1868;
            // Division then truncation by the int cast, e.g. 6700 kJ / 4.1868 = 1600.27, stored as
            // 1600 kcal.
            result.BasalMetabolicRateKCal =
                (int)(ParseSaveInt(resultStringComponents[(int)BF350ResultParam.BasalMetabolicRatekJ], out successMode) / Fourpoint18);

            // Default values for important body composition analysis fields
            result.LevelVisceralFat = -1;
            result.FullBodyImpedance =
                ParseSaveInt(resultStringComponents[(int)BF350ResultParam.Impedance], out successMode);
            result.ImpedanceRightLeg = -1;
            result.ImpedanceLeftLeg = -1;
            result.ImpedanceRightArm = -1;
            result.ImpedanceLeftArm = -1;

            // Not analysed by BF350		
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
            result.ProteineMass = -1;
            result.MuscleMass = -1;
            result.BoneMass = -1;
            result.TrunkFatMass = -1;
            result.TrunkFatPercentage = -1;
            result.TrunkFatFreeMass = -1;
            result.TrunkMuscleMass = -1;	

            return result;
        }

        /// <summary>
        /// Returns 0 with result false when s is not an integer.
        /// </summary>
        private static int ParseSaveInt(string s, out bool result)
        {
            int val;
            result = int.TryParse(s, out val);
            return val;
        }

        /// <summary>
        /// Accepts any number style in en-us format, so "72.5" parses as 72.5 whatever the machine
        /// culture; failure returns 0 with result false.
        /// </summary>
        private static double ParseSaveDouble(string s, out bool result)
        {
            double val;
            result = double.TryParse(s, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-us"), out val);
            return val;
        }

        /// <summary>
        /// Builds XML settings of 4800 baud, 8N1, ASCII, CRLF and RTS handshake for the given port,
        /// in the form Configure reads back.
        /// </summary>
        internal static string ComParameters(string portName)
        {
            var scale = new ComParameters()
            {
                BaudRate = 4800, // 4800, 8, N, 1, RTS* (pin 7)
                DataBits = 8,
                Encoding = Encoding.ASCII,
                Handshake = Handshake.RequestToSend,
                NewLineCode = "\r\n",
                Parity = Parity.None,
                StopBits = StopBits.One,
                PortName = portName
            };
            return scale.ToXml();
        }
    }
}
