/*
 * Three enums give the positions of fields in a scale's result record: one for each of two scale
 * models and one holding only the positions they share. A delegate type for obtaining an
 * EvderelInterface sits alongside them. Positions 0 through 36 have the same names and numbers in
 * all three enums. Beyond that the models differ, for example VisceralFatLevel is 40 for XBIA900
 * but 38 for XContact357, so the enum must match the connected scale. Skipped numbers are
 * positions that no member names.
 */
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Evderel.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Application.Interfaces.Evderel
{
    /// <summary>
    /// Names only the positions shared with the two model-specific enums, so it reaches no further
    /// than 36.
    /// </summary>
    public enum GuessedOtherScaleFieldIndices
    {
        /// <summary>
        /// Record and customer data occupy positions 0 to 6, ahead of the measurements.
        /// </summary>
        Date = 0,
        Time = 1,
        CustomerID = 2,
        CustomerName = 3,
        Height = 4,
        Age = 5,
        Gender = 6,

        /// <summary>
        /// A measure is followed by its bottom and top limits, for example Weight 7,
        /// WeightBottomLimit 8, WeightTopLimit 9; Weight alone also has WeightStandard at 10.
        /// </summary>
        Weight = 7,
        WeightBottomLimit = 8,
        WeightTopLimit = 9,
        WeightStandard = 10,

        /// <summary>
        /// Position 11 is named but carries no measure in any of the three enums.
        /// </summary>
        Reserverd = 11,

        LeanBodyMass = 12,
        LeanBodyMassBottomLimit = 13,
        LeanBodyMassTopLimit = 14,
        SoftLeanMeass = 15,
        SoftLeanMassBottomLimit = 16,
        SoftLeanMassTopLimit = 17,
        TotalBodyWater = 18,
        TotalBodyWaterBottomLimit = 19,
        TotalBodyWaterTopLimit = 20,
        Protein = 21,
        ProteinBottomLimit = 22,
        ProteinTopLimit = 23,
        Mineral = 24,
        MineralBottomLimit = 25,
        MineralTopLimit = 26,
        BodyFatMass = 27,
        BodyFatMassBottomLimit = 28,
        BodyFatMassTopLimit = 29,

        /// <summary>
        /// From 30 on, the step is two, so 31, 33 and 35 have no names.
        /// </summary>
        Weight2 = 30,
        BMI = 32,
        BodyFatPercentage = 34,
        BodyFatMass2 = 36
    }

    /// <summary>
    /// XBIA900 layout: it keeps the shared prefix and extends to position 113, with impedance
    /// fields at 94 and at 111 to 113.
    /// </summary>
    public enum XBIA900ResultFieldIndices
    {
        Date = 0,
        Time = 1,
        CustomerID = 2,
        CustomerName = 3,
        Height = 4,
        Age = 5,
        Gender = 6, //0 w; 1 m

        Weight = 7,
        WeightBottomLimit = 8,
        WeightTopLimit = 9,
        WeightStandard = 10,

        Reserverd = 11,

        LeanBodyMass = 12,
        LeanBodyMassBottomLimit = 13,
        LeanBodyMassTopLimit = 14,
        SoftLeanMeass = 15,
        SoftLeanMassBottomLimit = 16,
        SoftLeanMassTopLimit = 17,
        TotalBodyWater = 18,
        TotalBodyWaterBottomLimit = 19,
        TotalBodyWaterTopLimit = 20,
        Protein = 21,
        ProteinBottomLimit = 22,
        ProteinTopLimit = 23,
        Mineral = 24,
        MineralBottomLimit = 25,
        MineralTopLimit = 26,
        BodyFatMass = 27,
        BodyFatMassBottomLimit = 28,
        BodyFatMassTopLimit = 29,

        Weight2 = 30,

        BMI = 32,
        BodyFatPercentage = 34,

        BodyFatMass2 = 36,

        /// <summary>
        /// Past 36 the gaps widen; for example 39, 41 to 45 and 49 to 51 are unnamed.
        /// </summary>
        SoftLeanMass2 = 38,

        VisceralFatLevel = 40,

        VisceralFatMass = 46,
        BodyType = 48,

        BasalMetabolicRate = 52, // Basal Metabolic Rate (1kcal)
        TotalEnergyExpenditure = 53, // Total Energy Expenditure (1kcal)

        /// <summary>
        /// Evaluations take 54 to 63 and values take 64 to 73. The two blocks order the segments
        /// differently: the evaluations put Trunk last, while the values put Trunk between the arms
        /// and the legs.
        /// </summary>
        LeftArmSLMEval = 54,
        LeftArmBFMEval = 55,
        RightArmSLMEval = 56,
        RightArmBFMEval = 57,
        LeftLegSLMEval = 58,
        LeftLegBFMEval = 59,
        RightLegSLMEval = 60,
        RightLegBFMEval = 61,
        TrunkSLMEval = 62,
        TrunkBFMEval = 63,

        LeftArmSLM = 64,
        LeftArmBFM = 65,
        RightArmSLM = 66,
        RightArmBFM = 67,
        TrunkSLM = 68,
        TrunkBFM = 69,
        LeftLegSLM = 70,
        LeftLegBFM = 71,
        RightLegSLM = 72,
        RightLegBFM = 73,

        /// <summary>
        /// Positions 74 to 93 have no names in this layout.
        /// </summary>
        Impedance = 94,

        BCRTotalBodyWater = 95,
        CurrentTotalBodyWaterBottomLimit = 96,
        CurrentTotalBodyWaterTopLimit = 97,
        
        RTrunkImpedance = 111,
        LTrunkImpedance = 112,
        ImpedanceRArmLarmRLegLLegTrunk = 113
    }

    /// <summary>
    /// XContact357 layout: it keeps the same shared prefix, then continues with abdominal obesity,
    /// segmental data, blood pressure and pulse, and ends at 78.
    /// </summary>
    public enum XContact357ResultFieldIndices
    {
        Date = 0,
        Time = 1,
        CustomerID = 2,
        CustomerName = 3,
        Height = 4,
        Age = 5,
        Gender = 6, //0 w; 1 m

        Weight = 7,
        WeightBottomLimit = 8,
        WeightTopLimit = 9,
        WeightStandard = 10,

        Reserverd = 11,

        LeanBodyMass = 12,
        LeanBodyMassBottomLimit = 13,
        LeanBodyMassTopLimit = 14,
        SoftLeanMeass = 15,
        SoftLeanMassBottomLimit = 16,
        SoftLeanMassTopLimit = 17,
        TotalBodyWater = 18,
        TotalBodyWaterBottomLimit = 19,
        TotalBodyWaterTopLimit = 20,
        Protein = 21,
        ProteinBottomLimit = 22,
        ProteinTopLimit = 23,
        Mineral = 24,
        MineralBottomLimit = 25,
        MineralTopLimit = 26,
        BodyFatMass = 27,
        BodyFatMassBottomLimit = 28,
        BodyFatMassTopLimit = 29,

        Weight2 = 30,

        BMI = 32,
        BodyFatPercentage = 34,

        BodyFatMass2 = 36,

        AnalysisOfAbdominalObesity = 37,

        /// <summary>
        /// Here it is 38, whereas XBIA900 places it at 40.
        /// </summary>
        VisceralFatLevel = 38,

        BodyType = 44,

        /// <summary>
        /// Evaluations take 45 to 54 and values take 55 to 64, with the same difference in segment
        /// order as in XBIA900.
        /// </summary>
        LeftArmSLMEval = 45,
        LeftArmBFMEval = 46,
        RightArmSLMEval = 47,
        RightArmBFMEval = 48,
        LeftLegSLMEval = 49,
        LeftLegBFMEval = 50,
        RightLegSLMEval = 51,
        RightLegBFMEval = 52,
        TrunkSLMEval = 53,
        TrunkBFMEval = 54,

        LeftArmSLM = 55,
        LeftArmBFM = 56,
        RightArmSLM = 57,
        RightArmBFM = 58,
        TrunkSLM = 59,
        TrunkBFM = 60,
        LeftLegSLM = 61,
        LeftLegBFM = 62,
        RightLegSLM = 63,
        RightLegBFM = 64,

        /// <summary>
        /// Blood pressure, pulse and PRP take 65 to 68, and 69 to 74 are unnamed.
        /// </summary>
        BloodPressureSystolic = 65,
        BloodPressureDiastolic = 66,
        Pulse = 67,

        PRP = 68,

        BasalMetabolicRate = 75, // Basal Metabolic Rate (1kcal)
        TotalEnergyExpenditure = 76,
        
        AgeSimulated = 77,

        /// <summary>
        /// Impedance is at 78 here, compared with 94 in XBIA900.
        /// </summary>
        Impedance = 78
    }

    /// <summary>
    /// Takes no arguments and returns an EvderelInterface.
    /// </summary>
    public delegate EvderelInterface GetEvderelInterfaceDelegate();
}
