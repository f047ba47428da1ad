/*
 * Drives a body-composition scale over a serial port and turns its text replies into BodyfatResult
 * objects. InitPort creates the TanitaSerialCommunication object, opens the port with
 * _comParameters and subscribes OnReceivedResultEvent. StartMeasurement then switches the scale to
 * PC mode, sends each subject value as a short prefixed command, reads them back with "D?", and
 * issues the execute command before the shared listener is started. Each reply the listener raises
 * goes through ProcessResult, which sorts it into step status, error code, or one of two result
 * layouts, and is then forwarded to ReceiveTanitaResult subscribers. InterfaceStatus carries
 * progress text between these steps, and the nested MC980MADataLine offers a second,
 * descriptor-based conversion of a tagged line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using EvmeVio.Application.Interfaces.Tanita.Properties;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Implements ITanitaProtocol for one scale model. An instance holds at most one communication
    /// object in _communications, created lazily by InitPort and reused afterwards; every public
    /// method that needs the port checks it for null or for CheckPortStatus before use.
    /// </summary>
    internal class TanitaMC780MAProtocol : ITanitaProtocol
    {
        /// <summary>
        /// Lets a raised ReceivedResultEvent carry its own reply text: OnReceivedResultEvent takes
        /// ResultString from these args instead of reading the communication object's ResultString.
        /// </summary>
        public class DebugEventArgs : EventArgs
        {
            public string ResultString;

            public DebugEventArgs(string resultString)
            {
                ResultString = resultString;
            }
        }

        // BC-418 Commands
        private const string CMD_PCMODE = "M"; // M0;M1
        private const string CMD_CHECKSTATUS = "S?"; // S?

        // MC-780 Commands
        private const string CMD_TARAWEIGHT = "D0";       // D0xxx.x D0030.0
        private const string CMD_GENDER = "D1";           // D11;D12
        private const string CMD_BODYTYPE = "D2";         // D20;D21;D22
        private const string CMD_SIZEINCM = "D3";         // D3xxx.x D3183.2
        private const string CMD_AGE = "D4";              // D45-99
        private const string CMD_RESULTNUMBER = "D5";     // D50;D51
        private const string CMD_TARGETBODYFAT = "D6";    // D65-99
        /// <summary>
        /// Query sent by CheckParameters; the returned lines are searched for prefix-plus-value
        /// substrings rather than parsed field by field.
        /// </summary>
        private const string CMD_PROCESSPARAMETERS = "D?";// D?465929923693771D30.0

        /// <summary>
        /// StartMeasurement picks E or G from the weightOnly flag; for both, an empty reply is
        /// taken as acceptance.
        /// </summary>
        private const string CMD_EXECUTEWEIGHTONLY = "E";
        private const string CMD_EXECUTEWITHBODYFAT = "G";  // RESPONSE: @
        private const string CMD_CANCELMEASUREMENTANDSTANDBY = "q";
        private const string CMD_SINGLEBEEP = "Z1";
        private const string CMD_DOUBLEBEEP = "Z2";

        /// <summary>
        /// ProcessResult returns a bare "!" reply as an error result without trying either result
        /// layout.
        /// </summary>
        private const string RCV_ERROR = "!";
        /// <summary>
        /// Reset compares its reply against this value; SetPCMode and SetManualMode compare against
        /// the same text written as a literal.
        /// </summary>
        private const string RCV_OK = "@";
        private const string RCV_ERRORCODEGENDER = "D1!";

        /// <summary>
        /// Expected field count of a tagged result line. ProcessMC980MAFormat only logs a warning
        /// on a mismatch and still fills every value it can find by descriptor.
        /// </summary>
        private const int NummberOfResultComponents = 74;        

        /// <summary>
        /// Fixed en-US culture, so outgoing numbers always use a dot as decimal separator
        /// regardless of the machine locale, e.g. 30.0 is sent as "30.0" and never "30,0".
        /// </summary>
        private readonly CultureInfo protocolNumberFormat = new CultureInfo("en-us");
        /// <summary>
        /// Sent by Reset, which StopMeasurement and therefore Unload and CloseConnection use when a
        /// port is open.
        /// </summary>
        private const string CMD_RESET = "Q";

        private static readonly ILog Logger = LogManager.GetLogger(typeof (TanitaBC418MAProtocol));
        /// <summary>
        /// Null until the first InitPort. Reset and the Send* helpers dereference it without a
        /// check and rely on their callers having tested the port first.
        /// </summary>
        private TanitaSerialCommunication _communications;
        /// <summary>
        /// Defaults: 9600 baud, 8 data bits, no parity, one stop bit, ASCII, CRLF line ending and
        /// an empty port name until Configure supplies XML with a real one.
        /// </summary>
        private ComParameters _comParameters = new ComParameters("", Handshake.None, 9600, 8, Parity.None, Encoding.ASCII, StopBits.One, "\r\n");
        /// <summary>
        /// Written only after the scale has accepted the execute command, so it always describes
        /// the measurement actually running; it is passed to ProcessResult with every reply.
        /// </summary>
        private Boolean _lastMeasurementWeightOnly;

        /// <summary>
        /// Raised once for every reply, status messages and error codes included, with the
        /// BodyfatResult built by ProcessResult.
        /// </summary>
        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;

        public event EventHandler ConnectionLostEvent;

        #region Implementation of ITanitaProtocol

        #region Port Management

        /// <summary>
        /// False until InitPort has created the communication object; after that it mirrors the
        /// port's current open state, so it can turn false again after CloseConnection.
        /// </summary>
        public bool CheckConnectionStatus()
        {
            if (_communications != null)
                return _communications.CheckPortStatus;
            return false;
        }

        /// <summary>
        /// Can be called repeatedly: the communication object is reused, the port is reopened with
        /// the current _comParameters, and the handler subscription is rebuilt so exactly one
        /// exists.
        /// </summary>
        public bool InitPort()
        {
            if (_communications == null)
                _communications = new TanitaSerialCommunication();

            // Handshake is forced to None here regardless of what Configure loaded from XML.
            _comParameters.Handshake = Handshake.None;
            _communications.OpenSerialPort(_comParameters);
            _communications.Autostop = false;

            // We need that! Removed first, so a repeated InitPort still handles each reply once.
            _communications.ReceivedResultEvent -= OnReceivedResultEvent;
            _communications.ReceivedResultEvent += OnReceivedResultEvent;

            // The return value is read back from the port after the open attempt, not from
            // OpenSerialPort itself.
            return _communications.CheckPortStatus;
        }

        /// <summary>
        /// Picks the broken-interface image when no communication object exists, the port is
        /// closed, or the last communication status text is exactly "Timeout"; otherwise the normal
        /// logo.
        /// </summary>
        public Image Logo()
        {
            if (_communications != null && _communications.CheckPortStatus && _communications.CommStatus != "Timeout")
                return Resources.TanitaInterfaceLogo;

            return Resources.TanitaInterfaceBroken;
        }

        /// <summary>
        /// Baud rate, data bits, parity and stop bits are joined without separators, e.g. with the
        /// defaults and port COM3 the text starts "COM3 96008NoneOne None Encoding: " followed by
        /// the encoding object's text.
        /// </summary>
        public string ConnectionInfo()
        {
            return _comParameters.PortName + " " + _comParameters.BaudRate.ToString() + _comParameters.DataBits.ToString() +
                _comParameters.Parity.ToString() + _comParameters.StopBits.ToString() + " " +
                _comParameters.Handshake.ToString() + " Encoding: " + _comParameters.Encoding;
        }

        public TanitaController.ProtocolType ImplementedProtocol
        {
            get { return TanitaController.ProtocolType.TanitaMC780MA; }
        }

        /// <summary>
        /// Unload runs first so the reset command still goes out over the open port; only after
        /// that is the port closed.
        /// </summary>
        public void CloseConnection()
        {
            Unload();
            if (_communications != null)
            {
                _communications.CloseSerialPort();
            }
        }

        /// <summary>
        /// Releases nothing; the port is closed only through CloseConnection.
        /// </summary>
        public void Dispose() {}

        #endregion

        #region Configuration

        /// <summary>
        /// Replaces every port setting at once from XML read through ComParameters.FromXml. An
        /// empty or missing line ending falls back to CRLF, the same ending used by the defaults
        /// and by the static XML helper at the end of the class.
        /// </summary>
        public void Configure(string xml)
        {
            _comParameters = new ComParameters().FromXml(xml);
            if (string.IsNullOrEmpty(_comParameters.NewLineCode))
                _comParameters.NewLineCode = "\r\n";
        }

        public string[] GetPorts()
        {
            return TanitaSerialCommunication.GetAvailablePorts();
        }

        public Image MeasurementButtonImage
        {
            get { return Resources.MC780MA95; }   
        }

        public Control UserConfigurationControl
        {
            // Creates a new control on every read, filled with the port names found at that
            // moment, so callers get a fresh port list each time.
            get { return new SerialPortConfigControl {ComPorts = TanitaSerialCommunication.GetAvailablePorts()}; }
        }

        #endregion

        #region Measurement

        /// <summary>
        /// Plain progress text written by each step. The public StartMeasurement also reads it back
        /// to learn whether the private overload got the scale to start.
        /// </summary>
        public string InterfaceStatus { get; private set; }
        public TanitaController.ProtocolType Protocol
        {
            get { return TanitaController.ProtocolType.TanitaMC780MA; }
        }

        /// <summary>
        /// Marks the interface as unloading, then sends a reset only if a port is open; the reset
        /// reply is not checked.
        /// </summary>
        public void Unload()
        {
            InterfaceStatus = "Unloading";
            StopMeasurement();
        }

        /// <summary>
        /// Order matters: parameters are sent and read back first, and the execute command follows
        /// only after that. The &amp;&amp; short-circuits, so nothing is sent without an open port.
        /// SendParameters returns false only when no open port exists.
        /// </summary>
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            if (CheckConnectionStatus() && SendParameters(parameters.TaraValue, parameters.Gender, parameters.Bodytype, parameters.Size, parameters.Age, parameters.TargetPercentage))
            {
                InterfaceStatus =  "Parameters sent and accepted.";
                StartMeasurement(parameters.WeightOnly);
                // The private overload reports success solely through this status text, so this
                // comparison string must stay identical to the one it sets.
                if (InterfaceStatus != "Port listener activated.")
                {
                    return false;
                }
                _lastMeasurementWeightOnly = parameters.WeightOnly;

                InterfaceStatus = "Parameters sent and accepted. Measurement started.";
                return true;
            }
            // Reached when no port is open or SendParameters returned false; it overwrites
            // whatever status SendParameters left behind.
            InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
            return false;
        }

        /// <summary>
        /// Does nothing without an open port.
        /// </summary>
        public void StopMeasurement()
        {
            if (_communications != null && _communications.CheckPortStatus)
                Reset();
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Any gender other than Male becomes Female and any body type other than Standard becomes
        /// Athlet; mode, size, age, tare, target and weightOnly pass through unchanged, and
        /// additionalParameters is not read.
        /// </summary>
        public BodyFatParameterSet ParameterSetFactory(int mode, EvmeVioCustomer.GenderType gender,
            TanitaController.TanitaBodyType bodytype, double size, int age, double taraValue, int targetPercentage,
            bool weightOnly, object[] additionalParameters)
        {
            return new Mc980MAParameterSet(mode,gender == EvmeVioCustomer.GenderType.Male? TanitaController.TanitaGender.Male:TanitaController.TanitaGender.Female, bodytype == TanitaController.TanitaBodyType.Standard? TanitaBodytype.Standard: TanitaBodytype.Athlet, 
                size, age, taraValue, targetPercentage, weightOnly);
        }

        /// <summary>
        /// Only three outcomes: "E0" to "E9" give Error, "S6" gives StepOn, "S1" gives StepOff, and
        /// every other string, full results included, is also reported as Error. value is empty on
        /// every path.
        /// </summary>
        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            if(resultstring == "E0" || resultstring == "E1" || resultstring == "E2"
                || resultstring == "E3" || resultstring == "E4" || resultstring == "E5"
                || resultstring == "E6" || resultstring == "E7" || resultstring == "E8"
                || resultstring == "E9")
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

            value = "";
            return StatusMessageType.Error;
        }

        #endregion

        #region Protocol Commands

        /// <summary>
        /// True only when the reply is exactly "@"; StopMeasurement ignores this result.
        /// </summary>
        private Boolean Reset()
        {
            return _communications.SendAndReceive(CMD_RESET, false, 100) == RCV_OK;
        }

        #endregion

        #region Send Parameters

        /// <summary>
        /// Formats with "00.0" in en-US, e.g. 2.5 is sent as "D002.5" and 30 as "D030.0"; values of
        /// 100 or more simply get more digits.
        /// </summary>
        private Boolean SendClothingWeight(double clothingWeight)
        {
            String returnString = _communications.SendAndReceive(CMD_TARAWEIGHT + clothingWeight.ToString("00.0", protocolNumberFormat), false, 100);
            Console.WriteLine("MC780 Weight reply:" + returnString);
            return returnString == CMD_TARAWEIGHT;
        }

        private Boolean SendGender(TanitaController.TanitaGender gender)
        {
            // The enum's integer value is sent as a single unpadded number after "D1".
            String returnString = _communications.SendAndReceive(CMD_GENDER + ((int)gender).ToString("0"), false, 100);
            Console.WriteLine("MC780 Gender reply:" + returnString);
            return returnString == CMD_GENDER;
        }


        private Boolean SendBodyType(TanitaBodytype bodyType)
        {
            String returnString = _communications.SendAndReceive(CMD_BODYTYPE + ((int)bodyType).ToString("0"), false, 100);
            Console.WriteLine("MC780 Bodytype reply:" + returnString);
            return returnString == CMD_BODYTYPE;
        }

        /// <summary>
        /// Heights below 90 cm are raised to 90 before sending. "000.0" pads to three integer
        /// digits, e.g. 183.2 becomes "D3183.2" and 85 becomes "D3090.0".
        /// </summary>
        private Boolean SendSize(double sizeInCm)
        {
            if (sizeInCm < 90.0)
                sizeInCm = 90.0;
            String returnString = _communications.SendAndReceive(CMD_SIZEINCM + sizeInCm.ToString("000.0", protocolNumberFormat), false, 100);
            Console.WriteLine("MC780 Size reply:" + returnString);
            return returnString == CMD_SIZEINCM;
        }

        private Boolean SendAge(int age)
        {
            // Clamped into 5..99 so "00" always yields exactly two digits, e.g. 3 is sent as
            // "D405" and 120 as "D499".
            if (age > 99) age = 99;
            if (age < 5) age = 5;
            String returnString = _communications.SendAndReceive(CMD_AGE + age.ToString("00"), false, 100);
            Console.WriteLine("MC780 Age reply:" + returnString);
            return returnString == CMD_AGE;
        }

        private Boolean SendTargetBodyFat(int targetBodyFatPercentage)
        {
            // Zero passes through and is sent as "D600"; any other value below 5, negatives
            // included, becomes 5, and values above 99 become 99, e.g. 2 is sent as "D605".
            if (targetBodyFatPercentage != 0 && targetBodyFatPercentage < 5) targetBodyFatPercentage = 5;
            if (targetBodyFatPercentage > 99) targetBodyFatPercentage = 99;
            String returnString = _communications.SendAndReceive(CMD_TARGETBODYFAT + targetBodyFatPercentage.ToString("00"), false, 100);
            Console.WriteLine("MC780 Targetfat reply:" + returnString);
            return returnString == CMD_TARGETBODYFAT;
        }

        #endregion

        #region Comm helper

        /// <summary>
        /// Sends M0, waits 200 ms, then M1. The first reply is only printed; the result depends
        /// only on the M1 reply being "@".
        /// </summary>
        private Boolean SetPCMode()
        {           
            String returnString = _communications.SendAndReceive("M0", false, 100);

            Console.WriteLine("MC780 PcModeOff reply:" + returnString);
            System.Threading.Thread.Sleep(200);
            returnString = _communications.SendAndReceive("M1", false, 100);
            Console.WriteLine("MC780 PcModeOn reply:" + returnString);
            return returnString == "@";
        }

        /// <summary>
        /// Reverse sequence of SetPCMode: M1, a 200 ms pause, then M0, with the result taken from
        /// the M0 reply alone.
        /// </summary>
        private Boolean SetManualMode()
        {
            String returnString = _communications.SendAndReceive("M1", false, 100);
            Console.WriteLine("MC780 PcModeOn reply:" + returnString);
            System.Threading.Thread.Sleep(200);
            returnString = _communications.SendAndReceive("M0", false, 100);

            Console.WriteLine("MC780 PcModeOff reply:" + returnString);
            return returnString == "@";
        }

        /// <summary>
        /// The return value reflects only the port check: the individual Send* replies are printed
        /// to the console and the CheckParameters result does not change what is returned.
        /// </summary>
        private Boolean SendParameters(double taraWeight, TanitaController.TanitaGender gender,
                                              TanitaBodytype bodytype, double sizeInCm, int age, int bodyFatTargePercentage)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                SetPCMode();
                // Every command is followed by a 200 ms pause. A new command sent while the
                // previous one is still in progress is answered with "!" (see ProcessResult). With
                // SetPCMode's own pause and the final 500 ms, the fixed waits add up to 2100 ms
                // before the execute command, not counting reply waits.
                System.Threading.Thread.Sleep(200);

                SendClothingWeight(taraWeight);
                Console.WriteLine("Weight sent");
                System.Threading.Thread.Sleep(200);
                SendGender(gender);
                Console.WriteLine("Gender sent");
                System.Threading.Thread.Sleep(200);


                SendBodyType(bodytype);
                Console.WriteLine("BodyType sent");
                System.Threading.Thread.Sleep(200);
                SendSize(sizeInCm);
                Console.WriteLine("Size sent");
                System.Threading.Thread.Sleep(200);
                SendAge(age);
                Console.WriteLine("Age sent");
                System.Threading.Thread.Sleep(200);
                SendTargetBodyFat(bodyFatTargePercentage);
                Console.WriteLine("Target sent");
                System.Threading.Thread.Sleep(200);

                // Reads all six values back with one query after they have been sent; values are
                // compared as passed in, before any clamping done by the Send* methods.
                CheckParameters(taraWeight, gender, bodytype, sizeInCm, age, bodyFatTargePercentage);
                InterfaceStatus = "MC780MA: Parameters set and checked.";
                System.Threading.Thread.Sleep(500);
                return true;
            }
            InterfaceStatus = "Failed to send parameters. No communication port!";
            return false;
        }

        /// <summary>
        /// Here an empty reply is the acceptance signal, unlike the "@" expected by reset and mode
        /// commands; any text returned means the scale refused and is logged along with that text.
        /// </summary>
        private void StartMeasurement(Boolean weightOnly)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                
                String res;
                if ((res = _communications.SendAndReceive(weightOnly?CMD_EXECUTEWEIGHTONLY:CMD_EXECUTEWITHBODYFAT, false, 100)) == "")
                {                    
                    // StartTanitaListener is static, so it is called on the class rather than on
                    // _communications; the matching StopTanitaListener call happens on the
                    // instance in OnReceivedResultEvent.
                    TanitaSerialCommunication.StartTanitaListener();                    

                    InterfaceStatus = "Port listener activated.";

                }
                else
                {
                    // The status names the refused command letter, e.g. "Scale denied execution of
                    // G" for a body-fat measurement.
                    InterfaceStatus  = "Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT);
                    Logger.Error("MC780MA Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT) + " " + res);
                    
                }
            }
            else
            {
                InterfaceStatus = "No communication port!";
            }
        }

        /// <summary>
        /// Each comparison runs only if the previous one matched, so the first mismatch ends the
        /// chain and yields Error. Values are formatted with the same patterns and culture the
        /// Send* methods use, so the read-back text can match.
        /// </summary>
        private TanitaController.TanitaResult CheckParameters(double taraWeight, TanitaController.TanitaGender gender,
                                                              TanitaBodytype bodytype, double sizeInCm, int age,
                                                              int targetBodyFatPercentage)
        {
            if (_communications != null)
            {
                // The communication object sends the query and returns the reply lines as a list,
                // which the checks below search.
                List<String> returnString = _communications.CheckParameters(CMD_PROCESSPARAMETERS);


                if (CheckSingleParameter(ref returnString, CMD_TARAWEIGHT, taraWeight.ToString("00.0", protocolNumberFormat)))
                {
                    if (CheckSingleParameter(ref returnString, CMD_GENDER, ((int)gender).ToString("0")))
                    {                        
                        if (CheckSingleParameter(ref returnString, CMD_BODYTYPE, ((int)bodytype).ToString("0")))
                        {
                            if (CheckSingleParameter(ref returnString, CMD_SIZEINCM, sizeInCm.ToString("000.0", protocolNumberFormat)))
                            {
                                if (CheckSingleParameter(ref returnString, CMD_AGE, age.ToString("00")))
                                {
                                    if (CheckSingleParameter(ref returnString, CMD_TARGETBODYFAT, targetBodyFatPercentage.ToString("00")))
                                    {
                                        return TanitaController.TanitaResult.OK;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return TanitaController.TanitaResult.Error;
        }

        /// <summary>
        /// True when any line contains the identifier and value joined, anywhere in the line, e.g.
        /// "D4" with "35" looks for "D435". An empty list gives false.
        /// </summary>
        private static Boolean CheckSingleParameter(ref List<String> listOfRegisteredParameters, String identifyer, String valueString)
        {
            string searchString = identifyer + valueString;
            return listOfRegisteredParameters.Any(entry => entry.Contains(searchString));
        }

        #endregion
        #endregion

        #region private receive event handlers

        /// <summary>
        /// Classifies the reply, stops the listener once a non-status reply arrives (error codes
        /// and results alike), then forwards the result. Step-on and step-off messages leave the
        /// listener running so the final result can still arrive.
        /// </summary>
        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            // The communication object's ResultString is the default source; a DebugEventArgs
            // overrides it with its own text.
            string result = _communications.ResultString;
            if (e is DebugEventArgs)
                result = ((DebugEventArgs)e).ResultString;

            // Every reply is logged at error level, status messages included.
            Logger.Error("MC780MA result:" + result);

            BodyfatResult bodyFatResult = ProcessResult(result, _lastMeasurementWeightOnly);
            if (bodyFatResult != null && !bodyFatResult.ContainsStatusMessage)
                _communications.StopTanitaListener();

            // Subscribers receive status and error replies through the same event, so they need
            // ContainsStatusMessage and ErrorOccured to tell them apart.
            if (ReceiveTanitaResult != null) ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(bodyFatResult));
        }

        /// <summary>
        /// Classifies a reply. "S6" (step-on) and "S1" (step-off) are status messages. The codes "E0"
        /// to "E9" and "!" are errors, and the reply string itself becomes the error text. A reply
        /// starting with "{0" is parsed in the tagged format. A reply starting with a double quote
        /// is parsed in the BC-418 format. Anything else is returned with ErrorOccured set.
        /// </summary>
        private static BodyfatResult ProcessResult(string resultString, Boolean weightonly)
        {
            // One object is built and returned from every branch; the branches below only change
            // its two flags, and ErrorString already holds the raw reply.
            BodyfatResult bodyFatResult = new BodyfatResult(resultString) { ContainsStatusMessage = false, ErrorString = resultString, ErrorOccured = false };

            // Parse Result to status messages
            bodyFatResult.ContainsStatusMessage = true;
            if (resultString == "S6" || resultString == "S1") // Stepped on or off the scale
            {
                return bodyFatResult;
            }
            bodyFatResult.ContainsStatusMessage = false;


            // Set before all error checks, so every early return below reports an error. Of the
            // two parsers, only ProcessMC980MAFormat resets it to false.
            bodyFatResult.ErrorOccured = true;
            // BC 418 Specials
            if (resultString == "E9") // Balance deviation too high
            {
                // Each E code returns at once with the flags already set; the branches differ only
                // in the code they match.
                return bodyFatResult;
            }
            if (resultString == "E8") // Balance Deviation Error
            {
                return bodyFatResult;
            }
            if (resultString == "E7") // Ankle Error
            {
                return bodyFatResult;
            }
			if (resultString == "E6") // Main Body Error
            {
                return bodyFatResult;
            }
            if (resultString == "E5") // Tilt Error
            {
                return bodyFatResult;
            }
            if (resultString == "E4") // Feets out of Electrodes
            {
                return bodyFatResult;
            }
            if (resultString == "E3") // Too heavy Error
            {
                return bodyFatResult;
            }
            if (resultString == "E2") // General Measurement Error
            {
                return bodyFatResult;
            }
            if (resultString == "E1") // To early Step off
            {
                return bodyFatResult;
            }
            if (resultString == "E0") // Measurement took too long. 5min Timeout.
            {
                return bodyFatResult;
            }

            // MC 780 Specials
            // Error of responding to a new command before the execution of the previous command has completed
            // (you have attempted to establish a new measurement condition “parameters” of the preceding cycle
            // while the previous measurement condition “parameters” have been input).
            if (resultString == RCV_ERROR) 
            {
                return bodyFatResult;
            }

            // Check for result type
            if (resultString[0] == '{' && resultString[1]=='0') // MC980 protocol
                ProcessMC980MAFormat(ref bodyFatResult, ref resultString);
            else if (resultString[0] == '"') // BC418 Protocol
            {
                Logger.Error("MC418 Format detected!");
                ProcessBC418Format(ref bodyFatResult, ref resultString);
            }          
            // A reply matching neither prefix arrives here unchanged, with ErrorOccured still true
            // and the raw text as ErrorString.
            return bodyFatResult;
        }

        /// <summary>
        /// Positional layout: fields are taken by index after splitting on commas. Thirteen fields
        /// or fewer are rejected outright; 14 to 37 keep the first thirteen values but report an
        /// error; 38 or more also fill impedances and segment values; a 39th field adds the
        /// visceral fat level. ErrorOccured is never cleared here.
        /// </summary>
        private static void ProcessBC418Format(ref BodyfatResult result, ref string resultString)
        {
            string[] components = resultString.Split(',');
            if (components.Length <= 13)
            {
                result.ErrorOccured = true;
                result.ErrorString = "Unexpected number of fields in result string.";
                Logger.Warn("Tanita MC 780 MA:Unexpected number of fields in result string (BC481MA Format).\r\n" + resultString);
                return;
            }
            
            bool dummyResult;
            // Fields 0 and 1 must follow the fixed character offsets ParseSaveDateTime slices.
            result.DateOfMeasurement = ParseSaveDateTime(components[0], components[1], out dummyResult);
            result.Mode = ParseSaveInt(components[2], out dummyResult);
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(components[3], out dummyResult);
            result.SizeInCm = ParseSaveInt(components[4], out dummyResult);
            result.Weight = ParseSaveDouble(components[5], out dummyResult);
            result.BodyFatPercentage = ParseSaveDouble(components[6], out dummyResult);
            result.BodyFatAbsolute = ParseSaveDouble(components[7], out dummyResult);
            result.LeanBodyMass = ParseSaveDouble(components[8], out dummyResult);
            result.BodyWaterMass = ParseSaveDouble(components[9], out dummyResult);
            result.Age = ParseSaveInt(components[10], out dummyResult);
            result.BMI = ParseSaveDouble(components[11], out dummyResult);
            // The value from field 12 is divided by 4.1868 and truncated, e.g. 7000 becomes 1671.
            // The -1 from an empty field is left as is.
            result.BasalMetabolicRateKCal = ParseSaveInt(components[12], out dummyResult);
            if (result.BasalMetabolicRateKCal != -1)
                result.BasalMetabolicRateKCal = (int)((double)result.BasalMetabolicRateKCal / 4.1868);

            if (components.Length < 38)
            {
                result.ErrorOccured = true;
				result.ErrorString =  "Unexpected number of fields in result string.";
                Logger.Warn("Tanita MC 780 MA:Unexpected number of fields in result string (BC481MA Format).\r\n" + resultString);
                return;
            }
            // Impedances go through ParseSaveInt, so a decimal text in these fields becomes 0, not
            // -1.
            result.FullBodyImpedance = ParseSaveInt(components[13], out dummyResult);
            result.ImpedanceRightLeg = ParseSaveInt(components[14], out dummyResult);
            result.ImpedanceLeftLeg = ParseSaveInt(components[15], out dummyResult);
            result.ImpedanceRightArm = ParseSaveInt(components[16], out dummyResult);
            result.ImpedanceLeftArm = ParseSaveInt(components[17], out dummyResult);

            result.RightLegFatPercentage = ParseSaveDouble(components[18], out dummyResult);
            result.RightLegFatAbsolute = ParseSaveDouble(components[19], out dummyResult);
            result.RightLegLeanMass = ParseSaveDouble(components[20], out dummyResult);
            result.RightLegMuscleMass = ParseSaveDouble(components[21], out dummyResult);

            result.LeftLegFatPercentage = ParseSaveDouble(components[22], out dummyResult);
            result.LeftLegFatAbsolute = ParseSaveDouble(components[23], out dummyResult);
            result.LeftLegLeanMass = ParseSaveDouble(components[24], out dummyResult);
            result.LeftLegMuscleMass = ParseSaveDouble(components[25], out dummyResult);

            result.RightArmFatPercentage = ParseSaveDouble(components[26], out dummyResult);
            result.RightArmFatAbsolute = ParseSaveDouble(components[27], out dummyResult);
            result.RightArmLeanMass = ParseSaveDouble(components[28], out dummyResult);
            result.RightArmMuscleMass = ParseSaveDouble(components[29], out dummyResult);

            result.LeftArmFatPercentage = ParseSaveDouble(components[30], out dummyResult);
            result.LeftArmFatAbsolute = ParseSaveDouble(components[31], out dummyResult);
            result.LeftArmLeanMass = ParseSaveDouble(components[32], out dummyResult);
            result.LeftArmMuscleMass = ParseSaveDouble(components[33], out dummyResult);

            // Trunk values occupy fields 34 to 37, with field 34 holding the percentage and field
            // 35 the fat mass.
            result.TrunkFatMass = ParseSaveDouble(components[35], out dummyResult);
            result.TrunkFatPercentage = ParseSaveDouble(components[34], out dummyResult);
            result.TrunkFatFreeMass = ParseSaveDouble(components[36], out dummyResult);
            result.TrunkMuscleMass = ParseSaveDouble(components[37], out dummyResult);            

            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;

            // The 39th field is optional; without it LevelVisceralFat keeps whatever value the
            // result already had.
            if (components.Length >= 39)            
                result.LevelVisceralFat = ParseSaveInt(components[38], out dummyResult);

        }

        /// <summary>
        /// Tagged layout: descriptors and values alternate, so each value is found as the element
        /// right after its descriptor, independent of position. Flags and ErrorString are cleared
        /// first and never set again, so a line starting with "{0" is reported as a valid result
        /// even when fields are missing.
        /// </summary>
        private static void ProcessMC980MAFormat(ref BodyfatResult result, ref string resultString)
        {
            string[] components = resultString.Split(',');

            // Check number of fields in string
            result.ContainsStatusMessage = false;
            result.ErrorOccured = false;
            result.ErrorString = "";
            if (components.Length != NummberOfResultComponents)
                Logger.Warn("Tanita MC 780 MA:Unexpected number of fields in result string (Default Format).\r\n" + resultString);
                


            // Fill Data
            bool dummyResult;       
            result.DateOfMeasurement = ParseSaveDateTime(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorDate, components),
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorTime, components), out dummyResult);
            // This layout has no mode field, so -1 marks it as unknown.
            result.Mode = -1;
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorGender, components), out dummyResult);
            result.SizeInCm =
                ParseSaveInt(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorHeight, components), out dummyResult);
            result.Weight = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorWeight, components), out dummyResult);
            result.BodyFatPercentage = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorBodyFatPercentage, components), out dummyResult);
            result.BodyFatAbsolute = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorFatMass, components), out dummyResult);
            result.LeanBodyMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorFatFreeMass, components), out dummyResult);
            result.BodyWaterMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorTotalBodyWater, components), out dummyResult);
            result.Age = ParseSaveInt(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorAge, components), out dummyResult);
            result.BMI = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorBodyMassIndex, components),
                                         out dummyResult);
            result.BasalMetabolicRateKCal = ParseSaveInt(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorBasalMetabolicRatekCal, components), out dummyResult);

            result.LevelVisceralFat = ParseSaveInt(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorVisceralFatRating, components), out dummyResult);

            //EvmeVio does not support the following values
            result.FullBodyImpedance = -1;
            result.ImpedanceRightLeg = -1;
            result.ImpedanceLeftLeg = -1;
            result.ImpedanceRightArm = -1;
            result.ImpedanceLeftArm = -1;
            result.RightLegFatPercentage = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightLegFatPercent, components), out dummyResult);
            result.RightLegFatAbsolute = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightLegFatMass, components), out dummyResult);
            result.RightLegLeanMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightLegFatFreeMass, components), out dummyResult);
            result.RightLegMuscleMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightLegMuscleMass, components), out dummyResult);

            result.LeftLegFatPercentage = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftLegFatPercent, components), out dummyResult);
            result.LeftLegFatAbsolute = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftLegFatMass, components), out dummyResult);
            result.LeftLegLeanMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftLegFatFreeMass, components), out dummyResult);
            result.LeftLegMuscleMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftLegMuscleMass, components), out dummyResult);

            result.RightArmFatPercentage = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightArmFatPercent, components), out dummyResult);
            result.RightArmFatAbsolute = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightArmFatMass, components), out dummyResult);
            result.RightArmLeanMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightArmFatFreeMass, components), out dummyResult);
            result.RightArmMuscleMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorRightArmMuscleMass, components), out dummyResult);

            result.LeftArmFatPercentage = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftArmFatPercent, components), out dummyResult);
            result.LeftArmFatAbsolute = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftArmFatMass, components), out dummyResult);
            result.LeftArmLeanMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftArmFatFreeMass, components), out dummyResult);
            result.LeftArmMuscleMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorLeftArmMuscleMass, components), out dummyResult);

            result.IntracellularWaterMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorIntracellularWater, components), out dummyResult);
            result.ExtracellularWaterMass = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorExtracellularWater, components), out dummyResult);

            result.MetabolicAge = ParseSaveDouble(
                FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorMetabolicAge, components), out dummyResult);

            // Phase angles go through ParseSaveDoubleAbs, so a reading such as "-6.5" is stored as
            // 6.5.
            result.PhaseAngle50kHz_LL_LA =
                ParseSaveDoubleAbs(
                    FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_LL_LA_50kHz, components),
                    out dummyResult);
            result.PhaseAngle50kHz_LeftArm =
                ParseSaveDoubleAbs(
                    FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_LeftArm_50kHz, components),
                    out dummyResult);
            result.PhaseAngle50kHz_LeftLeg =
                ParseSaveDoubleAbs(
                    FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_LeftLeg_50kHz, components), out dummyResult);
            result.PhaseAngle50kHz_RightArm =
                ParseSaveDoubleAbs(
                    FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_RightArm_50kHz, components),
                    out dummyResult);
            result.PhaseAngle50kHz_RightLeg =
                ParseSaveDoubleAbs(
                    FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_RightLeg_50kHz, components),
                    out dummyResult);
            result.PhaseAngle50kHz_RL_LL =
                ParseSaveDoubleAbs(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_RL_LL_50kHz, components),
                                   out dummyResult);
            result.PhaseAngle50kHz_RL_RA =
                ParseSaveDoubleAbs(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptor_PhaseAngle_RL_RA_50kHz, components),
                                   out dummyResult);

            result.BoneMass = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorBoneMass, components), out dummyResult);
            result.MuscleMass = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorMuscleMass, components), out dummyResult);
            // Both inputs are assigned above this line, e.g. 55.0 muscle mass and 40.0 body water
            // give 15.0.
            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;

            result.TrunkFatMass = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorTrunkFatMass, components), out dummyResult);
            result.TrunkFatFreeMass = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorTrunkFatFreeMass, components), out dummyResult);
            result.TrunkFatPercentage = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorTrunkFatPercent, components), out dummyResult);
            result.TrunkMuscleMass = ParseSaveDouble(FindValueByIdentifyer(MC980MADataLine.MC980MAFieldDescriptorTrunkMuscleMass, components), out dummyResult);
        }

        /// <summary>
        /// Exact, case-sensitive scan for the first element equal to the descriptor. Returns the
        /// next element, "" when the descriptor is the last element, and "-1" when it is absent,
        /// which ParseSaveInt and ParseSaveDouble then turn into -1.
        /// </summary>
        private static string FindValueByIdentifyer(string identifyer, string[] mc980MAResults)
        {           
            for (int i = 0; i < mc980MAResults.Length; i++)
            {
                if (mc980MAResults[i] == identifyer)
                {
                    if (i + 1 >= mc980MAResults.Length)
                        return "";
                    return mc980MAResults[i + 1];
                }
            }
            return "-1";
        }

        /// <summary>
        /// Null or empty gives -1 with result false. Non-empty text that is not an integer gives 0,
        /// the TryParse failure value, e.g. "183.2" yields 0.
        /// </summary>
        private static Int32 ParseSaveInt(string s, out Boolean result)
        {
            if (string.IsNullOrEmpty(s))
            {
                result = false;
                return -1;
            }

            int value;
            result = Int32.TryParse(s, out value);
            return value;
        }

        /// <summary>
        /// Parses in en-US with NumberStyles.Any, so thousands separators and a leading sign are
        /// accepted. Null or empty gives -1; non-empty unparsable text gives 0.
        /// </summary>
        private static Double ParseSaveDouble(string s, out Boolean result)
        {
            if (string.IsNullOrEmpty(s))
            {
                result = false;
                return -1;
            }

            double value;
            result = Double.TryParse(s, System.Globalization.NumberStyles.Any, new CultureInfo("en-us"), out value);
            return value;
        }

        /// <summary>
        /// Unlike ParseSaveDouble, every failure, null and empty included, yields -1, and any
        /// parsed value is made non-negative, e.g. "-4.8" gives 4.8.
        /// </summary>
        private static Double ParseSaveDoubleAbs(string s, out Boolean result)
        {
            double value;
            result = Double.TryParse(s, System.Globalization.NumberStyles.Any, new CultureInfo("en-us"), out value);
            if (!result)
                value = -1;
            else
                value = Math.Abs(value);
            return value;
        }

        /// <summary>
        /// Reads fixed slices: day at offset 0, month at 3, the four-digit year at 6 of the date,
        /// and hour at 0, minute at 3 of the time. Seconds are always 0. If any slice fails to
        /// parse, the result is 2000-01-01 00:00 with result false.
        /// </summary>
        private static DateTime ParseSaveDateTime(string dateString, string timeString, out Boolean result)
        {
            int day, month, year, hour, minute;

            // The separator characters at date offsets 2 and 5 and time offset 2 are skipped, not
            // checked, so "dd/MM/yyyy" and "dd.MM.yyyy" both parse.
            if (Int32.TryParse(dateString.Substring(0, 2), out day) && Int32.TryParse(dateString.Substring(3, 2), out month)
                && Int32.TryParse(dateString.Substring(6, 4), out year) && Int32.TryParse(timeString.Substring(0, 2), out hour)
                && Int32.TryParse(timeString.Substring(3, 2), out minute))
            {
                result = true;
                return new DateTime(year, month, day, hour, minute, 0);
            }

            result = false;
            return new DateTime(2000, 1, 1, 0, 0, 0);
        }

        #endregion

        #region Internal MC980MA data parsing

        /// <summary>
        /// Wraps one tagged line split on commas and converts it through ToBodyfatResult, looking
        /// up each value by descriptor. Its lookups give -1 for absent or unparsable values,
        /// whereas the outer parser gives 0 for unparsable numbers.
        /// </summary>
        internal class MC980MADataLine
        {
            /// <summary>
            /// "{0" is also the two-character prefix ProcessResult uses to recognise the tagged
            /// layout.
            /// </summary>
            public const string MC980MAHeaderDescriptorUserProfileUpdateCode = "{0";
            public const string MC980MAHeaderDescriptorMassUnit = "~0";
            public const string MC980MAHeaderDescriptorLengthUnit = "~1";
            public const string MC980MAHeaderDescriptorCalorimetricUnit = "~2";
            public const string MC980MAHeaderDescriptorModelNumber = "MO";
            public const string MC980MAHeaderDescriptorIDNumber = "ID";


            /// <summary>
            /// Descriptors are compared with == and are case-sensitive, so pairs such as "FW" and
            /// "fW" name different fields.
            /// </summary>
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
            public const string MC980MAFieldDescriptorFatFreeMass = "MW";
            public const string MC980MAFieldDescriptorMuscleMass = "mW";
            public const string MC980MAFieldDescriptorMuscleScore = "sW";
            public const string MC980MAFieldDescriptorBoneMass = "bW";
            public const string MC980MAFieldDescriptorTotalBodyWater = "wW";
            public const string MC980MAFieldDescriptorTotalBodyWaterPercentage = "ww";
            public const string MC980MAFieldDescriptorIntracellularWater = "wI";
            public const string MC980MAFieldDescriptorExtracellularWater = "wO";
            public const string MC980MAFieldDescriptorExtracellularWaterPercentage = "wo";
            public const string MC980MAFieldDescriptorBodyMassIndex = "MI";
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
            public const string MC980MAFieldDescriptorMuscleMassBalanceLeg = "BF";
            public const string MC980MAFieldDescriptorTargetBodyFat = "gF";
            public const string MC980MAFieldDescriptorPredictedWeight = "gW";
            public const string MC980MAFieldDescriptorPredictedFatMass = "gf";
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

            private enum CaloryUnit
            {
                KJ = 2,
                KCal = 3
            }

            private enum LengthUnit
            {
                Cm = 1
            }

            private enum WeightUnit
            {
                Kg = 1
            }

            /// <summary>
            /// Set once in the constructor; every lookup scans this array from the start.
            /// </summary>
            private readonly string[] Entries;

            /// <summary>
            /// Splits on commas only; surrounding double quotes stay inside entries and are
            /// stripped later only for the date and time.
            /// </summary>
            public MC980MADataLine(string line)
            {
                Entries = line.Split(',');
            }

            /// <summary>
            /// Returns the entry after the first match that has a following entry, or string.Empty
            /// when the descriptor is absent or only appears last; unlike FindValueByIdentifyer it
            /// never returns "-1".
            /// </summary>
            private string GetEntryByDescriptor(string fieldDescriptor)
            {
                for (int i = 0; i < Entries.Length; i++)
                {
                    if (Entries[i] == fieldDescriptor && Entries.Length > i + 1)
                    {
                        return Entries[i + 1];
                    }
                }
                return string.Empty;
            }

            /// <summary>
            /// Empty or unparsable text gives -1, so -1 serves as the missing marker for every
            /// integer field of this class.
            /// </summary>
            private int GetIntEntryByDescriptor(string fieldDescriptor)
            {
                int value;
                if (Int32.TryParse(GetEntryByDescriptor(fieldDescriptor), out value))
                {
                    return value;
                }
                return -1;
            }

            private double GetDoubleEntryByDescriptor(string fieldDescriptor)
            {
                double value;
                // A new format object is created on each call. NumberStyles.Float accepts
                // whitespace, a leading sign, a decimal point and an exponent, but no thousands
                // separator.
                NumberFormatInfo dblDecimalStyle = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;

                if (Double.TryParse(GetEntryByDescriptor(fieldDescriptor), System.Globalization.NumberStyles.Float, dblDecimalStyle, out value))
                {
                    return value;
                }
                return -1;
            }

            /// <summary>
            /// Same parsing as GetDoubleEntryByDescriptor, but a parsed value is returned as its
            /// magnitude, e.g. "-7.2" gives 7.2; failure still gives -1.
            /// </summary>
            private double GetDoubleAbsEntryByDescriptor(string fieldDescriptor)
            {
                double value;
                NumberFormatInfo dblDecimalStyle = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;

                if (Double.TryParse(GetEntryByDescriptor(fieldDescriptor), System.Globalization.NumberStyles.Float, dblDecimalStyle, out value))
                {
                    return Math.Abs(value);
                }
                return -1;
            }


            
            /// <summary>
            /// Builds a result from this line alone. BodyFatAbsolute is derived as weight times
            /// percentage over 100, e.g. 80.0 kg at 25.0 gives 20.0, and LeanBodyMass as weight
            /// minus that, 60.0; the line's own fat-mass and fat-free-mass entries are not read
            /// here.
            /// </summary>
            public BodyfatResult ToBodyfatResult()
            {
                BodyfatResult bodyFatResult = new BodyfatResult();                

                bodyFatResult.Age = GetIntEntryByDescriptor(MC980MAFieldDescriptorAge);
                bodyFatResult.BMI = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorBodyMassIndex);
                bodyFatResult.Weight = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorWeight);

                bodyFatResult.BoneMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorBoneMass);
                bodyFatResult.MuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorMuscleMass);
                bodyFatResult.ProteineMass = bodyFatResult.MuscleMass - bodyFatResult.BodyWaterMass;
                bodyFatResult.TrunkFatMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkFatMass);
                bodyFatResult.TrunkFatFreeMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkFatFreeMass);
                bodyFatResult.TrunkFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkFatPercent);
                bodyFatResult.TrunkMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTrunkMuscleMass);
                bodyFatResult.BodyFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorBodyFatPercentage);
                bodyFatResult.BodyFatAbsolute = bodyFatResult.Weight * (bodyFatResult.BodyFatPercentage / 100);
                // A negative percentage or product resets the percentage to -1. For a missing FW
                // read as -1 at 80.0 kg, BodyFatAbsolute keeps -0.8 and LeanBodyMass becomes 80.8.
                if (bodyFatResult.BodyFatPercentage < 0 || bodyFatResult.BodyFatAbsolute < 0)
                    bodyFatResult.BodyFatPercentage = -1;
                bodyFatResult.BodyWaterMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorTotalBodyWater);
                bodyFatResult.ContainsStatusMessage = false;
                bodyFatResult.DateOfMeasurement = GetMeasurementDate();
                bodyFatResult.ErrorOccured = false;
                bodyFatResult.ErrorString = string.Empty;
                bodyFatResult.Gender = GetGender();
                bodyFatResult.LeanBodyMass = bodyFatResult.Weight - bodyFatResult.BodyFatAbsolute;
                bodyFatResult.LeftArmFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmFatPercent);
                bodyFatResult.LeftArmMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmMuscleMass);
                bodyFatResult.LeftArmFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmFatMass);
                bodyFatResult.LeftArmLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftArmFatFreeMass);
                bodyFatResult.RightArmFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmFatPercent);
                bodyFatResult.RightArmMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmMuscleMass);
                bodyFatResult.RightArmFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmFatMass);
                bodyFatResult.RightArmLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightArmFatFreeMass);
                bodyFatResult.LeftLegFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegFatPercent);
                bodyFatResult.LeftLegMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegMuscleMass);
                bodyFatResult.LeftLegFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegFatMass);
                bodyFatResult.LeftLegLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorLeftLegFatFreeMass);
                bodyFatResult.RightLegFatPercentage = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegFatPercent);
                bodyFatResult.RightLegMuscleMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegMuscleMass);
                bodyFatResult.RightLegFatAbsolute = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegFatMass);
                bodyFatResult.RightLegLeanMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorRightLegFatFreeMass);
                bodyFatResult.LevelVisceralFat = GetIntEntryByDescriptor(MC980MAFieldDescriptorVisceralFatRating);
                // Height is parsed as a double and truncated, so "183.7" becomes 183 and a missing
                // entry becomes -1.
                bodyFatResult.SizeInCm = (int)GetDoubleEntryByDescriptor(MC980MAFieldDescriptorHeight);
                // The integer is cast as is, so a missing Bt gives the value -1 cast to the enum.
                bodyFatResult.TanitaBodyType = (TanitaBodytype)GetIntEntryByDescriptor(MC980MAFieldDescriptorBodyType);
                bodyFatResult.MetabolicAge = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorMetabolicAge);

                // Neither rate is taken from the line; both are always reported as -1.
                bodyFatResult.BasalMetabolicRateKCal = -1;
                bodyFatResult.DailyCaloryIntakekCal = -1;

                bodyFatResult.IntracellularWaterMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorIntracellularWater);
                bodyFatResult.ExtracellularWaterMass = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorExtracellularWater);
                bodyFatResult.MetabolicAge = GetDoubleEntryByDescriptor(MC980MAFieldDescriptorMetabolicAge);                                              

                bodyFatResult.PhaseAngle50kHz_LL_LA = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_LL_LA_50kHz);
                bodyFatResult.PhaseAngle50kHz_LeftArm = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_LeftArm_50kHz);
                bodyFatResult.PhaseAngle50kHz_LeftLeg = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_LeftLeg_50kHz);
                bodyFatResult.PhaseAngle50kHz_RightArm = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RightArm_50kHz);
                bodyFatResult.PhaseAngle50kHz_RightLeg = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RightLeg_50kHz);
                bodyFatResult.PhaseAngle50kHz_RL_LL = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RL_LL_50kHz);
                bodyFatResult.PhaseAngle50kHz_RL_RA = GetDoubleAbsEntryByDescriptor(MC980MAFieldDescriptor_PhaseAngle_RL_RA_50kHz);
                return bodyFatResult;
            }

            /// <summary>
            /// Falls back to Male when the GE entry is missing or not an integer; any other integer
            /// is cast unchecked.
            /// </summary>
            private TanitaController.TanitaGender GetGender()
            {
                int value = GetIntEntryByDescriptor(MC980MAFieldDescriptorGender);
                if (value == -1)
                    return TanitaController.TanitaGender.Male;
                return (TanitaController.TanitaGender)value;

            }

            /// <summary>
            /// The date entry must match "dd/MM/yyyy" exactly after quotes are removed; the time
            /// entry is parsed loosely and adds hours, minutes and seconds. If the time fails the
            /// date alone at midnight is returned, and if the date fails the current local time is
            /// returned.
            /// </summary>
            private DateTime GetMeasurementDate()
            {
                DateTime date;

                DateTimeFormatInfo enCultureInfo = CultureInfo.CreateSpecificCulture("en-en").DateTimeFormat;
                if (DateTime.TryParseExact(AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(GetEntryByDescriptor(MC980MAFieldDescriptorDate))),
                                            "dd/MM/yyyy",
                                            enCultureInfo, DateTimeStyles.NoCurrentDateDefault, out date))
                {
                    DateTime timeStamp;
                    if (DateTime.TryParse(AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(GetEntryByDescriptor(MC980MAFieldDescriptorTime))),
                                            enCultureInfo, DateTimeStyles.NoCurrentDateDefault, out timeStamp))
                    {
                        return new DateTime(date.Year, date.Month, date.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                    }

                    return date.Date;
                }

                return DateTime.Now;
            }

            /// <summary>
            /// Removes every double-quote character, e.g. the entry "\"12:30\"" becomes "12:30".
            /// </summary>
            private static string AnnihilateDisturbingQuotes(string value)
            {
                return value.Replace("\"", "");
            }
        }      

        #endregion

        #region Constructors

        /// <summary>
        /// Produces XML through ComParameters.ToXml with this class's default serial settings,
        /// differing only in the port name; Configure reads settings back through
        /// ComParameters.FromXml.
        /// </summary>
        internal static string ComParameters(string portName)
        {
            return new ComParameters
                {
                    BaudRate = 9600,
                    DataBits = 8,
                    Encoding = Encoding.ASCII,
                    Handshake = Handshake.None,
                    NewLineCode = "\r\n",
                    Parity = Parity.None,
                    StopBits = StopBits.One,
                    PortName = portName
                }.ToXml();
        }

        #endregion
    }
}
