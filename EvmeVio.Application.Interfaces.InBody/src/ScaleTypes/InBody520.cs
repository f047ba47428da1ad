/*
 * Converts between an InBodyParameterSet and the text strings a scale exchanges, using fixed field
 * positions. ProcessParameters flattens the parameter set into one '$'-terminated string of eight
 * fields; it logs any Race or Unit value but does not include it. ProcessInBodyResult splits a
 * reply on the ESC character (char 27) and maps numbered fields onto a new InBodyResult. It hands
 * date, number and evaluation-data conversion to InBodyResult helpers and to InBodyEvaluationData.
 * The two methods are independent: neither needs the other to have run first, and the only shared
 * member is the logger.
 */
namespace EvmeVio.Application.Interfaces.InBody.ScaleTypes {
	#region Using Directives

	using System;
	using log4net;

	#endregion

	/// <summary>
	/// Keeps no per-call data; its only field is the logger, so calls on one instance do not affect
	/// each other.
	/// </summary>
	public class InBody520: IInbodyScaleType
	{
		#region Fields

		/// <summary>
		/// Logger named after this class; only ProcessParameters writes to it, for the Race and
		/// Unit warnings.
		/// </summary>
		private readonly ILog _logger = LogManager.GetLogger(typeof(InBody520));

		#endregion

		#region Methods

		/// <summary>
		/// Reads every value by absolute index, so the reply must hold at least 139 ESC-separated
		/// fields (indices 0 to 138). A shorter reply throws IndexOutOfRangeException and no result
		/// is returned, while any fields after index 138 are ignored. A null reply throws
		/// NullReferenceException at the Split call. What happens when a field does not parse is
		/// decided by InBodyResult.ParseDouble, InBodyResult.InBodyLongDateTimeStringToDateTime and
		/// the InBodyEvaluationData constructor.
		/// </summary>
		public InBodyResult ProcessInBodyResult(string result)
		{
			// Split keeps empty entries, so two separators in a row still count as a field and
			// later positions stay aligned; for example "a" ESC ESC "b" splits into three
			// elements, "a", "" and "b", with the empty one at index 1.
			string[] splitString = result.Split((char)27);

			// Positions used: 0 holds the date-time string, 1 the weight and 3 the evaluation
			// data; indices 4 to 61 and 68 to 138 each fill one property in the order listed.
			// Indices 2 and 62 to 67 are never read, so their content has no effect on the result.
			// The initializer runs left to right, so a short reply throws at the first index it
			// lacks.
			var inBodyResult = new InBodyResult
			{
				DATETIMES = InBodyResult.InBodyLongDateTimeStringToDateTime(splitString[0]),
				Weight = InBodyResult.ParseDouble(splitString[1]),
				EvaluationData = new InBodyEvaluationData(splitString[3]),
				InterCellularWater = InBodyResult.ParseDouble(splitString[4]),
				ExtraCellularWater = InBodyResult.ParseDouble(splitString[5]),
				ProteinMass = InBodyResult.ParseDouble(splitString[6]),
				MineralMass = InBodyResult.ParseDouble(splitString[7]),
				BodyFatMass = InBodyResult.ParseDouble(splitString[8]),
				TotalBodyWater = InBodyResult.ParseDouble(splitString[9]),
				SoftLeanMass = InBodyResult.ParseDouble(splitString[10]),
				FatFreeMass = InBodyResult.ParseDouble(splitString[11]),
				BornMineralContents = InBodyResult.ParseDouble(splitString[12]),
				IdealIntercellularWater = InBodyResult.ParseDouble(splitString[13]),
				IdealExtracellularWater = InBodyResult.ParseDouble(splitString[14]),
				IPROTEIN = InBodyResult.ParseDouble(splitString[15]),
				IMINERAL = InBodyResult.ParseDouble(splitString[16]),
				IdealBodyFatMass = InBodyResult.ParseDouble(splitString[17]),
				IdealTotalBodyWater = InBodyResult.ParseDouble(splitString[18]),
				IdealBornMineralContents = InBodyResult.ParseDouble(splitString[19]),
				IdealWeight = InBodyResult.ParseDouble(splitString[20]),
				PercentWeight = InBodyResult.ParseDouble(splitString[21]),
				SkeletalMuscleMass = InBodyResult.ParseDouble(splitString[22]),
				IdealSkeletalMuscleMass = InBodyResult.ParseDouble(splitString[23]),
				PercentSkeletalMuscleMass = InBodyResult.ParseDouble(splitString[24]),
				PFATNEW = InBodyResult.ParseDouble(splitString[25]),
				BMI = InBodyResult.ParseDouble(splitString[26]),
				IdealBMI = InBodyResult.ParseDouble(splitString[27]),
				PercentBodyFat = InBodyResult.ParseDouble(splitString[28]),
				WaistHipRatio = InBodyResult.ParseDouble(splitString[29]),
				IdealWHR = InBodyResult.ParseDouble(splitString[30]),
				LeanRightArm = InBodyResult.ParseDouble(splitString[31]),
				LeanLeftArm = InBodyResult.ParseDouble(splitString[32]),
				LeanTrunk = InBodyResult.ParseDouble(splitString[33]),
				LeanRightLeg = InBodyResult.ParseDouble(splitString[34]),
				LeanLeftLeg = InBodyResult.ParseDouble(splitString[35]),
				PercentLeanRightArm = InBodyResult.ParseDouble(splitString[36]),
				PercentLeanLeftArm = InBodyResult.ParseDouble(splitString[37]),
				PercentLeanTrunk = InBodyResult.ParseDouble(splitString[38]),
				PercentLeanRightLeg = InBodyResult.ParseDouble(splitString[39]),
				PercentLeanLeftLeg = InBodyResult.ParseDouble(splitString[40]),
				PercentIdealLeanRightArm = InBodyResult.ParseDouble(splitString[41]),
				PercentIdealLeanLeftArm = InBodyResult.ParseDouble(splitString[42]),
				PercentIdealLeanTrunk = InBodyResult.ParseDouble(splitString[43]),
				PercentIdealLeanRightLeg = InBodyResult.ParseDouble(splitString[44]),
				PercentIdealLeanLeftLeg = InBodyResult.ParseDouble(splitString[45]),
				ECFTBFRightArmEDEMA = InBodyResult.ParseDouble(splitString[46]),
				ECFTBFLeftArmEDEMA = InBodyResult.ParseDouble(splitString[47]),
				ECFTBFTrunkEDEMA = InBodyResult.ParseDouble(splitString[48]),
				ECFTBFRightLegEdema = InBodyResult.ParseDouble(splitString[49]),
				ECFTBFLeftLegEdema = InBodyResult.ParseDouble(splitString[50]),
				ECWTBWRightArmEDEMA = InBodyResult.ParseDouble(splitString[51]),
				ECWTBWLeftArmEDEMA = InBodyResult.ParseDouble(splitString[52]),
				ECWTBWTrunkEDEMA = InBodyResult.ParseDouble(splitString[53]),
				ECWTBWRightLegEdema = InBodyResult.ParseDouble(splitString[54]),
				ECWTBWLeftLegEdema = InBodyResult.ParseDouble(splitString[55]),
				ECFTBFEdema = InBodyResult.ParseDouble(splitString[56]),
				ECWTBWEdema = InBodyResult.ParseDouble(splitString[57]),
				PercentPROTEIN = InBodyResult.ParseDouble(splitString[58]),
				PercentMINERAL = InBodyResult.ParseDouble(splitString[59]),
				PercentBodyFatMass = InBodyResult.ParseDouble(splitString[60]),
				PercentTotalBodyWater = InBodyResult.ParseDouble(splitString[61]),
				TargetWeight = InBodyResult.ParseDouble(splitString[68]),
				WeightControl = InBodyResult.ParseDouble(splitString[69]),
				FatControl = InBodyResult.ParseDouble(splitString[70]),
				MuscleControl = InBodyResult.ParseDouble(splitString[71]),
				FitnessScore = InBodyResult.ParseDouble(splitString[72]),
				BCM = InBodyResult.ParseDouble(splitString[73]),
				BMR = InBodyResult.ParseDouble(splitString[74]),
				IdealBCM = InBodyResult.ParseDouble(splitString[75]),
				NECK = InBodyResult.ParseDouble(splitString[76]),
				CHEST = InBodyResult.ParseDouble(splitString[77]),
				Abdomen = InBodyResult.ParseDouble(splitString[78]),
				RightTHIGH = InBodyResult.ParseDouble(splitString[79]),
				ArmCircumferenceLeg = InBodyResult.ParseDouble(splitString[80]),
				HIP = InBodyResult.ParseDouble(splitString[81]),
				LeftTHIGH = InBodyResult.ParseDouble(splitString[82]),
				AMC = InBodyResult.ParseDouble(splitString[83]),
				VisceralFatArea = InBodyResult.ParseDouble(splitString[84]),
				ArmCircumferenceRight = InBodyResult.ParseDouble(splitString[85]),
				BSD = InBodyResult.ParseDouble(splitString[86]),
				BodyDensity = InBodyResult.ParseDouble(splitString[87]),
				FluidRightArm = InBodyResult.ParseDouble(splitString[88]),
				FluidLeftArm = InBodyResult.ParseDouble(splitString[89]),
				FluidTrunk = InBodyResult.ParseDouble(splitString[90]),
				FluidRightLeg = InBodyResult.ParseDouble(splitString[91]),
				FluidLeftLeg = InBodyResult.ParseDouble(splitString[92]),
				IdealPercentBodyFat = InBodyResult.ParseDouble(splitString[93]),
				IRA1 = InBodyResult.ParseDouble(splitString[94]),
				ILA1 = InBodyResult.ParseDouble(splitString[95]),
				IT1 = InBodyResult.ParseDouble(splitString[96]),
				IRL1 = InBodyResult.ParseDouble(splitString[97]),
				ILL1 = InBodyResult.ParseDouble(splitString[98]),
				IRA5 = InBodyResult.ParseDouble(splitString[99]),
				ILA5 = InBodyResult.ParseDouble(splitString[100]),
				IT5 = InBodyResult.ParseDouble(splitString[101]),
				IRL5 = InBodyResult.ParseDouble(splitString[102]),
				ILL5 = InBodyResult.ParseDouble(splitString[103]),
				IRA50 = InBodyResult.ParseDouble(splitString[104]),
				ILA50 = InBodyResult.ParseDouble(splitString[105]),
				IT50 = InBodyResult.ParseDouble(splitString[106]),
				IRL50 = InBodyResult.ParseDouble(splitString[107]),
				ILL50 = InBodyResult.ParseDouble(splitString[108]),
				IRA250 = InBodyResult.ParseDouble(splitString[109]),
				ILA250 = InBodyResult.ParseDouble(splitString[110]),
				IT250 = InBodyResult.ParseDouble(splitString[111]),
				IRL250 = InBodyResult.ParseDouble(splitString[112]),
				ILL250 = InBodyResult.ParseDouble(splitString[113]),
				IRA500 = InBodyResult.ParseDouble(splitString[114]),
				ILA500 = InBodyResult.ParseDouble(splitString[115]),
				IT500 = InBodyResult.ParseDouble(splitString[116]),
				IRL500 = InBodyResult.ParseDouble(splitString[117]),
				ILL500 = InBodyResult.ParseDouble(splitString[118]),
				IRA1M = InBodyResult.ParseDouble(splitString[119]),
				ILA1M = InBodyResult.ParseDouble(splitString[120]),
				IT1M = InBodyResult.ParseDouble(splitString[121]),
				IRL1M = InBodyResult.ParseDouble(splitString[122]),
				ILL1M = InBodyResult.ParseDouble(splitString[123]),
				XRA5 = InBodyResult.ParseDouble(splitString[124]),
				XLA5 = InBodyResult.ParseDouble(splitString[125]),
				XTR5 = InBodyResult.ParseDouble(splitString[126]),
				XRL5 = InBodyResult.ParseDouble(splitString[127]),
				XLL5 = InBodyResult.ParseDouble(splitString[128]),
				XRA50 = InBodyResult.ParseDouble(splitString[129]),
				XLA50 = InBodyResult.ParseDouble(splitString[130]),
				XTR50 = InBodyResult.ParseDouble(splitString[131]),
				XRL50 = InBodyResult.ParseDouble(splitString[132]),
				XLL50 = InBodyResult.ParseDouble(splitString[133]),
				XRA250 = InBodyResult.ParseDouble(splitString[134]),
				XLA250 = InBodyResult.ParseDouble(splitString[135]),
				XTR250 = InBodyResult.ParseDouble(splitString[136]),
				XRL250 = InBodyResult.ParseDouble(splitString[137]),
				XLL250 = InBodyResult.ParseDouble(splitString[138])
			}
;


			// The object is created fresh on each call; any InBodyResult property not assigned
			// above keeps the value it gets on construction.
			return inBodyResult;
		}

		/// <summary>
		/// Emits eight fields, each followed by '$', so the result always ends with a separator. In
		/// order they are InBodyID, Name, birthday, age, height, gender letter, the literal "Human"
		/// and the literal "0". Nothing is escaped, so InBodyID and Name must not contain '$'; an
		/// extra separator would shift every later field. A null InBodyID or Name becomes an empty
		/// field, because string concatenation treats null as empty. A null parameters argument
		/// throws NullReferenceException at the Race check.
		/// </summary>
		public string ProcessParameters(InBodyParameterSet parameters)
		{
			// Race is not part of the output; a non-empty value is only logged as a warning and
			// the method carries on.
			if(!string.IsNullOrEmpty(parameters.Race))
			{
				_logger.Warn("InBody race should be empty but contains '" + parameters.Race + "' instead.");
			}

			// Unit is handled the same way: it is logged when set and is left out of the returned
			// string.
			if(!string.IsNullOrEmpty(parameters.Unit))
			{
				_logger.Warn("InBody unit should be empty but contains '" + parameters.Unit + "' instead.");
			}

			// "yyyyMMdd" writes the birthday as eight digits with no separators. "##" and "###"
			// print only significant digits, so an age or height of 0 gives an empty field and 45
			// gives "45". A value wider than the pattern keeps all its digits: 105 with "##" gives
			// "105". If the value holds a fraction it is rounded, so 175.6 gives "176". Any Gender
			// other than Male, including an undefined enum value, is sent as "F". Example:
			// InBodyID 7, Name X, age 45, height 180 and Male give 7$X$yyyyMMdd$45$180$M$Human$0$.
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
