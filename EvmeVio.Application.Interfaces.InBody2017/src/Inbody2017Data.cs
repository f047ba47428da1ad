/*
 * Turns one measurement record from an InBody analyser, sent as a single string of ESC-separated
 * fields, into public fields on this object. The constructor stores the string, ProcessRawData
 * splits it into DataFields, and FetchData copies chosen positions into properties through
 * GetString, GetDouble, GetDoubleAbs, GetDoublePercentage and GetDateTime. SimpleResultCheck then
 * sets IsValid from two of those results, so it has to run last. Each numeric reader returns -1
 * for a field that is absent, unparseable or exactly zero, which lets a short or partial record
 * load without an index exception. DetectScaleModel reports "270", "570" or "770", taken from
 * field 0 or inferred from which impedance fields hold data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    /// <summary>
    /// This class parses all nesseccery data from a given Inbody2017 string into several properties.
    /// The given samples were taken from an InBody270
    /// </summary>
    public class Inbody2017Data
    {
        /// <summary>
        /// Kept only so the constructor's error log can report the length of the received string.
        /// </summary>
        private string rawData;
        /// <summary>
        /// Fields of the received string split on ESC (0x1B); the constant field indices below
        /// index into this list, so their positions must match the analyser's field order.
        /// </summary>
        private List<string> DataFields;

        #region Data Fields

        /// <summary>
        /// Is a general model identifyer for further usage.
        /// "270" for InBody270, "570" for InBody570, "770" for InBody770
        /// </summary>
        public string ScaleModelIdentifyer;

        /// <summary>
        /// Returns true if the data has been parsed correctly.
        /// </summary>
        public bool IsValid { get; internal set; }
        
        /// <summary>
        /// Raw text of field 1, not trimmed; it is an empty string when the record has fewer than
        /// two fields.
        /// </summary>
        public string CustomerIDInbody;
        /// <summary>
        /// Read from field 5 as a plain number; SimpleResultCheck needs it above zero, so a missing
        /// or zero weight makes the record invalid.
        /// </summary>
        public double Weight;
        /// <summary>
        /// Nullable, but FetchData always assigns a value, so it stays null only when the
        /// constructor returns early on empty input or throws before the date is read.
        /// </summary>
        public DateTime? MeasurementDateTime;
        /// <summary>
        /// This field and the body-composition values below it come from fields 13 to 27 and 36 as
        /// plain numbers, and each holds -1 when its field is missing, unparseable or zero.
        /// </summary>
        public double ICW;
        public double ECW;
        public double Protein;
        public double Minerals;
        public double BodyFatMass;
        /// <summary>
        /// Read from field 18; SimpleResultCheck needs it above zero, together with Weight.
        /// </summary>
        public double TotalBodyWater;
        public double FatFreeMass;
        public double SkeletalMuscleMass;
        public double BodyMassIndex;
        public double PercentBodyFat;
        public double BodyCellMass;
        public double BasalMetabolicRate;
        public double VisceralFatLevel;
        /// <summary>
        /// These five come from fields 72 to 76 divided by ten, so a received "1053" is stored as
        /// 105.3.
        /// </summary>
        public double FFMPercentRightArm;
        public double FFMPercentLeftArm;
        public double FFMPercentTrunk;
        public double FFMPercentRightLeg;
        public double FFMPercentLeftLeg;
        /// <summary>
        /// These initial values are replaced by FetchData on every successful parse, so they only
        /// remain when parsing stops early or input is empty.
        /// </summary>
        public double PhaseAngle5khzRA = 398;
        /// <summary>
        /// Each initial value equals the field index of the constant its property is read from, for
        /// example 399 for the 5 kHz left-arm angle, so a leftover number here shows which position
        /// would have been read.
        /// </summary>
        public double PhaseAngle5khzLA = 399;
        public double PhaseAngle5khzTR = 400;
        public double PhaseAngle5khzRL = 401;
        public double PhaseAngle5khzLL = 402;
        public double PhaseAngle50khzRA = 403;
        public double PhaseAngle50khzLA = 404;
        public double PhaseAngle50khzTR = 405;
        public double PhaseAngle50khzRL = 406;
        public double PhaseAngle50khzLL = 407;
        public double PhaseAngle250khzRA = 408;
        public double PhaseAngle250khzLA = 409;
        public double PhaseAngle250khzTR = 410;
        public double PhaseAngle250khzRL = 411;
        public double PhaseAngle250khzLL = 412;
        /// <summary>
        /// Segmental values from fields 103 to 107, in the order right arm, left arm, trunk, right
        /// leg, left leg, which is the segment order the field positions follow throughout.
        /// </summary>
        public double FFMRightArm;
        public double FFMLeftArm;
        public double FFMTrunk;
        public double FFMRightLeg;
        public double FFMLeftLeg;
        /// <summary>
        /// Segmental values from fields 108 to 112, read as plain numbers.
        /// </summary>
        public double BFMRightArm;
        public double BFMLeftArm;
        public double BFMTrunk;
        public double BFMRightLeg;
        public double BFMLeftLeg;
        /// <summary>
        /// Segmental values from fields 113 to 117, read as plain numbers.
        /// </summary>
        public double TBWRightArm;
        public double TBWLeftArm;
        public double TBWTrunk;
        public double TBWRightLeg;
        public double TBWLeftLeg;
        /// <summary>
        /// Fields 130 to 134, scaled down by ten like the FFM percentages, so "285" becomes 28.5.
        /// </summary>
        public double BFMPercentRightArm;
        public double BFMPercentLeftArm;
        public double BFMPercentTrunkBFMPercent;
        public double BFMPercentRightLeg;
        public double BFMPercentLeftLeg;

        /// <summary>
        /// Field 207, read as a plain number; a score of 0 is stored as -1 like any other zero.
        /// </summary>
        public double InBodyScore;
        /// <summary>
        /// Field 29, read as a plain number.
        /// </summary>
        public double VisceralFatArea;
        /// <summary>
        /// Field 25, read as a plain number.
        /// </summary>
        public double BoneMineralContent;
        /// <summary>
        /// Field 21, read as a plain number.
        /// </summary>
        public double SoftLeanMass;
        #endregion


        #region "Inbody Serial Data Constants

        /// <summary>
        /// Zero-based positions in DataFields after splitting on ESC. Changing one shifts which
        /// analyser value lands in which property.
        /// </summary>
        private const int Inbody_ScaleModel = 0;
        /// <summary>
        /// Field 0 holds the model name that DetectScaleModel checks first, and field 1 is copied
        /// as text into CustomerIDInbody.
        /// </summary>
        private const int Inbody_ID = 1;
        private const int Inbody_Gender = 2;
        private const int Inbody_Height = 3;
        private const int Inbody_Age = 4;
        private const int Inbody_Weight = 5;
        /// <summary>
        /// Date and time sit in two neighbouring fields and are read together by GetDateTime, which
        /// expects "yyyy/MM/dd" and "HH:mm:ss".
        /// </summary>
        private const int Inbody_Date = 6;
        private const int Inbody_Time = 7;

        /// <summary>
        /// No constants name positions 8 to 12; their fields are still kept in DataFields, so the
        /// later indices do not shift.
        /// </summary>
        private const int Inbody_ICWIntracellular_Water = 13;
        private const int Inbody_ECWExtracellular_Water = 14;
        private const int Inbody_Protein = 15;
        private const int Inbody_Minerals = 16;
        private const int Inbody_BFM = 17;
        private const int Inbody_TBW = 18;
        private const int Inbody_FFM = 19;
        private const int Inbody_SMMSkeletal_Muscle_Mass = 20;
        private const int Inbody_SLMSoft_Lean_Mass = 21;
        private const int Inbody_BMIBody_Mass_Index = 22;
        private const int Inbody_PBFPercent_Body_Fat = 23;
        private const int Inbody_WHRWaist_Hip_Ratio = 24;
        private const int Inbody_BMCBone_Mineral_Content = 25;
        private const int Inbody_BCMBody_Cell_Mass = 26;
        private const int Inbody_BMRBasal_Metabolic_Rate = 27;
        /// <summary>
        /// Read into VisceralFatArea, while field 36 below is read into VisceralFatLevel.
        /// </summary>
        private const int Inbody_VFA = 29;
        private const int Inbody_Mobile_Number = 34;
        private const int Inbody_VFLVisceral_Fat_Level = 36;
        /// <summary>
        /// The FFM percentage fields arrive scaled by ten and are read with GetDoublePercentage.
        /// </summary>
        private const int Inbody_FFM_Percent_of_Right_Arm = 72;
        private const int Inbody_FFM_Percent_of_Left_Arm = 73;
        private const int Inbody_FFM_Percent_of_Trunk = 74;
        private const int Inbody_FFM_Percent_of_Right_Leg = 75;
        private const int Inbody_FFM_Percent_of_Left_Leg = 76;

        private const int Inbody_ECW_TBW_of_Right_Arm = 97;
        private const int Inbody_ECW_TBW_of_Left_Arm = 98;
        private const int Inbody_ECW_TBW_of_Trunk = 99;
        private const int Inbody_ECW_TBW_of_Right_Leg = 100;
        private const int Inbody_ECW_TBW_of_Left_Leg = 101;
        private const int Inbody_ECW_TBW = 102;
        private const int Inbody_FFM_of_Right_Arm = 103;
        private const int Inbody_FFM_of_Left_Arm = 104;
        private const int Inbody_FFM_of_Trunk = 105;
        private const int Inbody_FFM_of_Right_Leg = 106;
        private const int Inbody_FFM_of_Left_Leg = 107;
        private const int Inbody_BFM_of_Right_Arm = 108;
        private const int Inbody_BFM_of_Left_Arm = 109;
        private const int Inbody_BFM_of_Trunk = 110;
        private const int Inbody_BFM_of_Right_Leg = 111;
        private const int Inbody_BFM_of_Left_Leg = 112;
        private const int Inbody_TBW_of_Right_Arm = 113;
        private const int Inbody_TBW_of_Left_Arm = 114;
        private const int Inbody_TBW_of_Trunk = 115;
        private const int Inbody_TBW_of_Right_Leg = 116;
        private const int Inbody_TBW_of_Left_Leg = 117;
        private const int Inbody_BFM_Percent_of_Right_Arm = 130;
        private const int Inbody_BFM_Percent_of_Left_Arm = 131;
        private const int Inbody_BFM_Percent_of_Trunk_BFMPercent = 132;
        private const int Inbody_BFM_Percent_of_Right_Leg = 133;
        private const int Inbody_BFM_Percent_of_Left_Leg = 134;

        /// <summary>
        /// From 143 to 168 each pair lists the upper limit before the lower one, while from 169 on
        /// the lower limit comes first, so the pair order differs between the two runs.
        /// </summary>
        private const int Inbody_Upper_Limit_ICW_Normal_Range = 143;
        private const int Inbody_Lower_Limit_ICW_Normal_Range = 144;
        private const int Inbody_Upper_Limit_ECW_Normal_Range = 145;
        private const int Inbody_Lower_Limit_ECW_Normal_Range = 146;
        private const int Inbody_Upper_Limit_Protein_Normal_Range = 147;
        private const int Inbody_Lower_Limit_Protein_Normal_Range = 148;
        private const int Inbody_Upper_Limit_Minerals_Normal_Range = 149;
        private const int Inbody_Lower_Limit_Minerals_Normal_Range = 150;
        private const int Inbody_Upper_Limit_Weight_Normal_Range = 153;
        private const int Inbody_Lower_Limit_Weight_Normal_Range = 154;
        private const int Inbody_Upper_Limit_SMM_Normal_Range = 155;
        private const int Inbody_Lower_Limit_SMM_Normal_Range = 156;
        private const int Inbody_Upper_Limit_BMI_Normal_Range = 157;
        private const int Inbody_Lower_Limit_BMI_Normal_Range = 158;
        private const int Inbody_Upper_Limit_PBF_Normal_Range = 159;
        private const int Inbody_Lower_Limit_PBF_Normal_Range = 160;
        private const int Inbody_Upper_Limit_WHR_Normal_Range = 161;
        private const int Inbody_Lower_Limit_WHR_Normal_Range = 162;
        private const int Inbody_Upper_Limit_OD_Normal_Range = 163;
        private const int Inbody_Lower_Limit_OD_Normal_Range = 164;
        private const int Inbody_Upper_Limit_BCM_Normal_Range = 165;
        private const int Inbody_Lower_Limit_BCM_Normal_Range = 166;
        private const int Inbody_Upper_Limit_BMC_Normal_Range = 167;
        private const int Inbody_Lower_Limit_BMC_Normal_Range = 168;
        private const int Inbody_Lower_Limit_BFM_Percent_Normal_Range = 169;
        private const int Inbody_Upper_Limit_BFM_Percent_Normal_Range = 170;
        private const int Inbody_LowerLimitTBW_Normal_Range = 173;
        private const int Inbody_UpperLimitTBW_Normal_Range = 174;
        private const int Inbody_LowerLimitFFM_Normal_Range = 175;
        private const int Inbody_UpperLimitFFM_Normal_Range = 176;
        private const int Inbody_LowerLimitSLM_Normal_Range = 177;
        private const int Inbody_UpperLimitSLM_Normal_Range = 178;
        private const int Inbody_Upper_Limit_BMI_Normal_Range_Next_Value = 181;

        private const int Inbody_Target_Weight = 203;
        private const int Inbody_Weight_Control = 204;
        private const int Inbody_BFM_Control = 205;
        private const int Inbody_FFM_Control = 206;
        private const int Inbody_InBody_Score = 207;

        private const int Inbody_Measured_Circumference_of_Neck = 231;
        private const int Inbody_Measured_Circumference_of_Chest = 232;
        private const int Inbody_Measured_Circumference_of_Abdomen = 233;
        private const int Inbody_Measured_Circumference_of_Hip = 234;
        private const int Inbody_Measured_Circumference_of_Right_Arm = 235;
        private const int Inbody_Measured_Circumference_of_Left_Arm = 236;
        private const int Inbody_Measured_Circumference_of_Right_Thigh = 237;
        private const int Inbody_Measured_Circumference_of_Left_Thigh = 238;
        private const int Inbody_Measured_Muscle_Circumference_of_Left_Arm = 261;
        private const int Inbody_Growth_Score = 306;
        private const int Inbody_Obesity_Degree_of_a_Child = 307;
        private const int Inbody_Obesity_Degree = 308;
        private const int Inbody_TBW_FFM_Ratio = 324;
        private const int Inbody_Systolic = 325;
        private const int Inbody_Diastolic = 326;
        private const int Inbody_Pulse = 327;
        private const int Inbody_Mean_Artery_Pressure = 328;
        private const int Inbody_Pulse_Pressure = 329;
        private const int Inbody_Rate_Pressure_Product = 330;

        private const int Inbody_1khz_RA_Impedance = 343;
        private const int Inbody_1khz_LA_Impedance = 344;
        private const int Inbody_1khz_TR_Impedance = 345;
        private const int Inbody_1khz_RL_Impedance = 346;
        private const int Inbody_1khz_LL_Impedance = 347;
        private const int Inbody_5khz_RA_Impedance = 348;
        private const int Inbody_5khz_LA_Impedance = 349;
        private const int Inbody_5khz_TR_Impedance = 350;
        private const int Inbody_5khz_RL_Impedance = 351;
        private const int Inbody_5khz_LL_Impedance = 352;
        /// <summary>
        /// DetectScaleModel uses the right-arm impedance at 358 to decide whether 50 kHz data is
        /// present.
        /// </summary>
        private const int Inbody_50khz_RA_Impedance = 358;
        private const int Inbody_50khz_LA_Impedance = 359;
        private const int Inbody_50khz_TR_Impedance = 360;
        private const int Inbody_50khz_RL_Impedance = 361;
        private const int Inbody_50khz_LL_Impedance = 362;
        /// <summary>
        /// DetectScaleModel uses the right-arm impedance at 368 to decide whether 250 kHz data is
        /// present.
        /// </summary>
        private const int Inbody_250khz_RA_Impedance = 368;
        private const int Inbody_250khz_LA_Impedance = 369;
        private const int Inbody_250khz_TR_Impedance = 370;
        private const int Inbody_250khz_RL_Impedance = 371;
        private const int Inbody_250khz_LL_Impedance = 372;
        private const int Inbody_500khz_RA_Impedance = 373;
        private const int Inbody_500khz_LA_Impedance = 374;
        private const int Inbody_500khz_TR_Impedance = 375;
        private const int Inbody_500khz_RL_Impedance = 376;
        private const int Inbody_500khz_LL_Impedance = 377;
        private const int Inbody_1000khz_RA_Impedance = 378;
        private const int Inbody_1000khz_LA_Impedance = 379;
        private const int Inbody_1000khz_TR_Impedance = 380;
        private const int Inbody_1000khz_RL_Impedance = 381;
        private const int Inbody_1000khz_LL_Impedance = 382;
        private const int Inbody_50khz_RA_Reactance = 388;
        private const int Inbody_50khz_LA_Reactance = 389;
        private const int Inbody_50khz_TR_Reactance = 390;
        private const int Inbody_50khz_RL_Reactance = 391;
        private const int Inbody_50khz_LL_Reactance = 392;
        /// <summary>
        /// Fifteen consecutive positions, five segments for each of three frequencies, in the order
        /// right arm, left arm, trunk, right leg, left leg; FetchData reads them with GetDoubleAbs.
        /// </summary>
        private const int Inbody_5khz_RA_Phase_Angle = 398;
        private const int Inbody_5khz_LA_Phase_Angle = 399;
        private const int Inbody_5khz_TR_Phase_Angle = 400;
        private const int Inbody_5khz_RL_Phase_Angle = 401;
        private const int Inbody_5khz_LL_Phase_Angle = 402;
        private const int Inbody_50khz_RA_Phase_Angle = 403;
        private const int Inbody_50khz_LA_Phase_Angle = 404;
        private const int Inbody_50khz_TR_Phase_Angle = 405;
        private const int Inbody_50khz_RL_Phase_Angle = 406;
        private const int Inbody_50khz_LL_Phase_Angle = 407;
        private const int Inbody_250khz_RA_Phase_Angle = 408;
        private const int Inbody_250khz_LA_Phase_Angle = 409;
        private const int Inbody_250khz_TR_Phase_Angle = 410;
        private const int Inbody_250khz_RL_Phase_Angle = 411;
        private const int Inbody_250khz_LL_Phase_Angle = 412;

        private const int Inbody_ICW_of_Right_Arm = 433;
        private const int Inbody_ICW_of_Left_Arm = 434;
        private const int Inbody_ICW_of_Trunk = 435;
        private const int Inbody_ICW_of_Right_Leg = 436;
        private const int Inbody_ICW_of_Left_Leg = 437;
        private const int Inbody_ECW_of_Right_Arm = 438;
        private const int Inbody_ECW_of_Left_Arm = 439;
        private const int Inbody_ECW_of_Trunk = 440;
        private const int Inbody_ECW_of_Right_Leg = 441;
        private const int Inbody_ECW_of_Left_Leg = 442;
        private const int Inbody_Lower_Limit_ICW_of_Right_Arm_Normal_Range = 449;
        private const int Inbody_Upper_Limit_ICW_of_Right_Arm_Normal_Range = 450;
        private const int Inbody_Lower_Limit_ICW_of_Trunk_Normal_Range = 451;
        private const int Inbody_Upper_Limit_ICW_of_Trunk_Normal_Range = 452;
        private const int Inbody_Lower_Limit_ICW_of_Right_Leg = 453;
        private const int Inbody_Upper_Limit_ICW_of_Right_Leg_Normal_Range = 454;
        private const int Inbody_Lower_Limit_ECW_of_Right_Arm_Normal_Range = 455;
        private const int Inbody_Upper_Limit_ECW_of_Right_Arm_Normal_Range = 456;
        private const int Inbody_Lower_Limit_ECW_of_Trunk_Normal_Range = 457;
        private const int Inbody_Upper_Limit_ECW_of_Trunk_Normal_Range = 458;
        private const int Inbody_Lower_Limit_ECW_of_Right_Leg_Normal_Range = 459;
        private const int Inbody_Upper_Limit_ECW_of_Right_Leg_Normal_Range = 460;
        private const int Inbody_Lower_Limit_FFM_of_Right_Arm_Normal_Range = 462;
        private const int Inbody_Upper_Limit_FFM_of_Right_Arm_Normal_Range = 463;
        private const int Inbody_Lower_Limit_FFM_of_Trunk_Normal_Range = 464;
        private const int Inbody_Upper_Limit_FFM_of_Trunk_Normal_Range = 465;
        private const int Inbody_Lower_Limit_FFM_of_Right_Leg_Normal_Range = 466;
        private const int Inbody_Upper_Limit_FFM_of_Right_Leg_Normal_Range = 467;
        private const int Inbody_Lower_Limit_TBW_of_Right_Arm_Normal_Range = 468;
        private const int Inbody_Upper_Limit_TBW_of_Right_Arm_Normal_Range = 469;
        private const int Inbody_Lower_Limit_TBW_of_Trunk_Normal_Range = 470;
        private const int Inbody_Upper_Limit_TBW_of_Trunk_Normal_Range = 471;
        private const int Inbody_Lower_Limit_TBW_of_Left_Leg_Normal_Range = 472;
        private const int Inbody_Upper_Limit_TBW_of_Left_Leg_Normal_Range = 473;
        private const int Inbody_FFMIFat_Free_Mass_Index = 484;
        private const int Inbody_FMIFat_Mass_Index = 485;
        private const int Inbody_Whole_Body_Phase_Angle_50KHz = 486;

        /// <summary>
        /// Character '0'.
        /// </summary>
        private const char None = (char)0x30;

        #endregion

        /// <summary>
        /// Null or empty input leaves IsValid false and an empty field list rather than throwing.
        /// Any exception during parsing is logged and swallowed, leaving IsValid false.
        /// </summary>
        public Inbody2017Data(string data)
        {
            // Catches both null and "" before the try block, so neither ever reaches the split.
            if (string.IsNullOrEmpty(data))
            {
                this.IsValid = false;
                // An empty string rather than null, so callers can compare the model without a
                // null check.
                this.ScaleModelIdentifyer = "";
                // Created here so later reads of DataFields.Count (for example in logging) do not
                // hit a null list.
                this.DataFields = new List<string>();
                // Returning here leaves rawData null and every measurement field at its default,
                // and the phase-angle fields keep their initial numbers.
                return;
            }
            try
            {
                // ProcessRawData reads this field instead of taking a parameter, so it must be
                // assigned first.
                this.rawData = data;
                // Builds DataFields; every reader used by FetchData indexes into that list, so
                // this call has to come before FetchData.
                ProcessRawData();
                // Fills all public measurement fields; none of its readers throw for a short
                // record, because each checks the index against the field count.
                FetchData();
                // Must run after FetchData, since it reads Weight and TotalBodyWater set there.
                this.IsValid = SimpleResultCheck();
            }
            catch (Exception ex)
            {
                // If the exception came before DataFields was assigned, this log line itself would
                // need DataFields to be non-null.
                log4net.LogManager.GetLogger(this.GetType()).Error("Error parsing Inbody Data. Received " + this.DataFields.Count.ToString() + " values from " + this.rawData.Length.ToString() + " Databytes\r\n" + ex);
            }
        }

        /// <summary>
        /// Checks the integrity of the data.
        /// If no data above a certain value is present or no values have no at least one field, the data is considered invalid.
        /// </summary>
        /// <returns>Returns true if the data is considerd complete.</returns>
        private bool SimpleResultCheck()
        {
            // Missing or zero fields read as -1 from GetDouble, so "> 0" rejects both absent and
            // zero weight or body water.
            if (this.Weight > 0 && this.TotalBodyWater > 0 && this.DataFields.Count > 0)
            {
                // Weight and total body water were both read as real non-zero values.
                return true;
            }
            // Either weight or total body water came back as -1 or below zero, so IsValid stays
            // false.
            return false;
        }

        /// <summary>
        /// Splits the stored string into fields. It repeats the constructor's empty check so it can
        /// also run on its own without leaving DataFields null.
        /// </summary>
        private void ProcessRawData()
        {
            // Reached only when rawData is null or has no characters, and then the list is empty,
            // so every later read returns -1 or an empty string.
            if (this.rawData == null || this.rawData.Length < 1)
            {
                this.DataFields = new List<string>();
                return;
            }
            // One field per ESC-separated segment; consecutive separators yield empty strings,
            // which keeps later indices aligned.
            this.DataFields = new List<string>(this.rawData.Split(new char[] { '\u001B' }));
        }

        /// <summary>
        /// Fetches all datafields from 
        /// </summary>
        private void FetchData()
        {
            // Order matters only in that DetectScaleModel reads DataFields, which ProcessRawData
            // must already have filled.
            this.ScaleModelIdentifyer = DetectScaleModel();
            // Stored exactly as received, including any padding spaces the analyser sends.
            this.CustomerIDInbody = this.GetString(Inbody_ID);
            // Weight and TotalBodyWater, read below, are the two values SimpleResultCheck later
            // tests.
            this.Weight = this.GetDouble(Inbody_Weight);
            // GetDateTime returns a plain DateTime, which is widened to the nullable field here,
            // so the field always holds a value after this line.
            this.MeasurementDateTime = this.GetDateTime(Inbody_Date, Inbody_Time);
            this.ICW = this.GetDouble(Inbody_ICWIntracellular_Water);
            this.ECW = this.GetDouble(Inbody_ECWExtracellular_Water);
            this.Protein = this.GetDouble(Inbody_Protein);
            this.Minerals = this.GetDouble(Inbody_Minerals);
            this.BodyFatMass = this.GetDouble(Inbody_BFM);
            // The second value tested by SimpleResultCheck, so a missing field 18 invalidates the
            // whole record.
            this.TotalBodyWater = this.GetDouble(Inbody_TBW);
            this.FatFreeMass = this.GetDouble(Inbody_FFM);
            this.SkeletalMuscleMass = this.GetDouble(Inbody_SMMSkeletal_Muscle_Mass);
            this.BodyMassIndex = this.GetDouble(Inbody_BMIBody_Mass_Index);
            this.PercentBodyFat = this.GetDouble(Inbody_PBFPercent_Body_Fat);
            this.BodyCellMass = this.GetDouble(Inbody_BCMBody_Cell_Mass);
            this.BasalMetabolicRate = this.GetDouble(Inbody_BMRBasal_Metabolic_Rate);
            this.VisceralFatLevel = this.GetDouble(Inbody_VFLVisceral_Fat_Level);
            // The percentage reader divides by ten; the plain GetDouble here would store values
            // ten times too large.
            this.FFMPercentRightArm = this.GetDoublePercentage(Inbody_FFM_Percent_of_Right_Arm);
            this.FFMPercentLeftArm = this.GetDoublePercentage(Inbody_FFM_Percent_of_Left_Arm);
            this.FFMPercentTrunk = this.GetDoublePercentage(Inbody_FFM_Percent_of_Trunk);
            this.FFMPercentRightLeg = this.GetDoublePercentage(Inbody_FFM_Percent_of_Right_Leg);
            this.FFMPercentLeftLeg = this.GetDoublePercentage(Inbody_FFM_Percent_of_Left_Leg);
            this.FFMRightArm = this.GetDouble(Inbody_FFM_of_Right_Arm);
            this.FFMLeftArm = this.GetDouble(Inbody_FFM_of_Left_Arm);
            this.FFMTrunk = this.GetDouble(Inbody_FFM_of_Trunk);
            this.FFMRightLeg = this.GetDouble(Inbody_FFM_of_Right_Leg);
            this.FFMLeftLeg = this.GetDouble(Inbody_FFM_of_Left_Leg);
            this.BFMRightArm = this.GetDouble(Inbody_BFM_of_Right_Arm);
            this.BFMLeftArm = this.GetDouble(Inbody_BFM_of_Left_Arm);
            this.BFMTrunk = this.GetDouble(Inbody_BFM_of_Trunk);
            this.BFMRightLeg = this.GetDouble(Inbody_BFM_of_Right_Leg);
            this.BFMLeftLeg = this.GetDouble(Inbody_BFM_of_Left_Leg);
           this.TBWRightArm = this.GetDouble(Inbody_TBW_of_Right_Arm);
            this.TBWLeftArm = this.GetDouble(Inbody_TBW_of_Left_Arm);
            this.TBWTrunk = this.GetDouble(Inbody_TBW_of_Trunk);
            this.TBWRightLeg = this.GetDouble(Inbody_TBW_of_Right_Leg);
            this.TBWLeftLeg = this.GetDouble(Inbody_TBW_of_Left_Leg);
            this.BFMPercentRightArm = this.GetDoublePercentage(Inbody_BFM_Percent_of_Right_Arm);
            this.BFMPercentLeftArm = this.GetDoublePercentage(Inbody_BFM_Percent_of_Left_Arm);
            this.BFMPercentTrunkBFMPercent = this.GetDoublePercentage(Inbody_BFM_Percent_of_Trunk_BFMPercent);
            this.BFMPercentRightLeg = this.GetDoublePercentage(Inbody_BFM_Percent_of_Right_Leg);
            this.BFMPercentLeftLeg = this.GetDoublePercentage(Inbody_BFM_Percent_of_Left_Leg);
            // A score at position 207 needs a record of at least 208 fields; with fewer, it reads
            // as -1.
            this.InBodyScore = this.GetDouble(Inbody_InBody_Score);
            this.VisceralFatArea = this.GetDouble(Inbody_VFA);
            this.BoneMineralContent = this.GetDouble(Inbody_BMCBone_Mineral_Content);
            this.SoftLeanMass = this.GetDouble(Inbody_SLMSoft_Lean_Mass);
            // Phase angles are stored as magnitudes; a received "-6.2" becomes 6.2, while missing
            // or zero stays -1.
            this.PhaseAngle5khzLA = this.GetDoubleAbs(Inbody_5khz_LA_Phase_Angle);
            // Assignment order within this block does not matter, since each line reads only its
            // own field index.
            this.PhaseAngle5khzRA = this.GetDoubleAbs(Inbody_5khz_RA_Phase_Angle);
            this.PhaseAngle5khzLL = this.GetDoubleAbs(Inbody_5khz_LL_Phase_Angle);
            this.PhaseAngle5khzRL = this.GetDoubleAbs(Inbody_5khz_RL_Phase_Angle);
            this.PhaseAngle5khzTR = this.GetDoubleAbs(Inbody_5khz_TR_Phase_Angle);
            this.PhaseAngle50khzLA = this.GetDoubleAbs(Inbody_50khz_LA_Phase_Angle);
            this.PhaseAngle50khzRA = this.GetDoubleAbs(Inbody_50khz_RA_Phase_Angle);
            this.PhaseAngle50khzLL = this.GetDoubleAbs(Inbody_50khz_LL_Phase_Angle);
            this.PhaseAngle50khzRL = this.GetDoubleAbs(Inbody_50khz_RL_Phase_Angle);
            this.PhaseAngle50khzTR = this.GetDoubleAbs(Inbody_50khz_TR_Phase_Angle);
            this.PhaseAngle250khzLA = this.GetDoubleAbs(Inbody_250khz_LA_Phase_Angle);
            this.PhaseAngle250khzRA = this.GetDoubleAbs(Inbody_250khz_RA_Phase_Angle);
            this.PhaseAngle250khzLL = this.GetDoubleAbs(Inbody_250khz_LL_Phase_Angle);
            this.PhaseAngle250khzRL = this.GetDoubleAbs(Inbody_250khz_RL_Phase_Angle);
            this.PhaseAngle250khzTR = this.GetDoubleAbs(Inbody_250khz_TR_Phase_Angle);
        }

        /// <summary>
        /// Decides based on available data what kind of Inbody Scale we are dealing with
        /// Returns "270" for Model270 measurements. "570" for Model570 measurements and "770" for Model770 measurements.
        /// </summary>
        /// <returns></returns>
        private string DetectScaleModel()
        {
            // An explicit model name in field 0 wins; otherwise the model is inferred from which
            // impedance frequencies carry data.
            string modelString = this.GetString(Inbody_ScaleModel);
            // The match is case-insensitive only through ToUpper, and it must be exact, so a name
            // with surrounding spaces falls through to the impedance test.
            if (modelString.ToUpper() == "INBODY270") return "270";
            if (modelString.ToUpper() == "INBODY570") return "570";
            if (modelString.ToUpper() == "INBODY770") return "770";
            // GetDouble returns -1 for a missing or zero field, so no 50 kHz data means "270", and
            // 50 kHz without 250 kHz means "570".
            if (this.GetDouble(Inbody_50khz_RA_Impedance) <= 0) return "270"; // Model 270
            // Reached only when 50 kHz impedance is present; an empty or zero field 368 then gives
            // "570".
            if (this.GetDouble(Inbody_250khz_RA_Impedance) <= 0) return "570"; // Model 570
            // Both the 50 kHz and 250 kHz right-arm impedances are positive, or negative values
            // other than -1 are treated as absent only when they are at or below zero.
            return "770"; // default assumption is a model 770;
        }

        /// <summary>
        /// Never fails: unparseable date or time falls back to the current local time, so
        /// MeasurementDateTime is never null after parsing.
        /// </summary>
        private DateTime GetDateTime(int fieldIndexDate, int fieldIndexTime)
        {
            try
            {
                // A missing field gives an empty string here, which TryParseExact rejects, so the
                // method falls back to the current time.
                var rawDate = this.GetString(fieldIndexDate);
                var rawTime = this.GetString(fieldIndexTime);
                DateTime workingDate;
                DateTime workingTime;
                // The invariant culture keeps '/' and ':' literal on any machine. Example:
                // "2017/03/05" with "09:15:30" gives 2017-03-05 09:15:30.
                bool dateParsed = DateTime.TryParseExact(rawDate, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out workingDate);
                // 24-hour time, e.g. "14:05:00".
                bool timeParsed = DateTime.TryParseExact(rawTime, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out workingTime);
                // Both parts must match their patterns exactly; for example "2017-03-05" with
                // hyphens fails the date pattern, and the method then returns the current time
                // even if the time field is valid.
                if (dateParsed && timeParsed)
                {
                    // Only the time-of-day part of workingTime is added, since TryParseExact puts
                    // today's date on a time-only value.
                    return workingDate.AddSeconds(workingTime.TimeOfDay.TotalSeconds);
                }
                else
                {
                    // DateTime.Now is local machine time at parsing, not the measurement time, so
                    // a record that fails here looks as if it was measured when it was received.
                    return DateTime.Now;
                }
            }
            catch
            {
                // Any unexpected exception also yields the current local time, so this method
                // never passes an error up to FetchData.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Returns -1 for an index beyond the received fields, for unparseable text and for an
        /// exact zero, so callers cannot tell these apart or see a real 0.
        /// </summary>
        private double GetDouble(int fieldIndex)
        {

            // The index is compared with the count of split fields: with 20 fields, index 19 is
            // read and index 20 gives -1.
            if (this.DataFields.Count <= fieldIndex)
            {
                return -1;
            }
            double retVal;
            // NumberStyles.Any with the invariant culture accepts '.' as the decimal point plus
            // signs, exponents, thousands separators and currency symbols.
            if (double.TryParse(this.DataFields[fieldIndex], NumberStyles.Any, CultureInfo.InvariantCulture, out retVal))
            {
                // Negative zero compares equal to zero too, so "-0" also becomes -1, while a real
                // negative value such as "-3.5" is returned as is.
                if (retVal != 0)
                {
                    return retVal;
                }
                // Zero is mapped to -1 so every numeric field uses one marker for "no value".
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Same checks and parsing as GetDouble, but a non-zero result is returned as its
        /// magnitude.
        /// </summary>
        private double GetDoubleAbs(int fieldIndex)
        {

            // A record that stops before a phase-angle position gives -1 here, replacing the
            // field's initial number.
            if (this.DataFields.Count <= fieldIndex)
            {
                return -1;
            }
            double retVal;
            if (double.TryParse(this.DataFields[fieldIndex], NumberStyles.Any, CultureInfo.InvariantCulture, out retVal))
            {
                if (retVal != 0)
                {
                    // Abs runs only after the zero test, so the -1 marker stays negative and
                    // cannot be mistaken for a real magnitude.
                    return Math.Abs(retVal);
                }
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// The analyser sends these percentages scaled by ten: "1053" becomes 105.3. Missing or
        /// zero still returns -1, not -0.1.
        /// </summary>
        private double GetDoublePercentage(int fieldIndex)
        {
            // Same checks and parsing as GetDouble, followed by a division by ten for non-zero
            // values.
            if (this.DataFields.Count <= fieldIndex)
            {
                return -1;
            }
            double retVal;
            if (double.TryParse(this.DataFields[fieldIndex], NumberStyles.Any, CultureInfo.InvariantCulture, out retVal))
            {
                if (retVal != 0)
                {
                    // Example: "1053" gives 105.3, and "-5" gives -0.5, which sits close to the -1
                    // marker but is a different value.
                    return retVal / 10d;
                }
                // The zero test runs before the division, so "0" gives -1 and never 0 or -0.1.
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns an empty string rather than null when the field is absent, so callers can call
        /// ToUpper safely.
        /// </summary>
        private string GetString(int fieldIndex)
        {
            // Counting is by split fields, so index 1 is read only when the record contains at
            // least one ESC.
            if (this.DataFields.Count <= fieldIndex)
            {
                return String.Empty;
            }
            // Returned as stored, so it may be an empty string when two separators are adjacent,
            // and it is never trimmed.
            return this.DataFields[fieldIndex];
        }

    }
}
