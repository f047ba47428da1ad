/*
 * Drives a floor scale over a serial port by sending short ASCII commands and parsing its
 * comma-separated replies. A caller either configures port settings or accepts the defaults, then
 * calls InitPort to open the port and subscribe to incoming results. StartMeasurement then
 * switches the device to PC mode, sends tara, gender, body type, height, age and target body fat,
 * reads them back for comparison, and starts a weight-only or full measurement that activates the
 * listener. Each incoming string is classified by ProcessResult as a status message, an error code
 * or a result line and passed to ReceiveTanitaResult subscribers; a non-status result stops the
 * listener. CloseConnection switches the device back to manual mode before the port closes.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Threading;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.GUI.Controls;
using log4net;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.Tanita
{
    #region Device parameters

    /// <summary>
    ///     This constants are used to communicate with the Tanita DC-360 / MC-980MA* ,BC-418 floor scale.
    /// </summary>
    internal class TanitaDC360Protocol : ITanitaProtocol, IDisposable
    {
        /// <summary>
        /// A fixed en-US culture makes decimals format with a period whatever the thread culture
        /// is, so a tara of 1.5 becomes "01.5" rather than "01,5".
        /// </summary>
        private readonly CultureInfo protocolNumberFormat = new CultureInfo("en-us");

        /// <summary>
        /// Commands go out as ASCII text. The parameter commands D0 to D6 take their value appended
        /// directly, as in "D430" for age 30, and M takes 1 in SetPCMode or 0 in SetManualMode.
        /// </summary>
        private const string CMD_PCMODE = "M";
        private const string CMD_CHECKSTATUS = "S?"; // S<Status>
        private const string CMD_TARAWEIGHT = "D0";
        private const string CMD_GENDER = "D1";
        private const string CMD_BODYTYPE = "D2";

        private const string CMD_SIZEINCM = "D3";
        private const string CMD_AGE = "D4";
        private const string CMD_RESULTNUMBER = "D5";
        private const string CMD_TARGETBODYFAT = "D6";

        /// <summary>
        /// Asks the device for its stored parameters; CheckParameters then looks for entries such
        /// as "D4,AG,30" in the reply.
        /// </summary>
        private const string CMD_PROCESSPARAMETERS = "D?";

        private const string CMD_EXECUTEWEIGHTONLY = "F0";
        private const string CMD_EXECUTEWITHBODYFAT = "G0";
        private const string CMD_CANCELMEASUREMENTANDSTANDBY = "q";

        private const string CMD_SINGLEBEEP = "Z1";
        private const string CMD_DOUBLEBEEP = "Z2";

        /// <summary>
        /// Replies are compared after CR and LF are removed. Parameter sends count any reply other
        /// than "#" as accepted, while the mode switches require exactly "@".
        /// </summary>
        private const string RCV_ERROR = "#";
        private const string RCV_OK = "@";

        private const string RCV_ERRORCODEGENDER = "D1!";
        /// <summary>
        /// Expected number of comma-separated fields in a full result line; when the count differs,
        /// ProcessResult only logs a warning and parses the line anyway.
        /// </summary>
        private const int NummberOfResultComponents = 39;
        private const string CMD_RESET = "Q";
        /// <summary>
        /// Sent without waiting for a reply when the status read before sending parameters falls
        /// outside 0 to 2.
        /// </summary>
        private const string CMD_Standby = "q";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TanitaDC360Protocol));
        #endregion

        #region Private members

        /// <summary>
        /// Null until ComPortSettings is first read or Configure is called.
        /// </summary>
        private ComParameters _comParameters;
        /// <summary>
        /// Created by the first InitPort call and reused afterwards. While it is null, the mode
        /// switches report true without sending, CheckParameters returns Error, and the send and
        /// start paths only set InterfaceStatus.
        /// </summary>
        private TanitaSerialCommunication _communications;
        /// <summary>
        /// Set only after a measurement has actually started; OnReceivedResultEvent reads it to
        /// parse the incoming line as a weight-only or full result.
        /// </summary>
        private bool _lastMeasurementWeightOnly;

        #endregion

        #region Private properties

        /// <summary>
        /// Settings to use for the communication port
        /// </summary>
        private ComParameters ComPortSettings
        {
            get
            {
                // Defaults used until Configure supplies others: 9600 baud, 8 data bits, no
                // parity, one stop bit, ASCII, CRLF line ending, no handshake and an empty port
                // name.
                if (_comParameters == null)
                {
                    _comParameters = new ComParameters("", Handshake.None, 9600, 8, Parity.None, Encoding.ASCII,
                                                       StopBits.One, "\r\n");
                }
                return _comParameters;
            }
        }

        #endregion

        #region Private Methods

        private string RemoveCrLf(string input)
        {
            // Removes every CR and LF anywhere in the string, so a reply such as "@\r\n" compares
            // equal to "@".
            return input.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Gets the current standby/measurement status of the device
        /// </summary>
        /// <returns>-1 on error, the status code returned by the device otherwise.</returns>
        private int GetStatus()
        {
            string value = _communications.SendAndReceive(CMD_CHECKSTATUS, false, 200);
            int status = -1;
            // A reply such as "S1\r\n" loses its leading "S" and line ending and parses to 1; any
            // reply that does not parse, such as "#", gives -1.
            if (value.StartsWith("S"))
                value = RemoveCrLf(value.Substring(1));

            if (!int.TryParse(value, out status))
            {
                status = -1;
            }
            // A failed status read is also reported to subscribers as an "E0" result, in addition
            // to the -1 return.
            if (status == -1)
            {
                ReceiveTanitaResult.Invoke(this, new TanitaReceiveBodyfatEventArgs(new BodyfatResult("E0")));
            }

            return status;
        }

        /// <summary>
        /// Resets the device to communcation mode 
        /// </summary>
        /// <returns>True if device accepted the reset command</returns>
        private bool Reset()
        {
            string result = RemoveCrLf(_communications.SendAndReceive(CMD_PCMODE + "1", false, 200));

            if (result == RCV_ERROR) return false;

            _communications.SendAndReceive(CMD_RESET, true, 200);
            return true;
        }

        /// <summary>
        /// Sends a command containing the tara weight parameter 
        /// </summary>
        /// <param name="clothingWeight"> tara weight in kg</param>
        /// <returns>True, if parameter was accepted</returns>
        private bool SendClothingWeight(double clothingWeight)
        {
            // Tara gets at least two integer digits and one decimal, so 1.2 becomes "D001.2";
            // CheckParameters later expects it back as "D0,Pt,1.2".
            string commandString = CMD_TARAWEIGHT + clothingWeight.ToString("00.0", protocolNumberFormat);

            string result = RemoveCrLf(_communications.SendAndReceive(commandString, false, 200));

            return (result != RCV_ERROR);
        }

        /// <summary>
        /// Sends a command containing the gender to user for the measurement
        /// </summary>
        /// <param name="gender">GENDER_MALE=1, GENDER_FEMALE=2</param>
        /// <returns>True, if parameter was accepted</returns>
        private bool SendGender(TanitaController.TanitaGender gender)
        {
            // The enum's numeric value is sent as a single digit, so a gender value of 1 goes out
            // as "D11".
            string commandString = CMD_GENDER + ((int) gender).ToString("0");

            string result = RemoveCrLf(_communications.SendAndReceive(commandString, false, 200));

            return (result != RCV_ERROR);
        }

        /// <summary>
        /// Sends a command containing the bodytype parameter to use for the measurement
        /// </summary>
        /// <param name="bodyType">BODYTYPE_STANDARD=0, BODYTYPE_ATHLET=2</param>
        /// <returns>True, if parameter was accepted</returns>
        private bool SendBodyType(TanitaBodytype bodyType)
        {
            // Uses the same single-digit encoding as the gender, so body type value 2 becomes
            // "D22".
            string commandString = CMD_BODYTYPE + ((int) bodyType).ToString("0");

            string result = RemoveCrLf(_communications.SendAndReceive(commandString, false, 200));

            return (result != RCV_ERROR);
        }

        /// <summary>
        /// Sends a command containing the height of the measured person to user for the measurement
        /// </summary>
        /// <param name="sizeInCm">Size in centimeters</param>
        /// <returns>True, if parameter was accepted</returns>
        private bool SendSize(ref double sizeInCm)
        {
            // Heights below 90 cm are raised to 90 before sending, and the raised value is handed
            // back to the caller for the read-back check.
            if (sizeInCm < 90)
                sizeInCm = 90;

            // Formatted with three integer digits and one decimal, so 175.5 becomes "D3175.5" and
            // a raised 85 becomes "D3090.0".
            string commandString = CMD_SIZEINCM + sizeInCm.ToString("000.0", protocolNumberFormat);

            string result = RemoveCrLf(_communications.SendAndReceive(commandString, false, 200));

            return (result != RCV_ERROR);
        }

        /// <summary>
        /// Sends a command containing the age of the measured person to user for the measurement
        /// </summary>
        /// <param name="age">Age of the measured person</param>
        /// <returns>True, if parameter was accepted</returns>
        private bool SendAge(ref int age)
        {
            // Age is clamped to 5..99 so it always fits the two-digit field, for example 3 becomes
            // "D405". The clamped age is handed back to the caller for the read-back check.
            if (age > 99)
                age = 99;

            if (age < 5)
                age = 5;

            string commandString = CMD_AGE + (age).ToString("00");

            string result = RemoveCrLf(_communications.SendAndReceive(commandString, false, 200));

            return (result != RCV_ERROR);
        }

        /// <summary>
        /// Sends a command containing the disired body fat percentage of the measured person to user for the measurement
        /// </summary>
        /// <param name="targetBodyFatPercentage">Desired body fat percentage of measured person</param>
        /// <returns>True, if parameter was accepted</returns>
        private bool SendTargetBodyFat(ref int targetBodyFatPercentage)
        {
            // Zero passes unchanged and goes out as "D600". Any other value below 5 is raised to
            // 5, so 3 becomes "D605", and values above 99 become 99. The clamped value returns
            // through ref for the read-back.
            if (targetBodyFatPercentage != 0 && targetBodyFatPercentage < 5)
                targetBodyFatPercentage = 5;

            if (targetBodyFatPercentage > 99)
                targetBodyFatPercentage = 99;

            string commandString = CMD_TARGETBODYFAT + targetBodyFatPercentage.ToString("00");

            string result = RemoveCrLf(_communications.SendAndReceive(commandString, false, 200));

            return (result != RCV_ERROR);
        }

        /// <summary>
        /// Sends the mode switch command to the device to communcation mode 
        /// </summary>
        /// <returns>True, if device accepted the command</returns>
        private bool SetPCMode()
        {
            if (_communications == null)
                return true;

            // Waits 400 ms, longer than the parameter sends. Only an exact "@" reply counts as
            // success, and any other reply makes it false.
            string result = RemoveCrLf(_communications.SendAndReceive(CMD_PCMODE + "1", false, 400));

            return (result == RCV_OK);
        }

        private bool SetManualMode()
        {
            if (_communications == null)
                return true;

            // Mirrors SetPCMode with "M0". StopMeasurement reaches it, and so do Unload and
            // CloseConnection through StopMeasurement.
            string result = RemoveCrLf(_communications.SendAndReceive(CMD_PCMODE + "0", false, 400));

            return (result == RCV_OK);
        }

        /// <summary>
        /// Send the parameter for the measurement from the ProcessCustomer class instance to the device
        /// </summary>
        /// <param name="taraWeight">Clothing weight in kg</param>
        /// <param name="gender">GENDER_MALE=1, GENDER_FEMALE=2</param>
        /// <param name="bodytype">BODYTYPE_STANDARD=0, BODYTYPE_ATHLET=2</param>
        /// <param name="sizeInCm">Size of measured person in cm</param>
        /// <param name="age">Age of measured person</param>
        /// <param name="bodyFatTargePercentage">Desired body fat percentage</param>
        /// <returns>True, if all parameters were accepted by the device, otherwise false</returns>
        private bool SendParameters(double taraWeight, TanitaController.TanitaGender gender, TanitaBodytype bodytype,
                                    double sizeInCm, int age, int bodyFatTargePercentage)
        {
            // Requires an open port; otherwise nothing is sent and the reason is left in
            // InterfaceStatus.
            if (_communications != null && _communications.CheckPortStatus)
            {
                int status = GetStatus();

                // Any status outside 0 to 2, including the -1 of a failed read, first gets the
                // standby command before the PC mode switch.
                if (status < 0 || status > 2)
                {
                    _communications.SendCommand(CMD_Standby);
                }

                // If PC mode is not answered with "@", subscribers get an "E0" result and no
                // parameters are sent.
                if (SetPCMode() == false)
                {
                    ReceiveTanitaResult.Invoke(this, new TanitaReceiveBodyfatEventArgs(new BodyfatResult("E0")));
                    return false;
                }

                // The read-back below decides acceptance rather than these return values. Size,
                // age and target percentage are passed by ref so that the clamped values, not the
                // caller's, are compared.
                SendClothingWeight(taraWeight);
                SendGender(gender);
                SendBodyType(bodytype);
                SendSize(ref sizeInCm);
                SendAge(ref age);
                SendTargetBodyFat(ref bodyFatTargePercentage);

                Thread.Sleep(200);

                // For example, a height of 85 cm that was sent as 90 is checked as "D3,Hm,090.0",
                // which matches what was sent.
                if (CheckParameters(taraWeight, gender, bodytype, sizeInCm, age, bodyFatTargePercentage) ==
                    TanitaController.TanitaResult.OK)
                {
                    InterfaceStatus = "DC-360: Parameters set and checked.";
                    Thread.Sleep(200);
                    return true;
                }
                else
                {
                    InterfaceStatus = "DC-360 communication error.";
                    Thread.Sleep(200);
                    return false;
                }
            }
            else
            {
                InterfaceStatus = "Failed to send parameters. No communication port!";
                return false;
            }
        }

        /// <summary>
        /// Sends the command to start the measurement, related to the ProcessCustomer class instance mode.
        /// </summary>
        /// <param name="weightOnly">If set to true: starts weight only measurement. Starts measurement of body fat and weight otherwhise.</param>
        private void StartMeasurement(bool weightOnly)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                // Sends F0 for weight-only or G0 for a full measurement and waits 100 ms for the
                // reply.
                string result =
                    _communications.SendAndReceive(weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT, false,
                                                   100);

                // The exact status text set here is what the public StartMeasurement checks to
                // decide success, so both strings must stay identical.
                if (result == RCV_OK)
                {
                    TanitaSerialCommunication.StartTanitaListener();
                    InterfaceStatus = "Port listener activated.";
                    return;
                }

                // On refusal, the reply is logged and InterfaceStatus names the refused command,
                // which tells the public StartMeasurement that the start failed.
                InterfaceStatus = "Scale denied execution of " +
                                  (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT);
                Logger.Error("DC-360 Scale denied execution of " +
                          (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT) + " " + result);
                return;
            }
            InterfaceStatus = "No communication port!";
        }

        /// <summary>
        /// Reads back all parameters of the device memory and compares them to the parameter set in ProcessCustomer class instance.
        /// </summary>
        /// <returns>TanitaResult.OK if all parameters are equal.</returns>
        private TanitaController.TanitaResult CheckParameters(double taraWeight, TanitaController.TanitaGender gender,
                                                              TanitaBodytype bodytype, double sizeInCm, int age,
                                                              int targetBodyFatPercentage)
        {
            if (_communications != null)
            {
                // The device's stored parameters come back as a list of strings, and each expected
                // value must appear inside one of them.
                List<string> registeredParameters = _communications.CheckParameters(CMD_PROCESSPARAMETERS);

                // Repeats only the upper age bound of SendAge; the lower bound already arrives
                // applied through the ref argument in SendParameters.
                if (age > 99)
                    age = 99;

                // Checks run in the order D0, D1, D2, D3, D4, D6 and stop at the first missing
                // entry, giving Error; D5 is not compared. Tara is written here with "0.0", so 1.2
                // is expected as "D0,Pt,1.2" although it was sent as "01.2".
                if (CheckSingleParameter(ref registeredParameters, "D0,Pt," + taraWeight.ToString("0.0", protocolNumberFormat)))
                {
                    if (CheckSingleParameter(ref registeredParameters, "D1,GE," + ((int)gender).ToString("0")))
                    {
                        if (CheckSingleParameter(ref registeredParameters, "D2,Bt," + ((int)bodytype).ToString("0")))
                        {
                            if (CheckSingleParameter(ref registeredParameters, "D3,Hm," + sizeInCm.ToString("000.0", protocolNumberFormat)))
                            {
                                if (CheckSingleParameter(ref registeredParameters, "D4,AG," + age.ToString("00")))
                                {
                                    if (
                                        CheckSingleParameter(ref registeredParameters,
                                                             "D6,gF," + targetBodyFatPercentage.ToString("00")))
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
        /// Checks if a parameter was successfully accepted by the device.
        /// </summary>
        /// <param name="listOfRegisteredParameters">The List of parameters read back from the device.</param>
        /// <param name="valueString">the string to look for</param>
        /// <returns>True if the string is contained in the list, otherwise false</returns>
        private static bool CheckSingleParameter(ref List<string> listOfRegisteredParameters, string valueString)
        {
            // Substring match over all entries, so an entry with more text around "D4,AG,30" still
            // matches; an empty list yields false.
            return listOfRegisteredParameters.Any(entry => entry.Contains(valueString));
        }

        #endregion

        #region DClV360 Low level protocol structure

        /// <summary>
        /// This class describes a result string including its header and entry descripors.
        /// </summary>
        internal class DC360DataLine
        {
            #region Constant descriptors 

            /// <summary>
            /// In a data line each descriptor is one entry immediately followed by its value entry,
            /// for example "AG" then "30".
            /// </summary>
            public const string DC360HeaderDescriptorUserProfileUpdateCode = "{0";
            public const string DC360HeaderDescriptorMassUnit = "~0";
            public const string DC360HeaderDescriptorLengthUnit = "~1";
            public const string DC360HeaderDescriptorCalorimetricUnit = "~2";
            public const string DC360HeaderDescriptorModelNumber = "MO";
            public const string DC360HeaderDescriptorIDNumber = "ID";

            public const string DC360FieldDescriptorMeasurementStatus = "St";
            public const string DC360FieldDescriptorDate = "Da";
            public const string DC360FieldDescriptorTime = "Ti";
            public const string DC360FieldDescriptorBodyType = "Bt";
            public const string DC360FieldDescriptorGender = "GE";
            public const string DC360FieldDescriptorAge = "AG";
            public const string DC360FieldDescriptorHeight = "Hm";
            public const string DC360FieldDescriptorTara = "Pt";
            public const string DC360FieldDescriptorWeight = "Wk";
            public const string DC360FieldDescriptorBodyFatPercentage = "FW";
            public const string DC360FieldDescriptorFatMass = "fW";
            public const string DC360FieldDescriptorFatFreeMass = "MW";
            public const string DC360FieldDescriptorMuscleMass = "mW";
            public const string DC360FieldDescriptorMuscleScore = "sW";
            public const string DC360FieldDescriptorBoneMass = "bW";
            public const string DC360FieldDescriptorTotalBodyWater = "wW";
            public const string DC360FieldDescriptorTotalBodyWaterPercentage = "ww";
            public const string DC360FieldDescriptorBodyMassIndex = "MI";
            public const string DC360FieldDescriptorStandardBodyWeight = "Sw";
            public const string DC360FieldDescriptorDegreeOfObesity = "OV";
            public const string DC360FieldDescriptorVisceralFatRating = "IF";
            public const string DC360FieldDescriptorBasalMetabolicRatekCal = "rB";
            public const string DC360FieldDescriptorBasalMetabolicRatekJ = "rb";
            public const string DC360FieldDescriptorrBasalMetabolicRateScore = "rJ";
            public const string DC360FieldDescriptorMetabolicAge = "rA";
            public const string DC360FieldDescriptorTargetBodyFat = "gF";
            public const string DC360FieldDescriptorPredictedWeight = "gW";
            public const string DC360FieldDescriptorPredictedFatMass = "gf";
            public const string DC360FieldDescriptorFatToLooseOrGain = "gt";
            public const string DC360FieldDescriptorImpedanceR6_25kHz = "UF";
            public const string DC360FieldDescriptorImpedanceX6_25kHz = "VF";
            public const string DC360FieldDescriptorImpedanceR50kHz = "RF";
            public const string DC360FieldDescriptorImpedanceX50kHz = "XF";
            public const string DC360FieldDescriptorCheckSum = "CS";

            #endregion

            #region Constant enumerations

            private readonly string[] Entries;

            private enum LengthUnit
            {
                Cm = 1
            }

            private enum WeightUnit
            {
                Kg = 1
            }

            private enum CaloryUnit
            {
                KJ = 2,
                KCal = 3
            }

            #endregion

            #region Constructors

            public DC360DataLine(string line)
            {
                // Splits on every comma, so descriptors and values alternate as separate entries;
                // an empty line gives one empty entry.
                Entries = line.Split(',');
            }

            #endregion

            #region Private Methods

            private string GetEntryByDescriptor(string fieldDescriptor)
            {
                // Returns the entry after the first exact match; a descriptor in the last position
                // has no value, and an absent descriptor also yields an empty string.
                for (int index = 0; index < Entries.Length; index++)
                {
                    if (Entries[index] == fieldDescriptor && Entries.Length > index + 1)
                        return Entries[index + 1];
                }

                return string.Empty;
            }

            private int GetIntEntryByDescriptor(string fieldDescriptor)
            {
                int result;

                // An empty or non-numeric value, such as the empty string of a missing field,
                // gives -1, which the callers below treat as not available.
                if (int.TryParse(GetEntryByDescriptor(fieldDescriptor), out result))
                    return result;

                return -1;
            }

            private double GetDoubleEntryByDescriptor(string fieldDescriptor)
            {
                double result;
                // Uses NumberStyles.Float, which allows a sign, a decimal point and an exponent
                // but no thousands separator; a failed parse returns -1 like the integer variant.
                NumberFormatInfo format = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;

                if (double.TryParse(GetEntryByDescriptor(fieldDescriptor), NumberStyles.Float, format, out result))
                    return result;

                return -1;
            }

            /// <summary>
            /// Packs the content of the result string in to the BodyfatResult class.
            /// </summary>
            /// <returns>The filled bodyfatresult object</returns>
            public BodyfatResult ToBodyfatResult()
            {
                BodyfatResult result = new BodyfatResult();

                result.Age = GetIntEntryByDescriptor(DC360FieldDescriptorAge);

                result.BMI = GetDoubleEntryByDescriptor(DC360FieldDescriptorBodyMassIndex);

                result.Weight = GetDoubleEntryByDescriptor(DC360FieldDescriptorWeight);

                result.BoneMass = GetDoubleEntryByDescriptor(DC360FieldDescriptorBoneMass);
                result.MuscleMass = GetDoubleEntryByDescriptor(DC360FieldDescriptorMuscleMass);
                result.ProteineMass = result.MuscleMass - result.BodyWaterMass;

                result.BodyFatPercentage = GetDoubleEntryByDescriptor(DC360FieldDescriptorBodyFatPercentage);
                // For example 80.0 kg at 25.0 % gives 20.0 kg fat mass, and further down 60.0 kg
                // lean mass.
                result.BodyFatAbsolute = result.Weight*(result.BodyFatPercentage/100d);

                // A negative percentage, such as the -1 of a missing field, or a negative absolute
                // value leaves the percentage at -1.
                if (result.BodyFatPercentage < 0 || result.BodyFatAbsolute < 0)
                {
                    result.BodyFatPercentage = -1;
                }

                result.BodyWaterMass = GetDoubleEntryByDescriptor(DC360FieldDescriptorTotalBodyWater);

                result.ContainsStatusMessage = false;

                result.DateOfMeasurement = GetMeasurementDate();

                result.ErrorOccured = false;
                result.ErrorString = string.Empty;

                result.Gender = GetGender();

                result.LeanBodyMass = result.Weight - result.BodyFatAbsolute;

                result.LevelVisceralFat = GetIntEntryByDescriptor(DC360FieldDescriptorVisceralFatRating);

                // Truncated to whole centimetres, so 175.6 becomes 175; a missing height gives -1.
                result.SizeInCm = (int) GetDoubleEntryByDescriptor(DC360FieldDescriptorHeight);

                // Cast without a range check, so a missing value becomes (TanitaBodytype)(-1).
                result.TanitaBodyType = (TanitaBodytype) GetIntEntryByDescriptor(DC360FieldDescriptorBodyType);

                result.MetabolicAge = GetDoubleEntryByDescriptor(DC360FieldDescriptorMetabolicAge);
                // These two values are not taken from the line and are marked -1.
                result.BasalMetabolicRateKCal = -1;
                result.DailyCaloryIntakekCal = -1;

                result.MetabolicAge = GetDoubleEntryByDescriptor(DC360FieldDescriptorMetabolicAge);

                return result;
            }

            private TanitaController.TanitaGender GetGender()
            {
                int intValue = GetIntEntryByDescriptor(DC360FieldDescriptorGender);

                // A missing or unparseable gender defaults to Male instead of -1.
                if (intValue == -1)
                    return TanitaController.TanitaGender.Male;

                return (TanitaController.TanitaGender) intValue;
            }

            private DateTime GetMeasurementDate()
            {
                DateTime dateValue;
                DateTime timeValue;
                DateTimeFormatInfo format = CultureInfo.CreateSpecificCulture("en-en").DateTimeFormat;

                // After quotes are removed, the date must match dd/MM/yyyy exactly, while the time
                // is parsed leniently with the same culture. A valid date and time combine to the
                // second, a date alone gives its midnight, and a missing or invalid date gives the
                // current local time.
                if (
                    DateTime.TryParseExact(
                        AnnihilateDisturbingQuotes(
                            AnnihilateDisturbingQuotes(GetEntryByDescriptor(DC360FieldDescriptorDate))), "dd/MM/yyyy",
                        format, DateTimeStyles.NoCurrentDateDefault, out dateValue)
                    )
                {
                    if (
                        DateTime.TryParse(
                            AnnihilateDisturbingQuotes(
                                AnnihilateDisturbingQuotes(GetEntryByDescriptor(DC360FieldDescriptorTime))), format,
                            DateTimeStyles.NoCurrentDateDefault, out timeValue)
                        )
                        return new DateTime(
                            dateValue.Year, dateValue.Month, dateValue.Day, timeValue.Hour, timeValue.Minute,
                            timeValue.Second);
                    return dateValue.Date;
                }

                return DateTime.Now;
            }

            private static string AnnihilateDisturbingQuotes(string value)
            {
                // Removes every double-quote character, so a quoted value "12:30:00" becomes
                // 12:30:00 before parsing.
                return value.Replace("\"", "");
            }

            #endregion
        }

        #endregion

        #region Constructor

        public TanitaDC360Protocol()
        {

        }

        #endregion

        #region Static methods

        /// <summary>
        /// This method returns a suitable xml setting string for the tanita DC430MA implementing module
        /// </summary>
        internal static string ComParameters(string portName)
        {
            // If this XML is passed to Configure, InitPort still sets Handshake to None before
            // opening the port, so the RequestToSend here does not reach the opened port.
            return new ComParameters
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

        #endregion

        #region TanitaProtocolInterface implementation

        
        /// <summary>
        /// Raised from OnReceivedResultEvent for every incoming string, and also from GetStatus and
        /// SendParameters with an "E0" result when the status read or the PC mode switch fails.
        /// </summary>
        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;

        
        public event EventHandler ConnectionLostEvent;

        
        /// <summary>
        /// Progress text. The public StartMeasurement also compares it to a fixed string to learn
        /// whether the start command succeeded.
        /// </summary>
        public string InterfaceStatus { get; private set; }

        
        public TanitaController.ProtocolType Protocol
        {
            get { return TanitaController.ProtocolType.TanitaDC360; }
        }

        
        public bool CheckConnectionStatus()
        {
            // True only after InitPort has created the communication object and its port reports
            // open.
            return _communications != null && _communications.CheckPortStatus;
        }

        
        public bool InitPort()
        {
            if (_communications == null)
                _communications = new TanitaSerialCommunication();

            // Handshake is forced to None on every call, overriding any value from Configure or
            // the defaults.
            ComPortSettings.Handshake = Handshake.None;
            _communications.OpenSerialPort(ComPortSettings);
            _communications.Autostop = false;

            // The handler is removed before it is added, so calling InitPort repeatedly still
            // handles each result once.
            _communications.ReceivedResultEvent -= OnReceivedResultEvent;
            _communications.ReceivedResultEvent += OnReceivedResultEvent;

            // Returns the port state, so a failed open is reported as false.
            return _communications.CheckPortStatus;
        }

        
        public Image Logo()
        {
            // The intact logo needs an open port and a communication status other than "Timeout";
            // every other case shows the broken image.
            if (_communications != null && _communications.CheckPortStatus && _communications.CommStatus != "Timeout")
                return Properties.Resources.TanitaInterfaceLogo;

            return Properties.Resources.TanitaInterfaceBroken;
        }

        
        public string ConnectionInfo()
        {
            // With port COM3 and the default values this gives "COM3 96008NoneOne None Encoding: "
            // followed by the encoding object's ToString text.
            return ComPortSettings.PortName + " " + ComPortSettings.BaudRate.ToString() +
                   ComPortSettings.DataBits.ToString() +
                   ComPortSettings.Parity.ToString() + ComPortSettings.StopBits.ToString() + " " +
                   ComPortSettings.Handshake.ToString() + " Encoding: " +
                   ComPortSettings.Encoding;
        }

        
        public TanitaController.ProtocolType ImplementedProtocol
        {
            get { return TanitaController.ProtocolType.TanitaDC360; }
        }

        
        public void CloseConnection()
        {
            // Unload switches the device to manual mode, which needs the port still open, so it
            // must run before the port is closed.
            Unload();

            if (_communications != null)
                _communications.CloseSerialPort();
        }

        public void Dispose()
        {
        }

        public void Configure(string xml)
        {
            // Replaces any earlier or default settings. An empty line ending falls back to CRLF,
            // the same as the defaults.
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
            get { return Properties.Resources.Tanita430; }
        }

        
        public Control UserConfigurationControl
        {
            // Builds a new control on each read, listing the ports present at that moment.
            get { return new Controls.SerialPortConfigControl {ComPorts = TanitaSerialCommunication.GetAvailablePorts()}; }
        }

        
        public void Unload()
        {
            InterfaceStatus = "Unloading";
            // Stopping means sending "M0" through SetManualMode; with no communication object
            // nothing is sent.
            StopMeasurement();
        }

        /// <summary>
        /// Sends the parameter of a ProcessCustomer class instance to the device and starts measurement
        /// </summary>
        /// <param name="parameters">the parameterset to use for processing</param>
        /// <returns>True if the parameters were accepted by the device, otherwise false </returns>
        
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            if (CheckConnectionStatus())
            {
                // A parameter set the device refused or did not read back ends here, before the
                // measurement starts.
                if (!SendParameters(
                    parameters.TaraValue,
                    parameters.Gender,
                    parameters.Bodytype,
                    parameters.Size,
                    parameters.Age,
                    parameters.TargetPercentage
                    ))
                {
                    InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
                    return false;
                }

                InterfaceStatus = "Parameters sent and accepted.";

                // Success is read back from InterfaceStatus, which the private overload sets to
                // "Port listener activated." only after an "@" reply.
                StartMeasurement(parameters.WeightOnly);
                if (InterfaceStatus != "Port listener activated.")
                {
                    return false;
                }
                // Stored only once the start has succeeded, so a refused start leaves the previous
                // flag in place for parsing.
                _lastMeasurementWeightOnly = parameters.WeightOnly;

                InterfaceStatus = "Parameters sent and accepted. Measurement started.";
                return true;
            }
            else
            {
                InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
                return false;
            }
        }

        
        public void StopMeasurement()
        {
            SetManualMode();
        }

        
        public BodyFatParameterSet ParameterSetFactory(int mode, EvmeVioCustomer.GenderType gender,
                                                       TanitaController.TanitaBodyType bodytype, double size, int age,
                                                       double taraValue, int targetPercentage, bool weightOnly,
                                                       object[] additionalParameters)
        {
            // Every customer gender other than Male becomes Female, and every body type other than
            // Standard becomes Athlet.
            return new Mc980MAParameterSet(
                mode,
                gender == EvmeVioCustomer.GenderType.Male
                    ? TanitaController.TanitaGender.Male
                    : TanitaController.TanitaGender.Female,
                bodytype == TanitaController.TanitaBodyType.Standard ? TanitaBodytype.Standard : TanitaBodytype.Athlet,
                size, age, taraValue, targetPercentage, weightOnly);
        }

        
        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            // The order of checks matters: error codes first, then "Wn," with its value, then the
            // prefixes I, F5 and F6, then exact codes. Only CurrentWeight fills value, so
            // "Wn,072.5" gives "072.5"; every other string leaves it empty, and unknown strings
            // return Error.
            if (resultstring == "E0" || resultstring == "E1" || resultstring == "E2" || resultstring == "E3" ||
                resultstring == "E4" || resultstring == "E5" || resultstring == "E6" || resultstring == "E7" ||
                resultstring == "E8" || resultstring == "E9")
            {
                value = "";
                return StatusMessageType.Error;
            }

            if (resultstring.StartsWith("Wn,"))
            {
                value = resultstring.Substring(3);
                return StatusMessageType.CurrentWeight;
            }

            // Any string starting with "I" counts as waiting for impedance.
            if (resultstring.StartsWith("I"))
            {
                value = "";
                return StatusMessageType.StandbyForImpedance;
            }

            if (resultstring.StartsWith("F5"))
            {
                value = "";
                return StatusMessageType.StandbyForImpedance;
            }

            if (resultstring.StartsWith("F6"))
            {
                value = "";
                return StatusMessageType.StandbyForImpedance;
            }

            if (resultstring == "z0")
            {
                value = "";
                return StatusMessageType.OK;
            }

            if (resultstring == "z1")
            {
                value = "";
                return StatusMessageType.StepOn;
            }

            // Both "F2" and "FC" report StepOff.
            if (resultstring == "F2")
            {
                value = "";
                return StatusMessageType.StepOff;
            }

            if (resultstring == "FC")
            {
                value = "";
                return StatusMessageType.StepOff;
            }

            value = "";
            return StatusMessageType.Error;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// This method handles all messages comming from the communication class 
        /// </summary>
        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            // Parses the communication object's current ResultString using the weight-only flag of
            // the last started measurement; ProcessResult always returns a new result.
            BodyfatResult result = ProcessResult(_communications.ResultString, _lastMeasurementWeightOnly);

            if (result != null)
            {
                // Final results and errors stop the listener, while status messages such as "Wn,"
                // weights leave it running for further strings.
                if (!result.ContainsStatusMessage)
                {
                    _communications.StopTanitaListener();
                }
            }
            
            // Subscribers receive every message, both status messages and final results.
            if (ReceiveTanitaResult != null)
                ReceiveTanitaResult.Invoke(this, new TanitaReceiveBodyfatEventArgs(result));
        }

        #endregion

        #region protected methods

        private static BodyfatResult ProcessResult(string resultString, bool weightonly)
        {
            // Starts as a status message that carries the raw text in ErrorString, so each early
            // return below hands back the text unchanged.
            var result = new BodyfatResult(resultString)
                          {
                              ContainsStatusMessage = false,
                              ErrorString = resultString,
                              ErrorOccured = false
                          };

            result.ContainsStatusMessage = true;

            // The exact codes S6, z0 and z1 and the prefixes Wn, F0, I, F5, F6, FC and F2 are
            // returned as status messages without an error.
            if (resultString == "S6")
            {
                return result;
            }
            if (resultString == "z0")
            {
                return result;
            }
            if (resultString == "z1")
            {
                return result;
            }
            if (resultString.StartsWith("Wn"))
            {
                return result;
            }
            if (resultString.StartsWith(CMD_EXECUTEWEIGHTONLY))
            {
                return result;
            }
            if (resultString.StartsWith("I"))
            {
                return result;
            }
            if (resultString.StartsWith("F5"))
            {
                return result;
            }
            if (resultString.StartsWith("F6"))
            {
                return result;
            }
            if (resultString.StartsWith("FC"))
            {
                return result;
            }
            if (resultString.StartsWith("F2"))
            {
                return result;
            }

            // Of the remaining strings, E0 to E9 and the "#" reply are returned as errors with the
            // raw code in ErrorString and ContainsStatusMessage false.
            result.ContainsStatusMessage = false;
            result.ErrorOccured = true;

            if (resultString == "E9" || resultString == "E8" || resultString == "E7" || resultString == "E6" ||
                resultString == "E5" || resultString == "E4" || resultString == "E3" || resultString == "E2" ||
                resultString == "E1" || resultString == "E0")
            {
                return result;
            }

            if (resultString == RCV_ERROR)
            {
                return result;
            }

            // Any other string is treated as a data line, and its error marks are cleared before
            // parsing.
            string[] splitted = resultString.Split(',');

            result.ContainsStatusMessage = false;
            result.ErrorOccured = false;
            result.ErrorString = "";

            bool found;

            if (weightonly == true)
            {
                // A weight-only line needs only "Wk". A missing "Wk" yields "-1", which parses, so
                // Weight becomes -1 with no error; the error branch runs when the value is empty
                // or not a number.
                result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", splitted), out found);

                if (!found)
                {
                    result.ErrorOccured = true;
                    result.ErrorString = "Weight only: Could not parse weight!";
                }

                return result;
            }

            // A full line with a different field count is still parsed, and only a warning is
            // logged.
            if (NummberOfResultComponents != splitted.Length)
            {
                Logger.Warn("TanitaDC-360/DC430MA:Unexpected number of fields in result string.\r\n" + resultString);
            }

            result.DateOfMeasurement = ParseSaveDateTime(FindValueByIdentifyer("Da", splitted),
                                                      FindValueByIdentifyer("Ti", splitted), out found);
            // The found flags from here on are overwritten by each call. Missing fields come out
            // as -1 from the "-1" lookup, and unparseable ones as 0. Mode is not part of the line
            // and is set to -1.
            result.Mode = -1;

            // Gender is cast from the integer without a range check.
            result.Gender = (TanitaController.TanitaGender) ParseSaveInt(FindValueByIdentifyer("GE", splitted), out found);
            result.SizeInCm = ParseSaveInt(FindValueByIdentifyer("Hm", splitted), out found);
            result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", splitted), out found);
            result.BodyFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FW", splitted), out found);
            result.BodyFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fW", splitted), out found);
            result.LeanBodyMass = ParseSaveDouble(FindValueByIdentifyer("MW", splitted), out found);
            result.BodyWaterMass = ParseSaveDouble(FindValueByIdentifyer("wW", splitted), out found);
            result.Age = ParseSaveInt(FindValueByIdentifyer("AG", splitted), out found);
            result.BMI = ParseSaveDouble(FindValueByIdentifyer("MI", splitted), out found);
            result.BasalMetabolicRateKCal = ParseSaveInt(FindValueByIdentifyer("rB", splitted), out found);
            result.LevelVisceralFat = ParseSaveInt(FindValueByIdentifyer("IF", splitted), out found);

            // The limb and full-body impedances are not read from this line and are marked -1.
            result.FullBodyImpedance = -1;
            result.ImpedanceRightLeg = -1;
            result.ImpedanceLeftLeg = -1;
            result.ImpedanceRightArm = -1;
            result.ImpedanceLeftArm = -1;

            result.BoneMass = ParseSaveDouble(FindValueByIdentifyer("bW", splitted), out found);
            result.MuscleMass = ParseSaveDouble(FindValueByIdentifyer("mW", splitted), out found);
            // Protein mass is muscle mass minus body water, both read above, so 55.0 minus 40.0
            // gives 15.0.
            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;

            return result;
        }

        private static string FindValueByIdentifyer(string identifyer, string[] mc980MAResults)
        {
            // Returns the entry after the first exact match, "" when the identifier is the last
            // entry, and "-1" when it is absent; for entries "Wk","072.4","FW","18.2" and the
            // identifier "FW" it returns "18.2".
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

        private static int ParseSaveInt(string s, out bool result)
        {
            int output;

            // On failure TryParse leaves the output at 0, so an unparseable value returns 0 with
            // result false.
            result = int.TryParse(s, out output);

            return output;
        }

        private static double ParseSaveDouble(string s, out bool result)
        {
            double output;

            // NumberStyles.Any with en-US accepts a period decimal point, a sign, surrounding
            // spaces and currency symbols; a failure gives 0 and false.
            result = double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out output);

            return output;
        }

        /// <summary>
        /// Expects a date of the form dd/MM/yyyy, taking the year from characters 6 to 9, and a
        /// time of the form HH?mm. Strings shorter than
        /// needed throw from Substring, for example the "-1" returned for a missing field.
        /// </summary>
        private static DateTime ParseSaveDateTime(string dateString, string timeString, out bool result)
        {
            int day, month, year;
            
            // Day, month and year come from fixed positions 0–1, 3–4 and 6–9, and hour and minute
            // from 0–1 and 3–4 of the time string, so the separator characters are never checked.
            if (int.TryParse(dateString.Substring(0, 2), out day) &&
                int.TryParse(dateString.Substring(3, 2), out month) &&
                int.TryParse(dateString.Substring(6, 4), out year))
            {
                int hour, min;

                if (
                    int.TryParse(timeString.Substring(0, 2), out hour) &&
                    int.TryParse(timeString.Substring(3, 2), out min)
                    )
                {
                    result = true;
                    // Seconds are always zero. Numbers that parse but form no valid date, such as
                    // month 13, make this constructor throw.
                    return new DateTime(year, month, day, hour, min, 0);
                }
            }

            // Any part that is not a number gives result false and a constant fallback date.
            result = false;
            return new DateTime(2000, 1, 1, 0, 0, 0);
        }

        #endregion
    }
}
