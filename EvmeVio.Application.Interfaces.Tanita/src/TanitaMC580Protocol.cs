/*
 * Drives a body composition scale over a serial port and turns its replies into BodyfatResult
 * objects. The public StartMeasurement calls SendParameters, which resets the scale, switches it
 * to PC mode, sends tare weight, gender, body type, height and age as short text commands with
 * pauses between them, and then has CheckParameters compare the scale's parameter listing with the
 * same formatted values. The measurement starts only if the scale gives an empty reply to the
 * execute command; the shared port listener is started after that reply. Each incoming line
 * reaches OnReceivedResultEvent, where ProcessResult classifies it as a status code, an error code
 * or a comma-separated result record in one of two layouts. The listener is stopped once a final
 * result, an error or a step-off arrives. The command helpers use _communications directly, so
 * they are only reached after a null and port-status check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO.Ports;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using log4net;
using static EvmeVio.Application.Interfaces.Tanita.EvmeVioCustomer;
using System.Globalization;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Implements ITanitaProtocol for the MC580 scale. It holds one serial connection object,
    /// created by InitPort, and the port settings, set by Configure. Many calls block the calling
    /// thread with Thread.Sleep.
    /// </summary>
    internal class TanitaMC580Protocol : ITanitaProtocol, IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TanitaMC580Protocol));

        #region protocol commands

        /// <summary>
        /// Setter commands are sent as the prefix followed by a fixed-width value, for example
        /// CMD_SIZEINCM plus "175.0" gives "D3175.0". The setters count a reply as success only
        /// when it equals the bare prefix.
        /// </summary>
        private const string CMD_PCMODE = "M";	//Erlaubt das Setzen von Parametern und starten einer Messung - vorher Handling von "Messung abgebrochen"
        private const string CMD_CHECKSTATUS = "S?";		//Bilanz ist im Messmodus "M" falls letzte Messung nicht abgebrochen wurde
        private const string CMD_TARAWEIGHT = "D0";	//Geschätzte Handgepäckstücke
        private const string CMD_GENDER = "D1";	//Geschlecht
        private const string CMD_BODYTYPE = "D2";	//Körpertyp - 0 = N für Normalsportler, 2 = S für Sportler mit extrem viel Muskelmasse
        private const string CMD_SIZEINCM = "D3";	//Körpergröße in cm
        private const string CMD_AGE = "D4";	//Alter
        private const string CMD_RESULTNUMBER = "D5";	//Letzte 10 Resultate
        private const string CMD_TARGETBODYFAT = "D6";	   //Zielbodyfettwert
        private const string CMD_PROCESSPARAMETERS = "D?";	//Prüft Parametersatz
        private const string CMD_EXECUTEWEIGHTONLY = "E";	//Starte Messung ohne Bodyfat
        private const string CMD_EXECUTEWITHBODYFAT = "G";	//Starten Messung mit Bodyfat
        private const string CMD_CANCELMEASUREMENTANDSTANDBY = "q";	//Im Messmodus M wird die Messung abgebrochen für gewünschte Reaktionen wird wieder CMD_EXECUTEWEIGHTONLY oder CMD_EXECUTEWEIGHTONLY gestartet
        private const string CMD_SINGLEBEEP = "Z1";	//Einmal Beep! Piepen im PC Modus falls Schritte detektiert werden
        private const string CMD_DOUBLEBEEP = "Z2";	//Zweimal Beep! Piepen im PC Modus falls Schritte detektiert werden

        /// <summary>
        /// Reset and the mode switch compare the reply with RCV_OK. ProcessResult treats a received
        /// RCV_ERROR as an error result.
        /// </summary>
        private const string RCV_ERROR = "!";
        private const string RCV_OK = "@";

        private const string RCV_ERRORCODEGENDER = "D1!";

        /// <summary>
        /// ProcessMC580MAFormat compares the number of comma-separated fields with this count. Any
        /// other count is only logged, and parsing goes on.
        /// </summary>
        private const int NummberOfResultComponents = 312;
        private const string CMD_RESET = "Q"; //Rücksetzen MC 418 Zurück auf Initialisierungsbildschero = Standby - führt aktuelles Kommando nicht aus

        /// <summary>
        /// ProcessResult marks these four exact strings as status messages rather than results.
        /// OnReceivedResultEvent stops the listener for the step-off code and keeps it running for
        /// the other three.
        /// </summary>
        private const string MC580MAMessageResultStepOn = "S6";
        private const string MC580MAMessageResultStepOff = "S1";
        private const string MC580MAMessageResultDevicePermitsMeasurement = "S7";
        private const string MC580MAMessageResultStandbyForImpedance = "S8";

        #endregion

        #region tanita specific

        /// <summary>
        /// Parses one comma-separated result line in which each field descriptor is followed by its
        /// value. ToBodyfatResult maps the line onto a BodyfatResult and stores -1 for any field
        /// that is missing or cannot be parsed.
        /// </summary>
        internal class MC580MADataLine
        {
          public const string MC980MAHeaderDescriptorUserProfileUpdateCode = "{0";
          public const string MC980MAHeaderDescriptorMassUnit = "~0";
          public const string MC980MAHeaderDescriptorLengthUnit = "~1";
          public const string MC980MAHeaderDescriptorCalorimetricUnit = "~2";
          public const string MC980MAHeaderDescriptorModelNumber = "MO";
          public const string MC980MAHeaderDescriptorIDNumber = "ID";

          /// <summary>
          /// Descriptors are compared with ordinal string equality, so case matters: "FW" is the
          /// body fat percentage while "fW" is the fat mass, and "Fr" and "FR" refer to different
          /// limbs.
          /// </summary>
          public const string MC580MAFieldDescriptorMeasurementStatus = "St";
          public const string MC580MAFieldDescriptorDate = "Da";
          public const string MC580MAFieldDescriptorTime = "Ti";
          public const string MC580MAFieldDescriptorBodyType = "Bt";
          public const string MC580MAFieldDescriptorGender = "GE";
          public const string MC580MAFieldDescriptorAge = "AG";
          public const string MC580MAFieldDescriptorHeight = "Hm";
          public const string MC580MAFieldDescriptorWeight = "Wk";
          public const string MC580MAFieldDescriptorBodyFatPercentage = "FW";
          public const string MC580MAFieldDescriptorFatMass = "fW";
          public const string MC580MAFieldDescriptorFatFreeMass = "MW";

          public const string MC580MAFieldDescriptorMuscleMass = "mW";
          public const string MC580MAFieldDescriptorMuscleScore = "sW";
          public const string MC580MAFieldDescriptorBoneMass = "bW";

          public const string MC580MAFieldDescriptorTotalBodyWater = "wW";
          public const string MC580MAFieldDescriptorTotalBodyWaterPercentage = "ww";
          public const string MC580MAFieldDescriptorIntracellularWater = "wI";
          public const string MC580MAFieldDescriptorExtracellularWater = "wO";
          public const string MC580MAFieldDescriptorExtracellularWaterPercentage = "wo";
          public const string MC580MAFieldDescriptorBodyMassIndex = "MI";
          public const string MC580MAFieldDescriptorStandardBodyWeight = "Sw";
          public const string MC580MAFieldDescriptorDegreeOfObesity = "OV";
          public const string MC580MAFieldDescriptorStandardFat = "Sf";
          public const string MC580MAFieldDescriptorStandardMuscleMass = "SM";
          public const string MC580MAFieldDescriptorVisceralFatRating = "IF";
          public const string MC580MAFieldDescriptorLegMuscleScore = "LP";
          public const string MC580MAFieldDescriptorBasalMetabolicRatekCal = "rB";
          public const string MC580MAFieldDescriptorBasalMetabolicRatekJ = "rb";
          public const string MC580MAFieldDescriptorrBasalMetabolicRateScore = "rJ";
          public const string MC580MAFieldDescriptorMetabolicAge = "rA";
          public const string MC580MAFieldDescriptorMuscleMassBalanceArm = "BA";
          public const string MC580MAFieldDescriptorMuscleMassBalanceLeg = "BF";
          public const string MC580MAFieldDescriptorTargetBodyFat = "gF";
          public const string MC580MAFieldDescriptorPredictedWeight = "gW";
          public const string MC580MAFieldDescriptorPredictedFatMass = "gf";
          public const string MC580MAFieldDescriptorFatToLooseOrGain = "gt";
          public const string MC580MAFieldDescriptorRightLegFatPercent = "FR";
          public const string MC580MAFieldDescriptorRightLegFatMass = "fR";
          public const string MC580MAFieldDescriptorRightLegFatFreeMass = "MR";
          public const string MC580MAFieldDescriptorRightLegMuscleMass = "mR";
          public const string MC580MAFieldDescriptorRightLegFatPercentScore = "SR";
          public const string MC580MAFieldDescriptorRightLegMuscleMassScore = "sR";
          public const string MC580MAFieldDescriptorLeftLegFatPercent = "FL";
          public const string MC580MAFieldDescriptorLeftLegFatMass = "fL";
          public const string MC580MAFieldDescriptorLeftLegFatFreeMass = "ML";
          public const string MC580MAFieldDescriptorLeftLegMuscleMass = "mL";
          public const string MC580MAFieldDescriptorLeftLegFatPercentScore = "SL";
          public const string MC580MAFieldDescriptorLeftLegMuscleMassScore = "sL";
          public const string MC580MAFieldDescriptorRightArmFatPercent = "Fr";
          public const string MC580MAFieldDescriptorRightArmFatMass = "fr";
          public const string MC580MAFieldDescriptorRightArmFatFreeMass = "Mr";
          public const string MC580MAFieldDescriptorRightArmMuscleMass = "mr";
          public const string MC580MAFieldDescriptorRightArmFatPercentScore = "Sr";
          public const string MC580MAFieldDescriptorRightArmMuscleMassScore = "sr";
          public const string MC580MAFieldDescriptorLeftArmFatPercent = "Fl";
          public const string MC580MAFieldDescriptorLeftArmFatMass = "fl";
          public const string MC580MAFieldDescriptorLeftArmFatFreeMass = "Ml";
          public const string MC580MAFieldDescriptorLeftArmMuscleMass = "ml";
          public const string MC580MAFieldDescriptorLeftArmFatPercentScore = "Sl";
          public const string MC580MAFieldDescriptorLeftArmMuscleMassScore = "sl";
          public const string MC580MAFieldDescriptorTrunkFatPercent = "FT";
          public const string MC580MAFieldDescriptorTrunkFatMass = "fT";
          public const string MC580MAFieldDescriptorTrunkFatFreeMass = "MT";
          public const string MC580MAFieldDescriptorTrunkMuscleMass = "mT";
          public const string MC580MAFieldDescriptorTrunkFatPercentScore = "ST";
          public const string MC580MAFieldDescriptorTrunkMuscleMassScore = "sT";
          public const string MC580MAFieldDescriptor_LL_LA_R1kHz = "aH";
          public const string MC580MAFieldDescriptor_LL_LA_X1kHz = "cH";
          public const string MC580MAFieldDescriptor_LL_LA_R5kHz = "GH";
          public const string MC580MAFieldDescriptor_LL_LA_X5kHz = "HH";
          public const string MC580MAFieldDescriptor_LL_LA_R50kHz = "RH";
          public const string MC580MAFieldDescriptor_LL_LA_X50kHz = "XH";
          public const string MC580MAFieldDescriptor_LL_LA_R250kHz = "JH";
          public const string MC580MAFieldDescriptor_LL_LA_X250kHz = "KH";
          public const string MC580MAFieldDescriptor_LL_LA_R500kHz = "LH";
          public const string MC580MAFieldDescriptor_LL_LA_X500kHz = "QH";
          public const string MC580MAFieldDescriptor_LL_LA_R1000kHz = "iH";
          public const string MC580MAFieldDescriptor_LL_LA_X1000kHz = "jH";
          public const string MC580MAFieldDescriptor_RightLeg_R1kHz = "aR";
          public const string MC580MAFieldDescriptor_RightLeg_X1kHz = "cR";
          public const string MC580MAFieldDescriptor_RightLeg_R5kHz = "GR";
          public const string MC580MAFieldDescriptor_RightLeg_X5kHz = "HR";
          public const string MC580MAFieldDescriptor_RightLeg_R50kHz = "RR";
          public const string MC580MAFieldDescriptor_RightLeg_X50kHz = "XR";
          public const string MC580MAFieldDescriptor_RightLeg_R250kHz = "JR";
          public const string MC580MAFieldDescriptor_RightLeg_X250kHz = "KR";
          public const string MC580MAFieldDescriptor_RightLeg_R500kHz = "LR";
          public const string MC580MAFieldDescriptor_RightLeg_X500kHz = "QR";
          public const string MC580MAFieldDescriptor_RightLeg_R1000kHz = "iR";
          public const string MC580MAFieldDescriptor_RightLeg_X1000kHz = "jR";
          public const string MC580MAFieldDescriptor_LeftLeg_R1kHz = "aL";
          public const string MC580MAFieldDescriptor_LeftLeg_X1kHz = "cL";
          public const string MC580MAFieldDescriptor_LeftLeg_R5kHz = "GL";
          public const string MC580MAFieldDescriptor_LeftLeg_X5kHz = "HL";
          public const string MC580MAFieldDescriptor_LeftLeg_R50kHz = "RL";
          public const string MC580MAFieldDescriptor_LeftLeg_X50kHz = "XL";
          public const string MC580MAFieldDescriptor_LeftLeg_R250kHz = "JL";
          public const string MC580MAFieldDescriptor_LeftLeg_X250kHz = "KL";
          public const string MC580MAFieldDescriptor_LeftLeg_R500kHz = "LL";
          public const string MC580MAFieldDescriptor_LeftLeg_X500kHz = "QL";
          public const string MC580MAFieldDescriptor_LeftLeg_R1000kHz = "iL";
          public const string MC580MAFieldDescriptor_LeftLeg_X1000kHz = "jL";
          public const string MC580MAFieldDescriptor_RightArm_R1kHz = "ar";
          public const string MC580MAFieldDescriptor_RightArm_X1kHz = "cr";
          public const string MC580MAFieldDescriptor_RightArm_R5kHz = "Gr";
          public const string MC580MAFieldDescriptor_RightArm_X5kHz = "Hr";
          public const string MC580MAFieldDescriptor_RightArm_R50kHz = "Rr";
          public const string MC580MAFieldDescriptor_RightArm_X50kHz = "Xr";
          public const string MC580MAFieldDescriptor_RightArm_R250kHz = "Jr";
          public const string MC580MAFieldDescriptor_RightArm_X250kHz = "Kr";
          public const string MC580MAFieldDescriptor_RightArm_R500kHz = "Lr";
          public const string MC580MAFieldDescriptor_RightArm_X500kHz = "Qr";
          public const string MC580MAFieldDescriptor_RightArm_R1000kHz = "ir";
          public const string MC580MAFieldDescriptor_RightArm_X1000kHz = "jr";
          public const string MC580MAFieldDescriptor_LeftArm_R1kHz = "al";
          public const string MC580MAFieldDescriptor_LeftArm_X1kHz = "cl";
          public const string MC580MAFieldDescriptor_LeftArm_R5kHz = "Gl";
          public const string MC580MAFieldDescriptor_LeftArm_X5kHz = "Hl";
          public const string MC580MAFieldDescriptor_LeftArm_R50kHz = "Rl";
          public const string MC580MAFieldDescriptor_LeftArm_X50kHz = "Xl";
          public const string MC580MAFieldDescriptor_LeftArm_R250kHz = "Jl";
          public const string MC580MAFieldDescriptor_LeftArm_X250kHz = "Kl";
          public const string MC580MAFieldDescriptor_LeftArm_R500kHz = "Ll";
          public const string MC580MAFieldDescriptor_LeftArm_X500kHz = "Ql";
          public const string MC580MAFieldDescriptor_LeftArm_R1000kHz = "il";
          public const string MC580MAFieldDescriptor_LeftArm_X1000kHz = "jl";
          public const string MC580MAFieldDescriptor_RL_LL_R1kHz = "aF";
          public const string MC580MAFieldDescriptor_RL_LL_X1kHz = "cF";
          public const string MC580MAFieldDescriptor_RL_LL_R5kHz = "GF";
          public const string MC580MAFieldDescriptor_RL_LL_X5kHz = "HF";
          public const string MC580MAFieldDescriptor_RL_LL_R50kHz = "RF";
          public const string MC580MAFieldDescriptor_RL_LL_X50kHz = "XF";
          public const string MC580MAFieldDescriptor_RL_LL_R250kHz = "JF";
          public const string MC580MAFieldDescriptor_RL_LL_X250kHz = "KF";
          public const string MC580MAFieldDescriptor_RL_LL_R500kHz = "LF";
          public const string MC580MAFieldDescriptor_RL_LL_X500kHz = "QF";
          public const string MC580MAFieldDescriptor_RL_LL_R1000kHz = "iF";
          public const string MC580MAFieldDescriptor_RL_LL_X1000kHz = "jF";
          public const string MC580MAFieldDescriptor_PhaseAngle_LL_LA_50kHz = "pH";
          public const string MC580MAFieldDescriptor_PhaseAngle_RightLeg_50kHz = "pR";
          public const string MC580MAFieldDescriptor_PhaseAngle_LeftLeg_50kHz = "pL";
          public const string MC580MAFieldDescriptor_PhaseAngle_RightArm_50kHz = "pr";
          public const string MC580MAFieldDescriptor_PhaseAngle_LeftArm_50kHz = "pl";
          public const string MC580MAFieldDescriptor_PhaseAngle_RL_LL_50kHz = "pF";
          public const string MC580MAFieldDescriptor_PhaseAngle_RL_RA_50kHz = "pM";
          public const string MC580MAFieldDescriptorCheckSum = "CS";

            /// <summary>
            /// Descriptors and values alternate in this array exactly as split. No entry is
            /// trimmed, so spaces and quote characters stay part of the entry.
            /// </summary>
            string[] Entries;
            public MC580MADataLine(string line)
            {
                // For example, "Wk,72.4,FW,18.2" gives four entries, where the value of "Wk" is at
                // index 1.
                Entries = line.Split(',');
            }

            /// <summary>
            /// Returns the entry after the first entry equal to the descriptor. If the descriptor
            /// is the last entry, the scan goes on, and with no later match it returns an empty
            /// string. A value whose text equals a descriptor would also count as a match.
            /// </summary>
            private string GetEntryByDescriptor(string fieldDescriptor)
            {
                for(int i = 0; i < Entries.Length; i++)
                {
                    if(Entries[i] == fieldDescriptor && Entries.Length > i+1)
                    {
                        return Entries[i+1];
                    }
                }

                return string.Empty;
            }
            /// <summary>
            /// Returns -1 when the field is missing or is not an integer. For example, "72.4" fails
            /// int.TryParse and gives -1.
            /// </summary>
            private int GetIntEntryByDescriptor(string fieldDescriptor)
            {
              int res;
              if(int.TryParse(GetEntryByDescriptor(fieldDescriptor), out res))
              {
                return res;
              }

              return -1;
            }
            /// <summary>
            /// NumberStyles.Float accepts a sign, a decimal point and an exponent but no thousands
            /// separator. The culture is created again on every call. Returns -1.0 when the field
            /// is missing or unparsable, so -1 doubles as "not measured".
            /// </summary>
            private double GetDoubleEntryByDescriptor(string fieldDescriptor)
            {
                double res;
                var numberFormat = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;
                if(double.TryParse(GetEntryByDescriptor(fieldDescriptor), NumberStyles.Float, numberFormat, out res))
                {
                    return res;
                }

                return -1.0;
            }

            /// <summary>
            /// Builds the result field by field from the descriptor lookups. The error and status
            /// flags are cleared, because a line that reaches this point is a measurement record.
            /// </summary>
            public BodyfatResult ToBodyfatResult()
            {
                var result = new BodyfatResult();

                result.Age = GetIntEntryByDescriptor(MC580MAFieldDescriptorAge);
                result.BMI = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorBodyMassIndex);
                result.Weight = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorWeight);
                result.BoneMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorBoneMass);
                result.MuscleMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorMuscleMass);
                result.ProteineMass = result.MuscleMass - result.BodyWaterMass;
                result.TrunkFatMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorTrunkFatMass);
                result.TrunkFatFreeMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorTrunkFatFreeMass);
                result.TrunkFatPercentage = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorTrunkFatPercent);
                result.TrunkMuscleMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorTrunkMuscleMass);
                
                result.BodyFatPercentage = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorBodyFatPercentage);
                // Derived from weight and percentage rather than read from the fat mass field. For
                // example, a weight of 80.0 and a percentage of 25.0 give 20.0.
                result.BodyFatAbsolute = result.Weight * (result.BodyFatPercentage / 100.0);

                // Only the percentage is reset here; BodyFatAbsolute keeps its computed value. For
                // example, a missing weight (-1.0) with 20.0 percent gives an absolute value of
                // -0.2, so the percentage becomes -1.
                if (result.BodyFatPercentage < 0.0 || result.BodyFatAbsolute < 0.0)
                  result.BodyFatPercentage = (-1);

                result.BodyWaterMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorTotalBodyWater);
                result.ContainsStatusMessage = false;
                result.DateOfMeasurement = GetMeasurementDate();
                result.ErrorOccured = false;
                result.ErrorString = string.Empty;
                result.Gender = GetGender();
                // Uses the derived fat mass. In the example of 80.0 and 20.0 this is 60.0, and the
                // fat-free mass field "MW" is not read.
                result.LeanBodyMass = result.Weight - result.BodyFatAbsolute;

                result.LeftArmFatPercentage = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftArmFatPercent);
                result.LeftArmMuscleMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftArmMuscleMass);
                result.LeftArmFatAbsolute = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftArmFatMass);
                result.LeftArmLeanMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftArmFatFreeMass);

                result.RightArmFatPercentage = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightArmFatPercent);
                result.RightArmMuscleMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightArmMuscleMass);
                result.RightArmFatAbsolute = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightArmFatMass);
                result.RightArmLeanMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightArmFatFreeMass);

                result.LeftLegFatPercentage = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftLegFatPercent);
                result.LeftLegMuscleMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftLegMuscleMass);
                result.LeftLegFatAbsolute = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftLegFatMass);
                result.LeftLegLeanMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorLeftLegFatFreeMass);

                result.RightLegFatPercentage = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightLegFatPercent);
                result.RightLegMuscleMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightLegMuscleMass);
                result.RightLegFatAbsolute = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightLegFatMass);
                result.RightLegLeanMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorRightLegFatFreeMass);

                result.LevelVisceralFat = GetIntEntryByDescriptor(MC580MAFieldDescriptorVisceralFatRating);
                // Height is parsed as a double and truncated, so "175.5" becomes 175 and a missing
                // field gives -1.
                result.SizeInCm = (int)GetDoubleEntryByDescriptor(MC580MAFieldDescriptorHeight);
                // The integer is cast without checking, so a missing field becomes the enum value
                // -1.
                result.TanitaBodyType = (TanitaBodytype)GetIntEntryByDescriptor(MC580MAFieldDescriptorBodyType);
                result.MetabolicAge = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorMetabolicAge);

                // Not read from the line; both are set to the -1 sentinel.
                result.BasalMetabolicRateKCal = -1;
                result.DailyCaloryIntakekCal = -1;

                result.IntracellularWaterMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorIntracellularWater);
                result.ExtracellularWaterMass = GetDoubleEntryByDescriptor(MC580MAFieldDescriptorExtracellularWater);
                result.MetabolicAge = GetDoubleEntryByDescriptor ( MC580MAFieldDescriptorMetabolicAge ); 

                result.PhaseAngle50kHz_LL_LA = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_LL_LA_50kHz);
                result.PhaseAngle50kHz_LeftArm = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_LeftArm_50kHz);
                result.PhaseAngle50kHz_LeftLeg = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_LeftLeg_50kHz);
                result.PhaseAngle50kHz_RightArm = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_RightArm_50kHz);
                result.PhaseAngle50kHz_RightLeg = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_RightLeg_50kHz);
                result.PhaseAngle50kHz_RL_LL = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_RL_LL_50kHz);
                result.PhaseAngle50kHz_RL_RA = GetDoubleEntryByDescriptor(MC580MAFieldDescriptor_PhaseAngle_RL_RA_50kHz);

                return result;
            }

            /// <summary>
            /// A missing or non-integer gender field falls back to Male. Any other integer is cast
            /// to the enum without a range check.
            /// </summary>
            private TanitaController.TanitaGender GetGender()
            {
                int value = GetIntEntryByDescriptor(MC580MAFieldDescriptorGender);

                if(value == -1)
                {
                    return TanitaController.TanitaGender.Male;
                }

                return (TanitaController.TanitaGender)value;
            }

            /// <summary>
            /// The date must match "dd/MM/yyyy" exactly once quotes are removed. The time is parsed
            /// more leniently with the same culture. Without a valid time only the date is kept,
            /// and without a valid date the current local time is returned.
            /// </summary>
            private DateTime GetMeasurementDate()
            {
                DateTime date;
                var dateTimeFormat = CultureInfo.CreateSpecificCulture("en-en").DateTimeFormat;
                if (DateTime.TryParseExact(AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(GetEntryByDescriptor(MC580MAFieldDescriptorDate))), "dd/MM/yyyy", dateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out date))
                {
                    DateTime time;
                    if (DateTime.TryParse(AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(GetEntryByDescriptor(MC580MAFieldDescriptorTime))), dateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out time))
                    {
                        // Unlike ParseSaveDateTime, this path keeps the seconds of the parsed
                        // time.
                        return new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
                    }

                    return date.Date;
                }

                return DateTime.Now;
            }

            /// <summary>
            /// Removes every double-quote character, wherever it occurs in the string.
            /// </summary>
            private static string AnnihilateDisturbingQuotes(string value)
            {
                return value.Replace("\"", "");
            }

            private enum CaloryUnit { KJ = 2, KCal = 3 }

            private enum LengthUnit { Cm = 1 }

            private enum WeightUnit { Kg = 1 }
        }
        #endregion

        /// <summary>
        /// Fixes the decimal separator to a point for outgoing values, whatever the machine culture
        /// is. For example, 175 is sent as "175.0" and not "175,0".
        /// </summary>
        private readonly CultureInfo protocolNumberFormat = new CultureInfo("en-us");
        /// <summary>
        /// Defaults to 9600 baud, 8 data bits, no parity, one stop bit, ASCII and CR LF line ends,
        /// with an empty port name. Configure replaces the whole object.
        /// </summary>
        private ComParameters _comParameters = new ComParameters("", Handshake.None, 9600, 8, Parity.None, Encoding.ASCII, StopBits.One, "\r\n");
        /// <summary>
        /// Null until the first InitPort, and kept for the life of this object after that.
        /// </summary>
        private TanitaSerialCommunication _communications;
        /// <summary>
        /// Set only once a measurement has started; ProcessResult receives it with each reply.
        /// </summary>
        private bool _lastMeasurementWeightOnly;


        /// <summary>
        /// Produces the XML for the default serial settings with the given port name, in the form
        /// Configure reads back through FromXml.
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

        public event ReceivedTanitaResultEventHandler ReceiveTanitaResult;
        public event EventHandler ConnectionLostEvent;

        /// <summary>
        /// Also carries control flow: the public StartMeasurement compares it with the exact text
        /// set by the private overload.
        /// </summary>
        public string InterfaceStatus { get; private set; }
        public TanitaController.ProtocolType Protocol { get { return TanitaController.ProtocolType.TanitaMC580; } }

        /// <summary>
        /// False before InitPort has created the connection object, and false while the port is not
        /// open.
        /// </summary>
        public bool CheckConnectionStatus()
        {
            return _communications != null && _communications.CheckPortStatus;
        }

        /// <summary>
        /// Creates the connection object only on the first call and reuses it afterwards. It opens
        /// the port with the current settings and turns off the communication object's automatic
        /// stop. Returns whether the port is open afterwards.
        /// </summary>
        public bool InitPort()
        {
            if (_communications == null)
            {
                _communications = new TanitaSerialCommunication();
            }

            // Overrides any handshake value loaded by Configure, so the port always opens without
            // a handshake.
            _comParameters.Handshake = Handshake.None;

            // The handler is removed before it is attached, so calling InitPort twice still
            // handles each reply once.
            _communications.OpenSerialPort(_comParameters);
            _communications.Autostop = false;
            _communications.ReceivedResultEvent -= OnReceivedResultEvent;
            _communications.ReceivedResultEvent += OnReceivedResultEvent;
            return _communications.CheckPortStatus;
        }

        /// <summary>
        /// Shows the broken-interface image when there is no connection object, when the port is
        /// closed or when the last communication status is "Timeout".
        /// </summary>
        public Image Logo()
        {
            if(_communications != null && _communications.CheckPortStatus && _communications.CommStatus != "Timeout")
            {
                return Properties.Resources.TanitaInterfaceLogo;
            }
            return Properties.Resources.TanitaInterfaceBroken;

        }

        /// <summary>
        /// Baud rate, data bits, parity and stop bits are joined without separators. For example,
        /// port "COM3" gives "COM3 96008NoneOne None Encoding: " followed by the encoding's
        /// ToString.
        /// </summary>
        public string ConnectionInfo()
        {
            return _comParameters.PortName + " " + _comParameters.BaudRate.ToString() +
                                            _comParameters.DataBits.ToString() + _comParameters.Parity.ToString() + _comParameters.StopBits.ToString() +
                                                " " + _comParameters.Handshake.ToString() + " Encoding: " + _comParameters.Encoding;
        }

        #region commands

        /// <summary>
        /// Success means the reply "@". Callers here discard the return value.
        /// </summary>
        private bool Reset()
        {
            return _communications.SendAndReceive(CMD_RESET, false, 100) == RCV_OK;
        }

        /// <summary>
        /// Formatted with at least two integer digits and one decimal. For example, 1.5 is sent as
        /// "D001.5" and 12.34 as "D012.3".
        /// </summary>
        private bool SendClothingWeight(double clothingWeight)
        {
            return _communications.SendAndReceive(CMD_TARAWEIGHT + clothingWeight.ToString("00.0", protocolNumberFormat), false, 100) == CMD_TARAWEIGHT;
        }

        /// <summary>
        /// Sends the enum's integer value; for example, 2 is sent as "D12". ParameterSetFactory
        /// produces only 1 or 2.
        /// </summary>
        private bool SendGender(TanitaController.TanitaGender gender)
        {
            return _communications.SendAndReceive(CMD_GENDER + ((int)gender).ToString("0"), false, 100) == CMD_GENDER;
        }

        /// <summary>
        /// ParameterSetFactory produces only 0 or 2, and these are written as "D20" or "D22".
        /// </summary>
        private bool SendBodyType(TanitaBodytype bodyType)
        {
            return _communications.SendAndReceive(CMD_BODYTYPE + ((int)bodyType).ToString("0"), false, 100) == CMD_BODYTYPE;
        }

        /// <summary>
        /// Heights below 90 are raised to 90, and the clamped value is written back through ref.
        /// For example, 175 is sent as "D3175.0" and 80 as "D3090.0". No upper limit is applied.
        /// </summary>
        private bool SendSize(ref double sizeInCm)
        {
            if (sizeInCm < 90)
            {
                sizeInCm = 90;
            }

            return _communications.SendAndReceive(CMD_SIZEINCM + sizeInCm.ToString("000.0", protocolNumberFormat), false, 100) == CMD_SIZEINCM;
        }

        /// <summary>
        /// Clamps the age to the range 5 to 99 and writes the result back through ref. For example,
        /// 3 is sent as "D405", 42 as "D442" and 120 as "D499".
        /// </summary>
        private bool SendAge(ref int age)
        {
            if (age > 99)
            {
                age = 99;
            }

            if (age < 5)
            {
                age = 5;
            }

            return _communications.SendAndReceive(CMD_AGE + age.ToString("00"), false, 100) == CMD_AGE;
        }

        /// <summary>
        /// Zero is kept and sent as "D600". Any other value below 5, negatives included, becomes 5,
        /// and values above 99 become 99. For example, 3 is sent as "D605".
        /// </summary>
        private bool SendTargetBodyFat(int targetBodyFatPercentage)
        {
            if (targetBodyFatPercentage != 0 && targetBodyFatPercentage < 5)
            {
                targetBodyFatPercentage = 5;
            }
            if (targetBodyFatPercentage > 99)
            {
                targetBodyFatPercentage = 99;
            }

            return _communications.SendAndReceive(CMD_TARGETBODYFAT + targetBodyFatPercentage.ToString("00"), false, 100) == CMD_TARGETBODYFAT;
        }

        /// <summary>
        /// Sends M0 and then M1, and only the reply to M1 decides the result. The thread sleeps for
        /// 2.2 seconds in total, besides the time for both exchanges.
        /// </summary>
        private bool SetPCMode()
        {
            _communications.SendAndReceive("M0", false, 100);
            System.Threading.Thread.Sleep(200);
            string retrn = _communications.SendAndReceive("M1", false, 100);
            System.Threading.Thread.Sleep(2000);
            return retrn == RCV_OK;
        }

        /// <summary>
        /// Mirrors SetPCMode in the opposite order, and only the reply to the final M0 counts.
        /// </summary>
        private bool SetManualMode()
        {
            _communications.SendAndReceive("M1", false, 100);
            System.Threading.Thread.Sleep(200);
            return _communications.SendAndReceive("M0", false, 100) == RCV_OK;
        }

        #endregion

        /// <summary>
        /// Success depends only on CheckParameters; the individual setter replies are discarded.
        /// Including the mode switch, the sleeps add up to at least 3.9 seconds: 2200 ms in
        /// SetPCMode, six pauses of 200 ms, and 500 ms at the end.
        /// </summary>
        private bool SendParameters(double taraWeight, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double sizeInCm, int age, int bodyFatTargePercentage)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                // The scale is reset before switching modes, so any earlier mode or measurement is
                // abandoned first.
                Reset();
                SetPCMode();
                System.Threading.Thread.Sleep(200);
                SendClothingWeight(taraWeight).ToString();
                System.Threading.Thread.Sleep(200);
                SendGender(gender).ToString();
                System.Threading.Thread.Sleep(200);
                SendBodyType(bodytype).ToString();
                System.Threading.Thread.Sleep(200);
                // Size and age go by ref, so CheckParameters below receives the clamped values
                // that were actually sent.
                SendSize(ref sizeInCm).ToString();
                System.Threading.Thread.Sleep(200);
                SendAge(ref age).ToString();
                System.Threading.Thread.Sleep(200);
                if (CheckParameters(taraWeight, gender, bodytype, sizeInCm, age) == TanitaController.TanitaResult.OK)
                {
                    InterfaceStatus = "MC580MA: Parameters set and checked.";
                    System.Threading.Thread.Sleep(500);
                    return true;
                }
                InterfaceStatus = "MC580MA communication error.";
                System.Threading.Thread.Sleep(500);
                return false;
            }
            InterfaceStatus = "Failed to send parameters. No communication port!";
            return false;
        }

        /// <summary>
        /// The scale is expected to give no reply to the execute command. Any non-empty reply
        /// counts as a refusal and is logged with the reply text. The status text set here is what
        /// the public overload tests.
        /// </summary>
        private void StartMeasurement(bool weightOnly)
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                var response = _communications.SendAndReceive(weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT, false, 100);
                if (response == "")
                {
                    // StartTanitaListener is called on the class, while OnReceivedResultEvent
                    // stops the listener through the instance.
                    TanitaSerialCommunication.StartTanitaListener();
                    InterfaceStatus = "Port listener activated.";
                }
                else
                {
                    InterfaceStatus = "Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT);
                    Logger.Error("MC580MA Scale denied execution of " + (weightOnly ? CMD_EXECUTEWEIGHTONLY : CMD_EXECUTEWITHBODYFAT) + " " + response);
                }

            }
            else
            {
                InterfaceStatus = "No communication port!";
            }
        }

        /// <summary>
        /// Asks the scale to list its registered parameters and requires all five values in turn.
        /// The chain returns Error at the first value that is not found, and also when there is no
        /// connection object.
        /// </summary>
        private TanitaController.TanitaResult CheckParameters(double taraWeight, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double sizeInCm, int age)
        {
            if (_communications != null)
            {
                var list = _communications.CheckParameters(CMD_PROCESSPARAMETERS);

                // Each value is formatted exactly as it was sent, with the height and age as
                // SendSize and SendAge clamped them.
                if (CheckSingleParameter(ref list, CMD_TARAWEIGHT, taraWeight.ToString("00.0", protocolNumberFormat)))
                {
                    if (CheckSingleParameter(ref list, CMD_GENDER, ((int)gender).ToString("0")))
                    {
                        if (CheckSingleParameter(ref list, CMD_BODYTYPE, ((int)bodytype).ToString("0")))
                        {
                            if (CheckSingleParameter(ref list, CMD_SIZEINCM, sizeInCm.ToString("000.0", protocolNumberFormat)))
                            {
                                if (CheckSingleParameter(ref list, CMD_AGE, age.ToString("00")))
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
        /// Matches an entry that contains the prefix and value anywhere in its text. For example,
        /// "D442" is found in any entry that includes it. An empty list gives false.
        /// </summary>
        private static bool CheckSingleParameter(ref List<string> listOfRegisteredParameters, string identifyer, string valueString)
        {
            string searchString = identifyer + valueString;
            return listOfRegisteredParameters.Any(entry => entry.Contains(searchString));
        }


#region ResultReceivementHandling
        /// <summary>
        /// Lets a caller feed a result string to OnReceivedResultEvent in place of the one read
        /// from the port.
        /// </summary>
        public class DebugEventArgs : EventArgs
        {
            public string ResultString;
            public DebugEventArgs(string resultString)
            {
                ResultString = resultString;
            }

        }
        /// <summary>
        /// Handles each line the connection reports, taking the injected string from DebugEventArgs
        /// when one is given. A step-off stops the listener, and no event is raised for it. Any
        /// result that is not a status message stops the listener before being raised. The other
        /// status codes are raised while the listener keeps running.
        /// </summary>
        private void OnReceivedResultEvent(object sender, EventArgs e)
        {
            string s = _communications.ResultString;

            if (e is DebugEventArgs)
            {
                s = ((DebugEventArgs)e).ResultString;
            }

            var result = ProcessResult(s, _lastMeasurementWeightOnly);

            if (result != null && result.ResultString == MC580MAMessageResultStepOff)
            {
                //Nothing to Do
                _communications.StopTanitaListener();
                return;
            }

            if (result != null && !result.ContainsStatusMessage)
                _communications.StopTanitaListener();

            if (ReceiveTanitaResult != null)
                ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(result));
         }
#endregion
#region ResultParsing
        /// <summary>
        /// The order of the checks matters. The four status codes return with ContainsStatusMessage
        /// true and ErrorOccured false. E0 to E9 and "!" return with ErrorOccured true and the raw
        /// text as ErrorString. Other text is then checked against the two record layouts. The
        /// weightonly argument does not affect parsing.
        /// </summary>
        private static BodyfatResult ProcessResult(string resultString, bool weightonly)
        {
            var result = new BodyfatResult(resultString) { ContainsStatusMessage = false, ErrorString = resultString, ErrorOccured = false };

            result.ContainsStatusMessage = true;

            if (resultString == MC580MAMessageResultStepOn)
            {
                return result;
            }

            if (resultString == MC580MAMessageResultStandbyForImpedance)
            {
                return result;
            }

            if (resultString == MC580MAMessageResultDevicePermitsMeasurement)
            {
                return result;
            }

            if (resultString == MC580MAMessageResultStepOff)
            {
                return result;
            }

            // From here on a reply counts as an error unless a record parser clears the flag. Only
            // ProcessMC580MAFormat clears it, so a line in the quoted layout leaves with
            // ErrorOccured still true.
            result.ContainsStatusMessage = false;
            result.ErrorOccured = true;

            if (resultString == "E9" || resultString == "E8" || resultString == "E7" || resultString == "E6" || resultString == "E5" ||
                resultString == "E4" || resultString == "E3" || resultString == "E2" || resultString == "E1" || resultString == "E0")
            {
                return result;
            }

            if (resultString == RCV_ERROR)
            {
                return result;
            }

            // A line starting with "{0", the descriptor that opens the descriptor-based layout,
            // goes to ProcessMC580MAFormat. A line starting with a quote goes to the positional
            // parser. Anything else is returned as an error carrying the raw text.
            if (resultString[0] == '{' && resultString[1] == '0')
            {
                ProcessMC580MAFormat(ref result, ref resultString);
            }
            else if (resultString[0] == '"')
            {
                Logger.Error("MC418 Format detected!");
                ProcessBC418Format(ref result, ref resultString);
            }
            return result;
        }

        /// <summary>
        /// Reads fields by position: date, time, mode, gender, height, weight, fat, lean mass,
        /// water, age, BMI and metabolic value, then impedances and segment values. When the field
        /// count is too small it flags an error, and it continues only if the raw line contains
        /// "MC-580".
        /// </summary>
        private static void ProcessBC418Format(ref BodyfatResult result, ref string resultString)
        {
            string[] parsedResult = resultString.Split(',');

            if (parsedResult.Length <= 13)//This is what the BC481MA returns as result
            {
                result.ErrorOccured = true;
                result.ErrorString = "Unexpected number of fields in result string.";
                Logger.Warn("Tanita MC 580 MA talking BC418:Unexpected number of fields in result string (BC481MA Format).\r\n" + resultString);
                if (result.ResultString.Contains("MC-580"))
                {
                    Logger.Warn("Tanita MC580 signature found, going on!");
                }
                else
                    return;
            }

            bool res;

            result.DateOfMeasurement = ParseSaveDateTime(parsedResult[0], parsedResult[1], out res);
            result.Mode = ParseSaveInt(parsedResult[2], out res);
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(parsedResult[3], out res);
            result.SizeInCm = ParseSaveInt(parsedResult[4], out res);
            result.Weight = ParseSaveDouble(parsedResult[5], out res);
            result.BodyFatPercentage = ParseSaveDouble(parsedResult[6], out res);
            result.BodyFatAbsolute = ParseSaveDouble(parsedResult[7], out res);
            result.LeanBodyMass = ParseSaveDouble(parsedResult[8], out res);
            result.BodyWaterMass = ParseSaveDouble(parsedResult[9], out res);
            result.Age = ParseSaveInt(parsedResult[10], out res);
            result.BMI = ParseSaveDouble(parsedResult[11], out res);
            // ParseSaveInt gives -1 only for an empty field; text that is not a number gives 0.
            result.BasalMetabolicRateKCal = ParseSaveInt(parsedResult[12], out res);
            if (result.BasalMetabolicRateKCal != -1)
            {
                // Divides by 4.1868, the number of kilojoules in one kilocalorie, and truncates
                // the result. For example, 7000 becomes 1671, since 7000 / 4.1868 is about 1671.9.
                result.BasalMetabolicRateKCal = (int)(result.BasalMetabolicRateKCal / 4.1868);
            }
            // The segment values need at least 38 fields. Shorter lines return here with only the
            // first block filled in, unless the raw line contains "MC-580".
            if (parsedResult.Length < 38)
            {
                result.ErrorOccured = true;
                result.ErrorString = "Unexpected number of fields in result string.";
                Logger.Warn("Tanita MC 580 MA:Unexpected number of fields in result string (BC481MA Format).\r\n" + resultString);
                if (result.ResultString.Contains("MC-580"))
                {
                    Logger.Warn("Tanita MC580 signature found, going on!");
                }
                else
                    return;
            }

            result.FullBodyImpedance = ParseSaveInt(parsedResult[13], out res);
            result.ImpedanceRightLeg = ParseSaveInt(parsedResult[14], out res);
            result.ImpedanceLeftLeg = ParseSaveInt(parsedResult[15], out res);
            result.ImpedanceRightArm = ParseSaveInt(parsedResult[16], out res);
            result.ImpedanceLeftArm = ParseSaveInt(parsedResult[17], out res);
            result.RightLegFatPercentage = ParseSaveDouble(parsedResult[18], out res);
            result.RightLegFatAbsolute = ParseSaveDouble(parsedResult[19], out res);
            result.RightLegLeanMass = ParseSaveDouble(parsedResult[20], out res);
            result.RightLegMuscleMass = ParseSaveDouble(parsedResult[21], out res);
            result.LeftLegFatPercentage = ParseSaveDouble(parsedResult[22], out res);
            result.LeftLegFatAbsolute = ParseSaveDouble(parsedResult[23], out res);
            result.LeftLegLeanMass = ParseSaveDouble(parsedResult[24], out res);
            result.LeftLegMuscleMass = ParseSaveDouble(parsedResult[25], out res);
            result.RightArmFatPercentage = ParseSaveDouble(parsedResult[26], out res);
            result.RightArmFatAbsolute = ParseSaveDouble(parsedResult[27], out res);
            result.RightArmLeanMass = ParseSaveDouble(parsedResult[28], out res);
            result.RightArmMuscleMass = ParseSaveDouble(parsedResult[29], out res);
            result.LeftArmFatPercentage = ParseSaveDouble(parsedResult[30], out res);
            result.LeftArmFatAbsolute = ParseSaveDouble(parsedResult[31], out res);
            result.LeftArmLeanMass = ParseSaveDouble(parsedResult[32], out res);
            result.LeftArmMuscleMass = ParseSaveDouble(parsedResult[33], out res);
            // In this layout the trunk percentage comes before the trunk fat mass: index 34 is the
            // percentage and index 35 is the mass.
            result.TrunkFatMass = ParseSaveDouble(parsedResult[35], out res);
            result.TrunkFatPercentage = ParseSaveDouble(parsedResult[34], out res);
            result.TrunkFatFreeMass = ParseSaveDouble(parsedResult[36], out res);
            result.TrunkMuscleMass = ParseSaveDouble(parsedResult[37], out res);
            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;

            // Visceral fat is read only when a 39th field exists; otherwise the value stays as the
            // result was created.
            if (parsedResult.Length >= 39)
            {
                result.LevelVisceralFat = ParseSaveInt(parsedResult[38], out res);
            }
        }

        /// <summary>
        /// Looks values up by descriptor, so field order does not matter, and a field count other
        /// than NummberOfResultComponents is only logged. The error flags that ProcessResult set
        /// are cleared first. Each literal descriptor here equals the matching constant in
        /// MC580MADataLine.
        /// </summary>
        private static void ProcessMC580MAFormat(ref BodyfatResult result, ref string resultString)
        {
            string[] parsedResult = resultString.Split(',');

            result.ContainsStatusMessage = false;
            result.ErrorOccured = false;
            result.ErrorString = string.Empty;

            if (parsedResult.Length != NummberOfResultComponents)
            {
                Logger.Warn("Tanita MC 580 MA:Unexpected number of fields in result string (Default Format).\r\n" + resultString);

                if (result.ResultString.Contains("MC-580"))
                {
                    Logger.Warn ( "Tanita MC580 signature found." ); 
                  
                }
            }

            bool parseSuccessful;
            // The date and time are split by fixed character positions and seconds are dropped.
            // parseSuccessful is overwritten by every later call, so no caller reads it.
            result.DateOfMeasurement = ParseSaveDateTime(FindValueByIdentifyer("Da", parsedResult), FindValueByIdentifyer("Ti", parsedResult), out parseSuccessful);
            result.Mode = -1;
            result.Gender = (TanitaController.TanitaGender)ParseSaveInt(FindValueByIdentifyer("GE", parsedResult), out parseSuccessful);
            // Height goes through ParseSaveInt, so a value with decimals such as "175.0" fails
            // int.TryParse and becomes 0.
            result.SizeInCm = ParseSaveInt(FindValueByIdentifyer("Hm", parsedResult), out parseSuccessful);
            result.Weight = ParseSaveDouble(FindValueByIdentifyer("Wk", parsedResult), out parseSuccessful);
            result.BodyFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FW", parsedResult), out parseSuccessful);
            result.BodyFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fW", parsedResult), out parseSuccessful);
            result.LeanBodyMass = ParseSaveDouble(FindValueByIdentifyer("MW", parsedResult), out parseSuccessful);
            result.BodyWaterMass = ParseSaveDouble(FindValueByIdentifyer("wW", parsedResult), out parseSuccessful);
            result.Age = ParseSaveInt(FindValueByIdentifyer("AG", parsedResult), out parseSuccessful);
            result.BMI = ParseSaveDouble(FindValueByIdentifyer("MI", parsedResult), out parseSuccessful);
            result.BasalMetabolicRateKCal = ParseSaveInt(FindValueByIdentifyer("rB", parsedResult), out parseSuccessful);
            result.LevelVisceralFat = ParseSaveInt(FindValueByIdentifyer("IF", parsedResult), out parseSuccessful);
            // This layout is read without segment impedances, so all five are set to the -1
            // sentinel.
            result.FullBodyImpedance = -1;
            result.ImpedanceRightLeg = -1;
            result.ImpedanceLeftLeg = -1;
            result.ImpedanceRightArm = -1;
            result.ImpedanceLeftArm = -1;
            result.RightLegFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FR", parsedResult), out parseSuccessful);
            result.RightLegFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fR", parsedResult), out parseSuccessful);
            result.RightLegLeanMass = ParseSaveDouble(FindValueByIdentifyer("MR", parsedResult), out parseSuccessful);
            result.RightLegMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mR", parsedResult), out parseSuccessful);
            result.LeftLegFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FL", parsedResult), out parseSuccessful);
            result.LeftLegFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fL", parsedResult), out parseSuccessful);
            result.LeftLegLeanMass = ParseSaveDouble(FindValueByIdentifyer("ML", parsedResult), out parseSuccessful);
            result.LeftLegMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mL", parsedResult), out parseSuccessful);
            result.RightArmFatPercentage = ParseSaveDouble(FindValueByIdentifyer("Fr", parsedResult), out parseSuccessful);
            result.RightArmFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fr", parsedResult), out parseSuccessful);
            result.RightArmLeanMass = ParseSaveDouble(FindValueByIdentifyer("Mr", parsedResult), out parseSuccessful);
            result.RightArmMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mr", parsedResult), out parseSuccessful);
            result.LeftArmFatPercentage = ParseSaveDouble(FindValueByIdentifyer("Fl", parsedResult), out parseSuccessful);
            result.LeftArmFatAbsolute = ParseSaveDouble(FindValueByIdentifyer("fl", parsedResult), out parseSuccessful);
            result.LeftArmLeanMass = ParseSaveDouble(FindValueByIdentifyer("Ml", parsedResult), out parseSuccessful);
            result.LeftArmMuscleMass = ParseSaveDouble(FindValueByIdentifyer("ml", parsedResult), out parseSuccessful);
            result.IntracellularWaterMass = ParseSaveDouble(FindValueByIdentifyer("wI", parsedResult), out parseSuccessful);
            result.ExtracellularWaterMass = ParseSaveDouble(FindValueByIdentifyer("wO", parsedResult), out parseSuccessful);
            result.MetabolicAge = ParseSaveDouble(FindValueByIdentifyer("rA", parsedResult), out parseSuccessful);
            // Phase angles are stored as absolute values; for example, "-5.8" becomes 5.8. A
            // missing or unparsable field becomes -1.0.
            result.PhaseAngle50kHz_LL_LA = ParseSaveDoubleAbs(FindValueByIdentifyer("pH", parsedResult), out parseSuccessful);
            result.PhaseAngle50kHz_LeftArm = ParseSaveDoubleAbs(FindValueByIdentifyer("pl", parsedResult), out parseSuccessful);
            result.PhaseAngle50kHz_LeftLeg = ParseSaveDoubleAbs(FindValueByIdentifyer("pL", parsedResult), out parseSuccessful);
            result.PhaseAngle50kHz_RightArm = ParseSaveDoubleAbs(FindValueByIdentifyer("pr", parsedResult), out parseSuccessful);
            result.PhaseAngle50kHz_RightLeg = ParseSaveDoubleAbs(FindValueByIdentifyer("pR", parsedResult), out parseSuccessful);
            result.PhaseAngle50kHz_RL_LL = ParseSaveDoubleAbs(FindValueByIdentifyer("pF", parsedResult), out parseSuccessful);
            result.PhaseAngle50kHz_RL_RA = ParseSaveDoubleAbs(FindValueByIdentifyer("pM", parsedResult), out parseSuccessful);
            result.BoneMass = ParseSaveDouble(FindValueByIdentifyer("bW", parsedResult), out parseSuccessful);
            result.MuscleMass = ParseSaveDouble(FindValueByIdentifyer("mW", parsedResult), out parseSuccessful);
            result.ProteineMass = result.MuscleMass - result.BodyWaterMass;
            result.TrunkFatMass = ParseSaveDouble(FindValueByIdentifyer("fT", parsedResult), out parseSuccessful);
            result.TrunkFatFreeMass = ParseSaveDouble(FindValueByIdentifyer("MT", parsedResult), out parseSuccessful);
            result.TrunkFatPercentage = ParseSaveDouble(FindValueByIdentifyer("FT", parsedResult), out parseSuccessful);
            result.TrunkMuscleMass = ParseSaveDouble(FindValueByIdentifyer("mT", parsedResult), out parseSuccessful);


        }
#endregion
        /// <summary>
        /// Returns the entry after the first exact match. Unlike GetEntryByDescriptor, a descriptor
        /// found as the last entry returns "" at once, with no further scan.
        /// </summary>
        private static string FindValueByIdentifyer(string identifyer, string[] mc980MAResults)
        {
            for (int i = 0; i < mc980MAResults.Length; i++)
            {
                if (mc980MAResults[i] == identifyer)
                {
                    if (i + 1 >= mc980MAResults.Length) return "";
                    return mc980MAResults[i + 1];
                }
            }
            return "";
        }

        #region simple_parsing
        /// <summary>
        /// An empty or null string gives -1 with result false. Unparsable text gives 0, because
        /// TryParse sets its output to zero on failure. For example, "" gives -1, "abc" gives 0 and
        /// "12" gives 12.
        /// </summary>
        private static int ParseSaveInt(string s, out bool result)
        {
            if (string.IsNullOrEmpty(s))
            {
                result = false;
                return -1;
            }

            int res;
            result = int.TryParse(s, out res);
            return res;
        }

        /// <summary>
        /// NumberStyles.Any with US formatting accepts signs, a decimal point, thousands separators
        /// and currency symbols. As with ParseSaveInt, empty input gives -1.0 and unparsable text
        /// gives 0.0.
        /// </summary>
        private static double ParseSaveDouble(string s, out bool result)
        {
            if (string.IsNullOrEmpty(s))
            {
                result = false;
                return -1.0;
            }

            double res;
            result = double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out res);
            return res;
        }

        /// <summary>
        /// There is no empty-string shortcut, so empty and unparsable input both fail TryParse and
        /// give -1.0.
        /// </summary>
        private static double ParseSaveDoubleAbs(string s, out bool result)
        {
            double res;
            result = double.TryParse(s, NumberStyles.Any, new CultureInfo("en-us"), out res);
            if (!result)
            {
                res = -1.0;
            }
            else
            {
                res = Math.Abs(res);
            }
            return res;
        }

        private static DateTime ParseSaveDateTime(string dateString, string timeString, out bool result)
        {
            int d, m, y, h, mi;

            // Reads fixed character positions: day 0-1, month 3-4, the year from 6-9 and
            // hour/minute from 0-1 and 3-4. A string shorter than 10 characters (date) or 5 (time)
            // makes Substring throw, so callers must pass at least that many characters.
            if (int.TryParse(dateString.Substring(0, 2), out d) &&
                int.TryParse(dateString.Substring(3, 2), out m) &&
                int.TryParse(dateString.Substring(6, 4), out y) &&
                int.TryParse(timeString.Substring(0, 2), out h) &&
                int.TryParse(timeString.Substring(3, 2), out mi))
            {
                result = true;
                // Seconds are always 0. An out-of-range day or month makes the DateTime
                // constructor throw.
                return new DateTime(y, m, d, h, mi, 0);
            }

            // If any of the five parts is not numeric, a fixed fallback timestamp is returned with
            // result false.
            result = false;
            return new DateTime(2000, 1, 1, 0, 0, 0);
        }
#endregion

        public Image MeasurementButtonImage
        {
            get { return Properties.Resources.MC580; }
        }

        /// <summary>
        /// Each read builds a new configuration control with a freshly queried list of serial
        /// ports.
        /// </summary>
        public Control UserConfigurationControl
        {
            get
            {
                return new SerialPortConfigControl { ComPorts = TanitaSerialCommunication.GetAvailablePorts() };
            }
        }

        /// <summary>
        /// Replaces every port setting from the XML and puts back CR LF when no line ending is
        /// given. An open port keeps its old settings until InitPort opens it again.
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

        public TanitaController.ProtocolType ImplementedProtocol
        {
            get { return TanitaController.ProtocolType.TanitaMC580; }
        }

#region protocol
        /// <summary>
        /// Unload runs first, so the reset it sends still goes out over the open port before the
        /// port is closed.
        /// </summary>
        public void CloseConnection()
        {
            this.Unload();

            if (_communications != null)
            {
                _communications.CloseSerialPort();
            }
        }

        /// <summary>
        /// Releases nothing itself; the serial port is closed through CloseConnection.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Sets the status text and sends a reset through StopMeasurement. The listener is not
        /// stopped here.
        /// </summary>
        public void Unload()
        {
            this.InterfaceStatus = "Unloading";
            StopMeasurement();
        }

        /// <summary>
        /// Sends and verifies the parameters and then starts the measurement. It returns true only
        /// when the private StartMeasurement reports that the listener is active. The weight-only
        /// flag is stored only on success, for use when the replies are parsed.
        /// </summary>
        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            if (this.CheckConnectionStatus() && SendParameters(
                                                    parameters.TaraValue,
                                                    parameters.Gender,
                                                    parameters.Bodytype,
                                                    parameters.Size,
                                                    parameters.Age,
                                                    parameters.TargetPercentage))
            {
                this.InterfaceStatus = "Parameters sent and accepted.";
                StartMeasurement(parameters.WeightOnly);
                // Success is detected by comparing with the exact status text from the private
                // StartMeasurement, so the two strings must stay identical.
                if (InterfaceStatus != "Port listener activated.")
                {
                    return false;
                }
                _lastMeasurementWeightOnly = parameters.WeightOnly;
                this.InterfaceStatus = "Parameters sent and accepted. Measurement started.";
                return true;
            }
            this.InterfaceStatus = "Parameters not accepted. Measurement cancelled.";
            return false;
        }

        /// <summary>
        /// Cancels on the scale side by sending a reset, and only while the port is open. The reset
        /// reply is discarded.
        /// </summary>
        public void StopMeasurement()
        {
            if (_communications != null && _communications.CheckPortStatus)
            {
                Reset();
            }
        }

        /// <summary>
        /// Maps gender value 0 to 1 and any other value to 2. Maps body type 0 to 0 and any other
        /// value to 2, matching the values that SendBodyType writes after "D2". The mode, size,
        /// age, tare, target and weight-only values are passed through unchanged.
        /// </summary>
        public BodyFatParameterSet ParameterSetFactory(int mode, GenderType gender, 
                                                        TanitaController.TanitaBodyType bodytype, double size, 
                                                        int age, double taraValue, int targetPercentage, bool weightOnly, object[] additionalParameters)
        {
          return new Mc980MAParameterSet(mode, (TanitaController.TanitaGender)((int)gender == 0 ? 1 : 2), 
                                            (TanitaBodytype)((int)bodytype == 0 ? 0 : 2), size, 
                                                age, taraValue, targetPercentage, weightOnly);
        }

#endregion

        /// <summary>
        /// Classifies a single reply without parsing it. E0 to E9 give Error, S6 gives StepOn, and
        /// both S1 and S7 give StepOff. S8 gives StandbyForImpedance. Any other string, including a
        /// full result record, is logged and reported as Error. value is always set to an empty
        /// string.
        /// </summary>
        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            if (resultstring == "E0" ||
                      resultstring == "E1" ||
                          resultstring == "E2" ||
                            resultstring == "E3" ||
                              resultstring == "E4" ||
                                resultstring == "E5" ||
                                  resultstring == "E6" ||
                                    resultstring == "E7" ||
                                      resultstring == "E8" ||
                                        resultstring == "E9")
            {
                value = "";
                return StatusMessageType.Error;
            }

            if (resultstring == MC580MAMessageResultStepOn)
            {
                value = "";
                return StatusMessageType.StepOn;
            }

            if (resultstring == MC580MAMessageResultStepOff)
            {
                value = "";
                return StatusMessageType.StepOff;
            }

            if (resultstring == MC580MAMessageResultDevicePermitsMeasurement)
            {
                value = "";
                return StatusMessageType.StepOff;
            }

            if (resultstring == MC580MAMessageResultStandbyForImpedance)
            {
                value = "";
                return StatusMessageType.StandbyForImpedance;
            }

            Logger.Error("UNPARSED STATUS:" + resultstring);
            value = "";
            return StatusMessageType.Error;
        }
    }

}
