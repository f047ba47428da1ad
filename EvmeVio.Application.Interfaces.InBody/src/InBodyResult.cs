/*
 * Holds one body-composition measurement as a flat set of double properties, which the constructor
 * fills with -1 so that a value that was never assigned can be spotted. The setters are protected
 * internal, so only this assembly or a derived class fills a result. The static helpers turn
 * device text into these values: ParseDouble reads a number and rounds it, and the two timestamp
 * helpers convert between DateTime and a 14-digit text form. GetDemoValues builds a partly filled
 * result for use without a device. The nested enums give numeric codes for rating categories. The
 * only shared state is one static logger, written to when a timestamp fails to parse.
 */
using System;
using System.Globalization;
using log4net;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.InBody
{
    /// <summary>
    /// One body-composition measurement. Every numeric value starts at -1, so -1 means "not
    /// supplied". A real reading of -1 can't be told apart from a missing one. Callers should test
    /// for -1 before doing arithmetic or display.
    /// </summary>
    public class InBodyResult
    {
        /// <summary>
        /// Static, so every instance and both static helpers share one log4net logger, named after
        /// this type. Only the timestamp parser writes to it.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(InBodyResult));

        #region Constructor

        /// <summary>
        /// Takes no input and performs no parsing, so a new result is always a complete set of -1
        /// markers plus one evaluation object. Code that fills a result is expected to overwrite
        /// only the values it has and leave the rest at -1.
        /// </summary>
        public InBodyResult()
        {
            // DATETIMES starts at the creation time, not the measurement time. DateOfMeasurement
            // is a separate property and is not set here.
            DATETIMES = DateTime.Now;
            // Every numeric field below is set to -1 as the "not supplied" marker. A new field
            // should be added here too, or it will default to 0 and look like a real reading.
            Weight = -1;
            // The evaluation data is created from a fixed placeholder string. A result therefore
            // always has non-null EvaluationData, even before any device values arrive.
            EvaluationData = new InBodyEvaluationData("###################");
            // The body-composition masses come first, then their Ideal counterparts. A measured
            // value and its Ideal partner are independent: setting one never changes the other.
            InterCellularWater = -1;
            ExtraCellularWater = -1;
            ProteinMass = -1;
            MineralMass = -1;
            BodyFatMass = -1;
            TotalBodyWater = -1;
            SoftLeanMass = -1;
            FatFreeMass = -1;
            BornMineralContents = -1;
            IdealIntercellularWater = -1;
            IdealExtracellularWater = -1;
            // IPROTEIN and IMINERAL keep their names as declared and are initialised like the
            // Ideal group around them.
            IPROTEIN = -1;
            IMINERAL = -1;
            IdealBodyFatMass = -1;
            IdealTotalBodyWater = -1;
            IdealBornMineralContents = -1;
            IdealWeight = -1;
            PercentWeight = -1;
            SkeletalMuscleMass = -1;
            IdealSkeletalMuscleMass = -1;
            PercentSkeletalMuscleMass = -1;
            PFATNEW = -1;
            // BMI and the ratio values below get the same -1 as the masses. A ratio that was never
            // supplied therefore reads as a negative number, not as zero.
            BMI = -1;
            IdealBMI = -1;
            PercentBodyFat = -1;
            WaistHipRatio = -1;
            IdealWHR = -1;
            LeanRightArm = -1;
            LeanLeftArm = -1;
            LeanTrunk = -1;
            LeanRightLeg = -1;
            LeanLeftLeg = -1;
            PercentLeanRightArm = -1;
            PercentLeanLeftArm = -1;
            PercentLeanTrunk = -1;
            PercentLeanRightLeg = -1;
            PercentLeanLeftLeg = -1;
            PercentIdealLeanRightArm = -1;
            PercentIdealLeanLeftArm = -1;
            PercentIdealLeanTrunk = -1;
            PercentIdealLeanRightLeg = -1;
            PercentIdealLeanLeftLeg = -1;
            // The edema values come in two five-segment families and two whole-body values
            // (ECFTBFEdema and ECWTBWEdema). Each one is a separate property and must be reset on
            // its own.
            ECFTBFRightArmEDEMA = -1;
            ECFTBFLeftArmEDEMA = -1;
            ECFTBFTrunkEDEMA = -1;
            ECFTBFRightLegEdema = -1;
            ECFTBFLeftLegEdema = -1;
            ECWTBWRightArmEDEMA = -1;
            ECWTBWLeftArmEDEMA = -1;
            ECWTBWTrunkEDEMA = -1;
            ECWTBWRightLegEdema = -1;
            ECWTBWLeftLegEdema = -1;
            ECFTBFEdema = -1;
            ECWTBWEdema = -1;
            PercentPROTEIN = -1;
            PercentMINERAL = -1;
            PercentBodyFatMass = -1;
            PercentTotalBodyWater = -1;
            TargetWeight = -1;
            WeightControl = -1;
            FatControl = -1;
            MuscleControl = -1;
            FitnessScore = -1;
            BCM = -1;
            BMR = -1;
            IdealBCM = -1;
            // The circumference and area values share the -1 marker. A display that formats them
            // without checking would show "-1" instead of a blank.
            NECK = -1;
            CHEST = -1;
            Abdomen = -1;
            RightTHIGH = -1;
            ArmCircumferenceLeg = -1;
            HIP = -1;
            LeftTHIGH = -1;
            AMC = -1;
            VisceralFatArea = -1;
            ArmCircumferenceRight = -1;
            BSD = -1;
            BodyDensity = -1;
            FluidRightArm = -1;
            FluidLeftArm = -1;
            FluidTrunk = -1;
            FluidRightLeg = -1;
            FluidLeftLeg = -1;
            IdealPercentBodyFat = -1;
            // The I-prefixed groups repeat the same five names (RA, LA, T, RL, LL) for each suffix
            // 1, 5, 50, 250, 500 and 1M. The suffixes 20 and 100 are reset further down.
            IRA1 = -1;
            ILA1 = -1;
            IT1 = -1;
            IRL1 = -1;
            ILL1 = -1;
            IRA5 = -1;
            ILA5 = -1;
            IT5 = -1;
            IRL5 = -1;
            ILL5 = -1;
            IRA50 = -1;
            ILA50 = -1;
            IT50 = -1;
            IRL50 = -1;
            ILL50 = -1;
            IRA250 = -1;
            ILA250 = -1;
            IT250 = -1;
            IRL250 = -1;
            ILL250 = -1;
            IRA500 = -1;
            ILA500 = -1;
            IT500 = -1;
            IRL500 = -1;
            ILL500 = -1;
            IRA1M = -1;
            ILA1M = -1;
            IT1M = -1;
            IRL1M = -1;
            ILL1M = -1;
            XRA5 = -1;
            XLA5 = -1;
            XTR5 = -1;
            XRL5 = -1;
            XLL5 = -1;
            XRA50 = -1;
            XLA50 = -1;
            XTR50 = -1;
            XRL50 = -1;
            XLL50 = -1;
            XRA250 = -1;
            XLA250 = -1;
            XTR250 = -1;
            XRL250 = -1;
            XLL250 = -1;
            IdealSoftLeanMass = -1;
            IdealFatFreeMass = -1;
            PercentFatFreeMass = -1;
            IdealHeight = -1;
            // Each range bound comes as a MAX/MIN pair. Until both are set, a comparison against
            // the range sees -1 for both ends.
            ICW_MAX = -1;
            ICW_MIN = -1;
            ECW_MAX = -1;
            ECW_MIN = -1;
            PROTEIN_MAX = -1;
            PROTEIN_MIN = -1;
            MINERAL_MAX = -1;
            MINERAL_MIN = -1;
            BodyFatMassMAX = -1;
            BodyFatMassMIN = -1;
            WeightMAX = -1;
            WeightMIN = -1;
            SkeletalMuscleMassMAX = -1;
            SkeletalMuscleMassMIN = -1;
            BMI_MAX = -1;
            BMI_MIN = -1;
            PercentBodyFatMAX = -1;
            PercentBodyFatMIN = -1;
            WaistHipRatioMAX = -1;
            WaistHipRatioMIN = -1;
            ObesityMAX = -1;
            ObesityMIN = -1;
            BodyCellMassMAX = -1;
            BodyCellMassMIN = -1;
            BornMineralContentsMAX = -1;
            BornMineralContentsMIN = -1;
            PercentBodyFatMassMAX = -1;
            PercentBodyFatMassMIN = -1;
            BMRMAX = -1;
            // BMRMINv is a separate property from BMRMIN, which is reset further down. Assigning
            // one leaves the other at -1.
            BMRMINv = -1;
            // The C, F, I, IC, IF, D, DC and DF groups each cover the same sites, suffixed CHEST,
            // ABD, ACR, ACL, THIGHR and THIGHL. Some groups also include NECK and HIP.
            CCHEST = -1;
            CABD = -1;
            CACR = -1;
            CACL = -1;
            CTHIGHR = -1;
            CTHIGHL = -1;
            FCHEST = -1;
            FABD = -1;
            FACR = -1;
            FACL = -1;
            FTHIGHR = -1;
            FTHIGHL = -1;
            INECK = -1;
            ICHEST = -1;
            IABD = -1;
            IHIP = -1;
            IACR = -1;
            IACL = -1;
            ITHIGHR = -1;
            ITHIGHL = -1;
            ICCHEST = -1;
            ICABD = -1;
            ICACR = -1;
            ICACL = -1;
            ICTHIGHR = -1;
            ICTHIGHL = -1;
            IFCHEST = -1;
            IFABD = -1;
            IFACR = -1;
            IFACL = -1;
            IFTHIGHR = -1;
            IFTHIGHL = -1;
            DNECK = -1;
            DCHEST = -1;
            DABD = -1;
            DHIP = -1;
            DACR = -1;
            DACL = -1;
            DTHIGHR = -1;
            DTHIGHL = -1;
            DCCHEST = -1;
            DCABD = -1;
            DCACR = -1;
            DCACL = -1;
            DCTHIGHR = -1;
            DCTHIGHL = -1;
            DFCHEST = -1;
            DFABD = -1;
            DFACR = -1;
            DFACL = -1;
            DFTHIGHR = -1;
            DFTHIGHL = -1;
            // The SegmentLean values are properties apart from the LeanRightArm..LeanLeftLeg set
            // above. Both families start at -1.
            SegmentLeanRightArm = -1;
            SegmentLeanLeftArm = -1;
            SegmentLeanTrunk = -1;
            SegmentLeanRightLeg = -1;
            SegmentLeanLeftLeg = -1;
            // Resets BMRMIN. It is a distinct property from BMRMINv above.
            BMRMIN = -1;
            // Completes the I-prefixed groups with suffixes 20 and 100. These follow the same
            // five-name pattern as the earlier suffixes.
            IRA20 = -1;
            ILA20 = -1;
            IT20 = -1;
            IRL20 = -1;
            ILL20 = -1;
            IRA100 = -1;
            ILA100 = -1;
            IT100 = -1;
            IRL100 = -1;
            ILL100 = -1;
            RBMR = -1;
            TotalBodyWaterMAX = -1;
            TotalBodyWaterMIN = -1;
            FatFreeMassMAX = -1;
            FatFreeMassMIN = -1;
            // The per-segment fat percentages are the only segment values that GetDemoValues
            // fills, apart from fluid and lean.
            PercentSegmentFatRightArm = -1;
            PercentSegmentFatLeftArm = -1;
            PercentSegmentFatTrunk = -1;
            PercentSegmentFatRightLeg = -1;
            PercentSegmentFatLeftLeg = -1;
            ETYPE3 = -1;
            // Height has its own -1 marker. It is separate from IdealHeight, so one can be set
            // without the other.
            Height = -1;
            // Protein, Mineral and their Max/Min are separate from ProteinMass, MineralMass,
            // PROTEIN_MAX and MINERAL_MAX. Filling one family leaves the other at -1.
            Protein = -1;
            Mineral = -1;
            ProteinMax = -1;
            ProteinMin = -1;
            MineralMax = -1;
            MineralMin = -1;
            // STHYG1 to STHYG3 keep their names as declared and start at -1 like the rest.
            STHYG1 = -1;
            STHYG2 = -1;
            STHYG3 = -1;
            // Phase angles come in three frequency groups (5, 50 and 250 kHz) of five segments
            // each: LA, RA, LL, RL and TR. This is the last block the constructor resets.
            PhaseAngle5khzLA = -1;
            PhaseAngle5khzRA = -1;
            PhaseAngle5khzLL = -1;
            PhaseAngle5khzRL = -1;
            PhaseAngle5khzTR = -1;
            PhaseAngle50khzLA = -1;
            PhaseAngle50khzRA = -1;
            PhaseAngle50khzLL = -1;
            PhaseAngle50khzRL = -1;
            PhaseAngle50khzTR = -1;
            PhaseAngle250khzLA = -1;
            PhaseAngle250khzRA = -1;
            PhaseAngle250khzLL = -1;
            PhaseAngle250khzRL = -1;
            PhaseAngle250khzTR = -1;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The setters are protected internal. Code outside this assembly can only read a result,
        /// unless it derives from this class.
        /// </summary>
        public DateTime DateOfMeasurement { get; protected internal set; }
        /// <summary>
        /// DATETIMES and DateOfMeasurement are both value types and never null. DateOfMeasurement
        /// reads as DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime DATETIMES { get; protected internal set; }
        /// <summary>
        /// All numeric properties are double, so a reading parsed through ParseDouble keeps its two
        /// rounded decimals here.
        /// </summary>
        public double Weight { get; protected internal set; }
        /// <summary>
        /// The only reference-typed member. The constructor makes it non-null, but this setter can
        /// still replace it, with null included, from within the assembly or a derived class.
        /// </summary>
        public InBodyEvaluationData EvaluationData { get; protected internal set; }
        public double InterCellularWater { get; protected internal set; }
        public double ExtraCellularWater { get; protected internal set; }
        public double ProteinMass { get; protected internal set; }
        public double MineralMass { get; protected internal set; }
        public double BodyFatMass { get; protected internal set; }
        public double TotalBodyWater { get; protected internal set; }
        public double SoftLeanMass { get; protected internal set; }
        public double FatFreeMass { get; protected internal set; }
        public double BornMineralContents { get; protected internal set; }
        /// <summary>
        /// Ideal values sit beside the measured ones with the same access rules. Comparing a
        /// measured value with its Ideal value needs both checked for -1 first.
        /// </summary>
        public double IdealIntercellularWater { get; protected internal set; }
        public double IdealExtracellularWater { get; protected internal set; }
        public double IPROTEIN { get; protected internal set; }
        public double IMINERAL { get; protected internal set; }
        public double IdealBodyFatMass { get; protected internal set; }
        public double IdealTotalBodyWater { get; protected internal set; }
        public double IdealBornMineralContents { get; protected internal set; }
        public double IdealWeight { get; protected internal set; }
        public double PercentWeight { get; protected internal set; }
        public double SkeletalMuscleMass { get; protected internal set; }
        public double IdealSkeletalMuscleMass { get; protected internal set; }
        public double PercentSkeletalMuscleMass { get; protected internal set; }
        public double PFATNEW { get; protected internal set; }
        public double BMI { get; protected internal set; }
        public double IdealBMI { get; protected internal set; }
        public double PercentBodyFat { get; protected internal set; }
        public double WaistHipRatio { get; protected internal set; }
        public double IdealWHR { get; protected internal set; }
        public double LeanRightArm { get; protected internal set; }
        public double LeanLeftArm { get; protected internal set; }
        public double LeanTrunk { get; protected internal set; }
        public double LeanRightLeg { get; protected internal set; }
        public double LeanLeftLeg { get; protected internal set; }
        public double PercentLeanRightArm { get; protected internal set; }
        public double PercentLeanLeftArm { get; protected internal set; }
        public double PercentLeanTrunk { get; protected internal set; }
        public double PercentLeanRightLeg { get; protected internal set; }
        public double PercentLeanLeftLeg { get; protected internal set; }
        public double PercentIdealLeanRightArm { get; protected internal set; }
        public double PercentIdealLeanLeftArm { get; protected internal set; }
        public double PercentIdealLeanTrunk { get; protected internal set; }
        public double PercentIdealLeanRightLeg { get; protected internal set; }
        public double PercentIdealLeanLeftLeg { get; protected internal set; }
        /// <summary>
        /// The segment edema properties are named with mixed casing, EDEMA for arms and trunk and
        /// Edema for legs. Any code that looks them up by name must match each spelling exactly.
        /// </summary>
        public double ECFTBFRightArmEDEMA { get; protected internal set; }
        public double ECFTBFLeftArmEDEMA { get; protected internal set; }
        public double ECFTBFTrunkEDEMA { get; protected internal set; }
        public double ECFTBFRightLegEdema { get; protected internal set; }
        public double ECFTBFLeftLegEdema { get; protected internal set; }
        public double ECWTBWRightArmEDEMA { get; protected internal set; }
        public double ECWTBWLeftArmEDEMA { get; protected internal set; }
        public double ECWTBWTrunkEDEMA { get; protected internal set; }
        public double ECWTBWRightLegEdema { get; protected internal set; }
        public double ECWTBWLeftLegEdema { get; protected internal set; }
        public double ECFTBFEdema { get; protected internal set; }
        public double ECWTBWEdema { get; protected internal set; }
        public double PercentPROTEIN { get; protected internal set; }
        public double PercentMINERAL { get; protected internal set; }
        public double PercentBodyFatMass { get; protected internal set; }
        public double PercentTotalBodyWater { get; protected internal set; }
        public double TargetWeight { get; protected internal set; }
        public double WeightControl { get; protected internal set; }
        public double FatControl { get; protected internal set; }
        public double MuscleControl { get; protected internal set; }
        public double FitnessScore { get; protected internal set; }
        public double BCM { get; protected internal set; }
        public double BMR { get; protected internal set; }
        public double IdealBCM { get; protected internal set; }
        public double NECK { get; protected internal set; }
        public double CHEST { get; protected internal set; }
        public double Abdomen { get; protected internal set; }
        public double RightTHIGH { get; protected internal set; }
        public double ArmCircumferenceLeg { get; protected internal set; }
        public double HIP { get; protected internal set; }
        public double LeftTHIGH { get; protected internal set; }
        public double AMC { get; protected internal set; }
        public double VisceralFatArea { get; protected internal set; }
        public double ArmCircumferenceRight { get; protected internal set; }
        public double BSD { get; protected internal set; }
        public double BodyDensity { get; protected internal set; }
        public double FluidRightArm { get; protected internal set; }
        public double FluidLeftArm { get; protected internal set; }
        public double FluidTrunk { get; protected internal set; }
        public double FluidRightLeg { get; protected internal set; }
        public double FluidLeftLeg { get; protected internal set; }
        public double IdealPercentBodyFat { get; protected internal set; }
        public double IRA1 { get; protected internal set; }
        public double ILA1 { get; protected internal set; }
        public double IT1 { get; protected internal set; }
        public double IRL1 { get; protected internal set; }
        public double ILL1 { get; protected internal set; }
        public double IRA5 { get; protected internal set; }
        public double ILA5 { get; protected internal set; }
        public double IT5 { get; protected internal set; }
        public double IRL5 { get; protected internal set; }
        public double ILL5 { get; protected internal set; }
        public double IRA50 { get; protected internal set; }
        public double ILA50 { get; protected internal set; }
        public double IT50 { get; protected internal set; }
        public double IRL50 { get; protected internal set; }
        public double ILL50 { get; protected internal set; }
        public double IRA250 { get; protected internal set; }
        public double ILA250 { get; protected internal set; }
        public double IT250 { get; protected internal set; }
        public double IRL250 { get; protected internal set; }
        public double ILL250 { get; protected internal set; }
        public double IRA500 { get; protected internal set; }
        public double ILA500 { get; protected internal set; }
        public double IT500 { get; protected internal set; }
        public double IRL500 { get; protected internal set; }
        public double ILL500 { get; protected internal set; }
        public double IRA1M { get; protected internal set; }
        public double ILA1M { get; protected internal set; }
        public double IT1M { get; protected internal set; }
        public double IRL1M { get; protected internal set; }
        public double ILL1M { get; protected internal set; }
        public double XRA5 { get; protected internal set; }
        public double XLA5 { get; protected internal set; }
        public double XTR5 { get; protected internal set; }
        public double XRL5 { get; protected internal set; }
        public double XLL5 { get; protected internal set; }
        public double XRA50 { get; protected internal set; }
        public double XLA50 { get; protected internal set; }
        public double XTR50 { get; protected internal set; }
        public double XRL50 { get; protected internal set; }
        public double XLL50 { get; protected internal set; }
        public double XRA250 { get; protected internal set; }
        public double XLA250 { get; protected internal set; }
        public double XTR250 { get; protected internal set; }
        public double XRL250 { get; protected internal set; }
        public double XLL250 { get; protected internal set; }
        public double IdealSoftLeanMass { get; protected internal set; }
        public double IdealFatFreeMass { get; protected internal set; }
        public double PercentFatFreeMass { get; protected internal set; }
        public double IdealHeight { get; protected internal set; }
        /// <summary>
        /// Range bounds are plain doubles with no rule that MIN is at most MAX. Both ends are
        /// whatever was last assigned.
        /// </summary>
        public double ICW_MAX { get; protected internal set; }
        public double ICW_MIN { get; protected internal set; }
        public double ECW_MAX { get; protected internal set; }
        public double ECW_MIN { get; protected internal set; }
        public double PROTEIN_MAX { get; protected internal set; }
        public double PROTEIN_MIN { get; protected internal set; }
        public double MINERAL_MAX { get; protected internal set; }
        public double MINERAL_MIN { get; protected internal set; }
        public double BodyFatMassMAX { get; protected internal set; }
        public double BodyFatMassMIN { get; protected internal set; }
        public double WeightMAX { get; protected internal set; }
        public double WeightMIN { get; protected internal set; }
        public double SkeletalMuscleMassMAX { get; protected internal set; }
        public double SkeletalMuscleMassMIN { get; protected internal set; }
        public double BMI_MAX { get; protected internal set; }
        public double BMI_MIN { get; protected internal set; }
        public double PercentBodyFatMAX { get; protected internal set; }
        public double PercentBodyFatMIN { get; protected internal set; }
        public double WaistHipRatioMAX { get; protected internal set; }
        public double WaistHipRatioMIN { get; protected internal set; }
        public double ObesityMAX { get; protected internal set; }
        public double ObesityMIN { get; protected internal set; }
        public double BodyCellMassMAX { get; protected internal set; }
        public double BodyCellMassMIN { get; protected internal set; }
        public double BornMineralContentsMAX { get; protected internal set; }
        public double BornMineralContentsMIN { get; protected internal set; }
        public double PercentBodyFatMassMAX { get; protected internal set; }
        public double PercentBodyFatMassMIN { get; protected internal set; }
        public double BMRMAX { get; protected internal set; }
        /// <summary>
        /// BMRMINv and BMRMIN, declared further down, are both public and independent. A reader
        /// must pick the one its writer fills.
        /// </summary>
        public double BMRMINv { get; protected internal set; }
        public double CCHEST { get; protected internal set; }
        public double CABD { get; protected internal set; }
        public double CACR { get; protected internal set; }
        public double CACL { get; protected internal set; }
        public double CTHIGHR { get; protected internal set; }
        public double CTHIGHL { get; protected internal set; }
        public double FCHEST { get; protected internal set; }
        public double FABD { get; protected internal set; }
        public double FACR { get; protected internal set; }
        public double FACL { get; protected internal set; }
        public double FTHIGHR { get; protected internal set; }
        public double FTHIGHL { get; protected internal set; }
        public double INECK { get; protected internal set; }
        public double ICHEST { get; protected internal set; }
        public double IABD { get; protected internal set; }
        public double IHIP { get; protected internal set; }
        public double IACR { get; protected internal set; }
        public double IACL { get; protected internal set; }
        public double ITHIGHR { get; protected internal set; }
        public double ITHIGHL { get; protected internal set; }
        public double ICCHEST { get; protected internal set; }
        public double ICABD { get; protected internal set; }
        public double ICACR { get; protected internal set; }
        public double ICACL { get; protected internal set; }
        public double ICTHIGHR { get; protected internal set; }
        public double ICTHIGHL { get; protected internal set; }
        public double IFCHEST { get; protected internal set; }
        public double IFABD { get; protected internal set; }
        public double IFACR { get; protected internal set; }
        public double IFACL { get; protected internal set; }
        public double IFTHIGHR { get; protected internal set; }
        public double IFTHIGHL { get; protected internal set; }
        public double DNECK { get; protected internal set; }
        public double DCHEST { get; protected internal set; }
        public double DABD { get; protected internal set; }
        public double DHIP { get; protected internal set; }
        public double DACR { get; protected internal set; }
        public double DACL { get; protected internal set; }
        public double DTHIGHR { get; protected internal set; }
        public double DTHIGHL { get; protected internal set; }
        public double DCCHEST { get; protected internal set; }
        public double DCABD { get; protected internal set; }
        public double DCACR { get; protected internal set; }
        public double DCACL { get; protected internal set; }
        public double DCTHIGHR { get; protected internal set; }
        public double DCTHIGHL { get; protected internal set; }
        public double DFCHEST { get; protected internal set; }
        public double DFABD { get; protected internal set; }
        public double DFACR { get; protected internal set; }
        public double DFACL { get; protected internal set; }
        public double DFTHIGHR { get; protected internal set; }
        public double DFTHIGHL { get; protected internal set; }
        public double SegmentLeanRightArm { get; protected internal set; }
        public double SegmentLeanLeftArm { get; protected internal set; }
        public double SegmentLeanTrunk { get; protected internal set; }
        public double SegmentLeanRightLeg { get; protected internal set; }
        public double SegmentLeanLeftLeg { get; protected internal set; }
        /// <summary>
        /// Declared apart from BMRMAX and BMRMINv. It has its own storage.
        /// </summary>
        public double BMRMIN { get; protected internal set; }
        public double IRA20 { get; protected internal set; }
        public double ILA20 { get; protected internal set; }
        public double IT20 { get; protected internal set; }
        public double IRL20 { get; protected internal set; }
        public double ILL20 { get; protected internal set; }
        public double IRA100 { get; protected internal set; }
        public double ILA100 { get; protected internal set; }
        public double IT100 { get; protected internal set; }
        public double IRL100 { get; protected internal set; }
        public double ILL100 { get; protected internal set; }
        public double RBMR { get; protected internal set; }
        public double TotalBodyWaterMAX { get; protected internal set; }
        public double TotalBodyWaterMIN { get; protected internal set; }
        public double FatFreeMassMAX { get; protected internal set; }
        public double FatFreeMassMIN { get; protected internal set; }
        public double PercentSegmentFatRightArm { get; protected internal set; }
        public double PercentSegmentFatLeftArm { get; protected internal set; }
        public double PercentSegmentFatTrunk { get; protected internal set; }
        public double PercentSegmentFatRightLeg { get; protected internal set; }
        public double PercentSegmentFatLeftLeg { get; protected internal set; }
        public double ETYPE3 { get; protected internal set; }
        public double Height { get; protected internal set; }
        /// <summary>
        /// Protein and Mineral are distinct from ProteinMass and MineralMass. The demo fills only
        /// the Mass versions, so Protein and Mineral stay -1 there.
        /// </summary>
        public double Protein { get; protected internal set; }
        public double Mineral { get; protected internal set; }
        public double ProteinMax { get; protected internal set; }
        public double ProteinMin { get; protected internal set; }
        public double MineralMax { get; protected internal set; }
        public double MineralMin { get; protected internal set; }
        public double STHYG1 { get; protected internal set; }
        public double STHYG2 { get; protected internal set; }
        public double STHYG3 { get; protected internal set; }
        /// <summary>
        /// The phase-angle properties end the class's data members. Each is independent and starts
        /// at -1.
        /// </summary>
        public double PhaseAngle5khzLA { get; protected internal set; }
        public double PhaseAngle5khzRA { get; protected internal set; }
        public double PhaseAngle5khzLL { get; protected internal set; }
        public double PhaseAngle5khzRL { get; protected internal set; }
        public double PhaseAngle5khzTR { get; protected internal set; }
        public double PhaseAngle50khzLA { get; protected internal set; }
        public double PhaseAngle50khzRA { get; protected internal set; }
        public double PhaseAngle50khzLL { get; protected internal set; }
        public double PhaseAngle50khzRL { get; protected internal set; }
        public double PhaseAngle50khzTR { get; protected internal set; }
        public double PhaseAngle250khzLA { get; protected internal set; }
        public double PhaseAngle250khzRA { get; protected internal set; }
        public double PhaseAngle250khzLL { get; protected internal set; }
        public double PhaseAngle250khzRL { get; protected internal set; }
        public double PhaseAngle250khzTR { get; protected internal set; }
        #endregion

        #region Methods
        /// <summary>
        /// Converts the device's compact timestamp text to a DateTime. On failure it logs the error
        /// and falls back to the current time.
        /// </summary>
        public static DateTime InBodyLongDateTimeStringToDateTime(string inBodyLongDateTimeString)
        {
            // Parsing is all or nothing. There is no partial result, so a string with a valid date
            // and a bad time still ends in the catch.
            try
            {
                // The text must be exactly 14 digits in year, month, day, hour, minute, second
                // order, for example "20240131083005" for 31 Jan 08:30:05. It is read with the
                // invariant culture, so the machine's regional settings don't change the result.
                // Null, shorter or longer text, or an impossible date such as month 13 throws and
                // goes to the catch.
                return DateTime.ParseExact(inBodyLongDateTimeString, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Only text longer than 14 characters reaches the dialog. The dialog caption is
                // the numeric code of the 15th character. Null or shorter text goes straight to
                // logging.
                if (inBodyLongDateTimeString != null && inBodyLongDateTimeString.Length > 14)
                {
                    // MessageBox.Show is modal, so logging and the fallback return wait until the
                    // user closes the dialog. That happens on whatever thread called this method.
                    MessageBox.Show(inBodyLongDateTimeString, ((byte)inBodyLongDateTimeString[14]).ToString());
                }
                // Logs the raw input together with the exception for every failure, whether or not
                // the dialog was shown. Null input logs as "DateTime Format:" followed by nothing.
                logger.Error("DateTime Format:" + inBodyLongDateTimeString, ex);
                // A failed conversion never throws to the caller. It returns the current local
                // time instead. A caller can't tell a parse failure from a measurement taken just
                // now, except through the error log.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Produces the same 14-digit pattern that InBodyLongDateTimeStringToDateTime reads, so a
        /// value written here converts back to the same second. Milliseconds are dropped. The
        /// culture is not fixed here, unlike the parse side.
        /// </summary>
        public static string DateTimeToInBodyLongDateTimeString(DateTime dateTime)
        {
            // Custom format digits are written in 24-hour form. A time of 08:30:05.999 becomes
            // "083005", truncated and not rounded up to the next second.
            return dateTime.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Turns one text field into a number rounded to two decimals. Unparsable input becomes -1,
        /// matching the constructor's "not supplied" marker.
        /// </summary>
        public static double ParseDouble(string value)
        {
            // Uninitialised until TryParse runs. TryParse always assigns it, with 0 on failure,
            // which the branch below then replaces with -1.
            double d;
            // TryParse uses the invariant culture, so a decimal point is read the same way on
            // machines with any regional settings. Null, empty or non-numeric
            // text fails and yields the -1 "not supplied" marker.
            if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d))
            {
                // A failed parse becomes the -1 marker here, not TryParse's 0. An unreadable field
                // therefore never shows up as a real zero reading.
                d = -1;
            }

            // Rounds to two decimals, for example "72.456" becomes 72.46. The -1 marker passes
            // through unchanged. Math.Round's default midpoint rule rounds halves to the even
            // digit.
            d = Math.Round(d, 2);
            // Leading and trailing spaces, a sign and an exponent are accepted, so " 7.5e1 " gives
            // 75. With AllowThousands and the invariant culture, a comma is a group separator:
            // "1,234.5" gives 1234.5, and "72,5" gives 725, not 72.5. Text "-1", or "-1.004" after
            // rounding, gives the same -1 as a failure. Halves go to even: "0.125" gives 0.12.
            return d;
        }

        /// <summary>
        /// Builds a result with a fixed set of plausible values for use without a device. Only the
        /// fields assigned below are filled; every other numeric value stays at -1.
        /// </summary>
        public static InBodyResult GetDemoValues()
        {
            // The constructor runs first, so every field not set below keeps its -1 default.
            InBodyResult result = new InBodyResult();
            
            // Demo values are assigned directly, not through ParseDouble, so they are whole
            // numbers with no rounding step.
            result.BCM = 20;
            result.BMR = 2200;
            // The demo masses are consistent with each other. Body fat 20 plus fat-free mass 66
            // equals weight 86. Extracellular 20 plus intracellular 40 water equals total body
            // water 60.
            result.BodyFatMass = 20;
            // PercentBodyFat below agrees with these masses: 20 / 86 is about 23.3 percent, stored
            // as 23.
            result.FatFreeMass = 66;
            result.Weight = 86;
            // Only the demo sets DateOfMeasurement. A plain constructed result leaves it at
            // DateTime's default value.
            result.DateOfMeasurement = DateTime.Now;
            result.TotalBodyWater = 60;
            result.ExtraCellularWater = 20;
            result.InterCellularWater = 40;
            // Left and right segments get equal values here and in the fluid and lean groups
            // below, so the demo describes a symmetric body.
            result.PercentSegmentFatLeftArm = 20;
            result.PercentSegmentFatLeftLeg = 18;
            result.PercentSegmentFatRightArm=20;
            result.PercentSegmentFatRightLeg=18;
            result.PercentSegmentFatTrunk = 22;
            // The trunk gets the largest fluid and lean share. Arms get the smallest.
            result.FluidTrunk = 20;
            result.FluidLeftArm = 3;
            result.FluidLeftLeg = 6;
            result.FluidRightArm=3;
            result.FluidRightLeg=6;
            result.LeanLeftArm = 5;
            result.LeanLeftLeg = 10;
            result.LeanRightArm = 5;
            result.LeanRightLeg = 10;
            result.LeanTrunk = 20;
            // Only MineralMass and ProteinMass are set. Protein, Mineral and their range bounds
            // stay at -1.
            result.MineralMass = 8;
            result.PercentBodyFat = 23;
            result.ProteinMass = 10;
            // SkeletalMuscleMass 40 sits below SoftLeanMass 48. The Ideal and range values for
            // both stay -1, so a range display has no bounds in demo mode.
            result.SoftLeanMass = 48;
            result.SkeletalMuscleMass = 40;
            // VisceralFatArea is the last value filled. Every property not assigned above, the
            // Ideal, range, impedance and phase-angle values included, keeps its -1 from the
            // constructor.
            result.VisceralFatArea = 100;

            // A new instance is built on each call. Changing the returned result does not affect
            // later demo results.
            return result;
        }
        #endregion

        #region Evaluations
        /// <summary>
        /// Each rating category has its own numbering, and the same number means different things
        /// in different enums. For example, Normal is 0 here and in the body-water, edema and
        /// balance enums, but 1 in most others. Convert a device code only through the matching
        /// enum, never by comparing raw numbers across enums. Undefined is -1 in every enum, in
        /// line with the -1 "not supplied" marker used for the measurement values.
        /// </summary>
        public enum InBodyLifePatternEvaluation { Normal = 0, Alert = 1, Risky = 2, HighlyRisky = 3, Undefined = -1 };
        /// <summary>
        /// default(InBodyWeightEvaluation) is 0, which is Under, not Undefined. An enum field that
        /// was never assigned therefore reads as underweight.
        /// </summary>
        public enum InBodyWeightEvaluation { Normal = 1, Under = 0, Over = 2, Undefined = -1 };
        /// <summary>
        /// Same numbering as the weight enum, but 2 is named Strong. A weight code cast here means
        /// Strong, not Over.
        /// </summary>
        public enum InBodySMMEvaluation { Normal = 1, Under = 0, Strong = 2, Undefined = -1 };
        public enum InBodyFatEvaluation { Normal = 1, Deficient = 0, Excessive = 2, Undefined = -1 };
        /// <summary>
        /// BMI adds a fourth level, ExtremelyOver = 3, which has no counterpart in the weight enum.
        /// Casting that 3 to InBodyWeightEvaluation gives an unnamed value without an error.
        /// </summary>
        public enum InBodyBMIEvaluation { Normal = 1, Under = 0, Over = 2, ExtremelyOver = 3, Undefined = -1 };
        public enum InBodyMuscleEvaluation { Normal = 1, Muscular = 2, Weak = 0, Undefined = -1 };
        /// <summary>
        /// No member is 0, so default(InBodyWHREvaluation) is an unnamed value, neither Normal nor
        /// Undefined. The obesity and PBFI enums have the same gap.
        /// </summary>
        public enum InBodyWHREvaluation { Normal = 1, Obese = 2, ExtremelyObese = 3, Undefined = -1 };
        /// <summary>
        /// The lower and upper muscle enums share their numbers with InBodyMuscleEvaluation, but 2
        /// is named Developed instead of Muscular.
        /// </summary>
        public enum InBodyLowerMuscleEvaluation { Normal = 1, Developed = 2, Weak = 0, Undefined = -1 };
        public enum InBodyObesityEvaluation { Normal = 1, Obese = 2, ExtremelyObese = 3, Undefined = -1 };
        public enum InBodyUpperMuscleEvaluation { Normal = 1, Developed = 2, Weak = 0, Undefined = -1 };
        /// <summary>
        /// Under is 1 here, while in the weight and BMI enums Under is 0.
        /// </summary>
        public enum InBodyBodyWaterEvaluation { Normal = 0, Under = 1, Undefined = -1 };
        /// <summary>
        /// Edema ratings grow with the number: 0 is Normal, and 2 is the strongest level.
        /// </summary>
        public enum InBodyEdemaEvaluation { Normal = 0, SlightEdema = 1, Edema = 2, Undefined = -1 };
        /// <summary>
        /// The three balance enums share the same values. A code read for one of them can be cast
        /// to another only because these numbers match, so keep them in step.
        /// </summary>
        public enum InBodyUpperLowerEvaluation { Balanced = 0, SlightlyUnbalanced = 1, ExtremelyUnbalanced = 2, Undefined = -1 };
        /// <summary>
        /// Only these three enums share names as well as numbers. Other enums with matching numbers
        /// use different names.
        /// </summary>
        public enum InBodyUpperEvaluation { Balanced = 0, SlightlyUnbalanced = 1, ExtremelyUnbalanced = 2, Undefined = -1 };
        public enum InBodyLowerEvaluation { Balanced = 0, SlightlyUnbalanced = 1, ExtremelyUnbalanced = 2, Undefined = -1 };
        /// <summary>
        /// Same values and names as the WHR and obesity enums. Each is still a separate type and
        /// needs an explicit cast between them.
        /// </summary>
        public enum InBodyPBFIEvaluation { Normal = 1, Obese = 2, ExtremelyObese = 3, Undefined = -1 };
        /// <summary>
        /// Matches InBodyFatEvaluation's numbers, but names 0 and 2 Under and Over instead of
        /// Deficient and Excessive.
        /// </summary>
        public enum InBodyFat { Normal = 1, Under = 0, Over = 2, Undefined = -1 };
        /// <summary>
        /// Only 0 and 1 are named here and in the protein enum. A device code of 2 cast to either
        /// gives an unnamed value, which is not Undefined.
        /// </summary>
        public enum InBodyMineralEvaluation { Normal = 1, Deficient = 0, Undefined = -1 };
        /// <summary>
        /// Like every enum here, Undefined is -1. Casting the -1 measurement marker to any of these
        /// enums yields Undefined.
        /// </summary>
        public enum InBodyProteinEvaluation { Normal = 1, Deficient = 0, Undefined = -1 };
        #endregion
    }
}
