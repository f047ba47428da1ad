/*
 * Converts between an InBodyParameterSet and the text strings exchanged with a scale, by fixed
 * field positions. ProcessParameters builds an eight-field '$'-terminated request; it warns
 * through the logger about any Race or Unit value, which it leaves out. ProcessInBodyResult splits
 * a reply on ESC (char 27) and assigns fields 0 to 131, in order and one each, to a new
 * InBodyResult. Date, number and evaluation-data conversion go to InBodyResult helpers and to
 * InBodyEvaluationData. Neither method relies on the other or on earlier calls, and the logger is
 * the only field.
 */
namespace EvmeVio.Application.Interfaces.InBody.ScaleTypes
{
	#region Using Directives

	using System;
	using log4net;

	#endregion

	/// <summary>
	/// Holds no per-call data, so successive calls on one instance do not influence each other.
	/// </summary>
	public class InBody720 : IInbodyScaleType
	{
		#region Fields

		/// <summary>
		/// Logger keyed to this class; only ProcessParameters writes to it, when Race or Unit is
		/// set.
		/// </summary>
		private readonly ILog _logger = LogManager.GetLogger(typeof(InBody720));

		#endregion

		#region Methods

		/// <summary>
		/// Needs at least 132 ESC-separated fields, indices 0 to 131. Fewer throws
		/// IndexOutOfRangeException and nothing is returned, while extra trailing fields are
		/// ignored. A null reply fails at Split with NullReferenceException. Failure on a field
		/// that does not parse is left to InBodyResult.ParseDouble,
		/// InBodyResult.InBodyLongDateTimeStringToDateTime and the InBodyEvaluationData
		/// constructor.
		/// </summary>
		public InBodyResult ProcessInBodyResult(string result)
		{
			// Empty entries are kept, which preserves positions: "1" ESC ESC "3" yields three
			// elements, "1", "" and "3", not two. An empty weight field therefore still sits at
			// its own index.
			string[] splitString = result.Split((char)27);

			// The layout has no gaps: 0 is the date-time string, 1 the weight and 2 the evaluation
			// data, and each index from 3 to 131 fills one property in the order listed. For
			// example, TargetWeight at 61 directly follows PercentTotalBodyWater at 60. The
			// initializer runs left to right, so a short reply throws at the first index it lacks.
			var inBodyResult = new InBodyResult
			{
				DATETIMES = InBodyResult.InBodyLongDateTimeStringToDateTime(splitString[0]),
				Weight = InBodyResult.ParseDouble(splitString[1]),
				EvaluationData = new InBodyEvaluationData(splitString[2]),
				InterCellularWater = InBodyResult.ParseDouble(splitString[3]),
				ExtraCellularWater = InBodyResult.ParseDouble(splitString[4]),
				ProteinMass = InBodyResult.ParseDouble(splitString[5]),
				MineralMass = InBodyResult.ParseDouble(splitString[6]),
				BodyFatMass = InBodyResult.ParseDouble(splitString[7]),
				TotalBodyWater = InBodyResult.ParseDouble(splitString[8]),
				SoftLeanMass = InBodyResult.ParseDouble(splitString[9]),
				FatFreeMass = InBodyResult.ParseDouble(splitString[10]),
				BornMineralContents = InBodyResult.ParseDouble(splitString[11]),
				IdealIntercellularWater = InBodyResult.ParseDouble(splitString[12]),
				IdealExtracellularWater = InBodyResult.ParseDouble(splitString[13]),
				IPROTEIN = InBodyResult.ParseDouble(splitString[14]),
				IMINERAL = InBodyResult.ParseDouble(splitString[15]),
				IdealBodyFatMass = InBodyResult.ParseDouble(splitString[16]),
				IdealTotalBodyWater = InBodyResult.ParseDouble(splitString[17]),
				IdealBornMineralContents = InBodyResult.ParseDouble(splitString[18]),
				IdealWeight = InBodyResult.ParseDouble(splitString[19]),
				PercentWeight = InBodyResult.ParseDouble(splitString[20]),
				SkeletalMuscleMass = InBodyResult.ParseDouble(splitString[21]),
				IdealSkeletalMuscleMass = InBodyResult.ParseDouble(splitString[22]),
				PercentSkeletalMuscleMass = InBodyResult.ParseDouble(splitString[23]),
				PFATNEW = InBodyResult.ParseDouble(splitString[24]),
				BMI = InBodyResult.ParseDouble(splitString[25]),
				IdealBMI = InBodyResult.ParseDouble(splitString[26]),
				PercentBodyFat = InBodyResult.ParseDouble(splitString[27]),
				WaistHipRatio = InBodyResult.ParseDouble(splitString[28]),
				IdealWHR = InBodyResult.ParseDouble(splitString[29]),
				LeanRightArm = InBodyResult.ParseDouble(splitString[30]),
				LeanLeftArm = InBodyResult.ParseDouble(splitString[31]),
				LeanTrunk = InBodyResult.ParseDouble(splitString[32]),
				LeanRightLeg = InBodyResult.ParseDouble(splitString[33]),
				LeanLeftLeg = InBodyResult.ParseDouble(splitString[34]),
				PercentLeanRightArm = InBodyResult.ParseDouble(splitString[35]),
				PercentLeanLeftArm = InBodyResult.ParseDouble(splitString[36]),
				PercentLeanTrunk = InBodyResult.ParseDouble(splitString[37]),
				PercentLeanRightLeg = InBodyResult.ParseDouble(splitString[38]),
				PercentLeanLeftLeg = InBodyResult.ParseDouble(splitString[39]),
				PercentIdealLeanRightArm = InBodyResult.ParseDouble(splitString[40]),
				PercentIdealLeanLeftArm = InBodyResult.ParseDouble(splitString[41]),
				PercentIdealLeanTrunk = InBodyResult.ParseDouble(splitString[42]),
				PercentIdealLeanRightLeg = InBodyResult.ParseDouble(splitString[43]),
				PercentIdealLeanLeftLeg = InBodyResult.ParseDouble(splitString[44]),
				ECFTBFRightArmEDEMA = InBodyResult.ParseDouble(splitString[45]),
				ECFTBFLeftArmEDEMA = InBodyResult.ParseDouble(splitString[46]),
				ECFTBFTrunkEDEMA = InBodyResult.ParseDouble(splitString[47]),
				ECFTBFRightLegEdema = InBodyResult.ParseDouble(splitString[48]),
				ECFTBFLeftLegEdema = InBodyResult.ParseDouble(splitString[49]),
				ECWTBWRightArmEDEMA = InBodyResult.ParseDouble(splitString[50]),
				ECWTBWLeftArmEDEMA = InBodyResult.ParseDouble(splitString[51]),
				ECWTBWTrunkEDEMA = InBodyResult.ParseDouble(splitString[52]),
				ECWTBWRightLegEdema = InBodyResult.ParseDouble(splitString[53]),
				ECWTBWLeftLegEdema = InBodyResult.ParseDouble(splitString[54]),
				ECFTBFEdema = InBodyResult.ParseDouble(splitString[55]),
				ECWTBWEdema = InBodyResult.ParseDouble(splitString[56]),
				PercentPROTEIN = InBodyResult.ParseDouble(splitString[57]),
				PercentMINERAL = InBodyResult.ParseDouble(splitString[58]),
				PercentBodyFatMass = InBodyResult.ParseDouble(splitString[59]),
				PercentTotalBodyWater = InBodyResult.ParseDouble(splitString[60]),
				TargetWeight = InBodyResult.ParseDouble(splitString[61]),
				WeightControl = InBodyResult.ParseDouble(splitString[62]),
				FatControl = InBodyResult.ParseDouble(splitString[63]),
				MuscleControl = InBodyResult.ParseDouble(splitString[64]),
				FitnessScore = InBodyResult.ParseDouble(splitString[65]),
				BCM = InBodyResult.ParseDouble(splitString[66]),
				BMR = InBodyResult.ParseDouble(splitString[67]),
				IdealBCM = InBodyResult.ParseDouble(splitString[68]),
				NECK = InBodyResult.ParseDouble(splitString[69]),
				CHEST = InBodyResult.ParseDouble(splitString[70]),
				Abdomen = InBodyResult.ParseDouble(splitString[71]),
				RightTHIGH = InBodyResult.ParseDouble(splitString[72]),
				ArmCircumferenceLeg = InBodyResult.ParseDouble(splitString[73]),
				HIP = InBodyResult.ParseDouble(splitString[74]),
				LeftTHIGH = InBodyResult.ParseDouble(splitString[75]),
				AMC = InBodyResult.ParseDouble(splitString[76]),
				VisceralFatArea = InBodyResult.ParseDouble(splitString[77]),
				ArmCircumferenceRight = InBodyResult.ParseDouble(splitString[78]),
				BSD = InBodyResult.ParseDouble(splitString[79]),
				BodyDensity = InBodyResult.ParseDouble(splitString[80]),
				FluidRightArm = InBodyResult.ParseDouble(splitString[81]),
				FluidLeftArm = InBodyResult.ParseDouble(splitString[82]),
				FluidTrunk = InBodyResult.ParseDouble(splitString[83]),
				FluidRightLeg = InBodyResult.ParseDouble(splitString[84]),
				FluidLeftLeg = InBodyResult.ParseDouble(splitString[85]),
				IdealPercentBodyFat = InBodyResult.ParseDouble(splitString[86]),
				IRA1 = InBodyResult.ParseDouble(splitString[87]),
				ILA1 = InBodyResult.ParseDouble(splitString[88]),
				IT1 = InBodyResult.ParseDouble(splitString[89]),
				IRL1 = InBodyResult.ParseDouble(splitString[90]),
				ILL1 = InBodyResult.ParseDouble(splitString[91]),
				IRA5 = InBodyResult.ParseDouble(splitString[92]),
				ILA5 = InBodyResult.ParseDouble(splitString[93]),
				IT5 = InBodyResult.ParseDouble(splitString[94]),
				IRL5 = InBodyResult.ParseDouble(splitString[95]),
				ILL5 = InBodyResult.ParseDouble(splitString[96]),
				IRA50 = InBodyResult.ParseDouble(splitString[97]),
				ILA50 = InBodyResult.ParseDouble(splitString[98]),
				IT50 = InBodyResult.ParseDouble(splitString[99]),
				IRL50 = InBodyResult.ParseDouble(splitString[100]),
				ILL50 = InBodyResult.ParseDouble(splitString[101]),
				IRA250 = InBodyResult.ParseDouble(splitString[102]),
				ILA250 = InBodyResult.ParseDouble(splitString[103]),
				IT250 = InBodyResult.ParseDouble(splitString[104]),
				IRL250 = InBodyResult.ParseDouble(splitString[105]),
				ILL250 = InBodyResult.ParseDouble(splitString[106]),
				IRA500 = InBodyResult.ParseDouble(splitString[107]),
				ILA500 = InBodyResult.ParseDouble(splitString[108]),
				IT500 = InBodyResult.ParseDouble(splitString[109]),
				IRL500 = InBodyResult.ParseDouble(splitString[110]),
				ILL500 = InBodyResult.ParseDouble(splitString[111]),
				IRA1M = InBodyResult.ParseDouble(splitString[112]),
				ILA1M = InBodyResult.ParseDouble(splitString[113]),
				IT1M = InBodyResult.ParseDouble(splitString[114]),
				IRL1M = InBodyResult.ParseDouble(splitString[115]),
				ILL1M = InBodyResult.ParseDouble(splitString[116]),
				XRA5 = InBodyResult.ParseDouble(splitString[117]),
				XLA5 = InBodyResult.ParseDouble(splitString[118]),
				XTR5 = InBodyResult.ParseDouble(splitString[119]),
				XRL5 = InBodyResult.ParseDouble(splitString[120]),
				XLL5 = InBodyResult.ParseDouble(splitString[121]),
				XRA50 = InBodyResult.ParseDouble(splitString[122]),
				XLA50 = InBodyResult.ParseDouble(splitString[123]),
				XTR50 = InBodyResult.ParseDouble(splitString[124]),
				XRL50 = InBodyResult.ParseDouble(splitString[125]),
				XLL50 = InBodyResult.ParseDouble(splitString[126]),
				XRA250 = InBodyResult.ParseDouble(splitString[127]),
				XLA250 = InBodyResult.ParseDouble(splitString[128]),
				XTR250 = InBodyResult.ParseDouble(splitString[129]),
				XRL250 = InBodyResult.ParseDouble(splitString[130]),
				XLL250 = InBodyResult.ParseDouble(splitString[131])
			}
;

			// A new InBodyResult is built per call; properties not set above keep their
			// construction-time values.
			return inBodyResult;
		}

		/// <summary>
		/// Returns eight '$'-terminated fields: InBodyID, Name, birthday, age, height, gender
		/// letter, "Human" and "0". The trailing empty string adds nothing, so the text ends with
		/// '$'. Values are inserted unescaped, so InBodyID and Name must be free of '$' or later
		/// fields move. A null InBodyID or Name yields an empty field, since concatenation treats
		/// null as empty. A null parameters argument throws NullReferenceException at the first
		/// check.
		/// </summary>
		public string ProcessParameters(InBodyParameterSet parameters)
		{
			// A non-empty Race only produces a warning; execution continues and the value is not
			// sent.
			if(!string.IsNullOrEmpty(parameters.Race))
			{
				_logger.Warn("InBody race should be empty but contains '" + parameters.Race + "' instead.");
			}

			// The same applies to Unit: it is warned about when present and never written into the
			// result.
			if(!string.IsNullOrEmpty(parameters.Unit))
			{
				_logger.Warn("InBody unit should be empty but contains '" + parameters.Unit + "' instead.");
			}

			// "yyyyMMdd" gives an eight-digit birthday with no separators. "##" and "###" drop
			// insignificant zeros, so 0 becomes an empty field and 180 becomes "180". Extra digits
			// are kept, so 1000 with "###" gives "1000", and a fractional value is rounded, so
			// 45.5 with "##" gives "46". Male maps to "M", and every other Gender value, defined
			// or not, maps to "F". Example: InBodyID 3, Name Y, age 0, height 170 and Female give
			// 3$Y$yyyyMMdd$$170$F$Human$0$.
			return parameters.InBodyID + "$"
			       + parameters.Name + "$"
			       + parameters.Birthday.ToString("yyyyMMdd") + "$"
			       + parameters.Age.ToString("##") + "$"
			       + parameters.Height.ToString("###") + "$"
			       + (parameters.Gender == InBodyGender.Male ? "M" : "F") + "$"
			       + "Human" + "$"
			       + "0" + "$"
			       + "";
		}

		#endregion
	}
}
