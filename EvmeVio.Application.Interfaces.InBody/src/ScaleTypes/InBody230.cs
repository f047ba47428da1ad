/*
 * Converts between a parameter set and the two text formats of one scale model.
 * ProcessInBodyResult splits the device's result on ESC and copies each field by its fixed
 * position into a new InBodyResult, using ParseDouble for numbers and the date helper for field 0.
 * ProcessParameters builds the '$'-joined string sent to the device. The methods share no state
 * beyond the logger, so one instance can serve any number of measurements.
 */
using System;
using log4net;

namespace EvmeVio.Application.Interfaces.InBody.ScaleTypes
{
	/// <summary>
	/// Parses the escape-separated result string of this scale model and builds its outgoing
	/// parameter string.
	/// </summary>
	public class InBody230 : IInbodyScaleType
	{
		/// <summary>
		/// Logs the caught error for fields 58 to 67 and the warnings about race and unit.
		/// </summary>
		private readonly ILog _logger = log4net.LogManager.GetLogger(typeof(InBody230));
		/// <summary>
		/// Returns a new InBodyResult for every non-null input, even an empty one; a null result
		/// throws at Split.
		/// </summary>
		public InBodyResult ProcessInBodyResult ( string result )
		{
			// Fields are separated by ESC (0x1B); each array index is one fixed field, so
			// positions must not shift.
			string[] fields = result.Split ( new char[]{'\x001b'} );
			InBodyResult ibr = new InBodyResult ();
			// With fewer than 57 fields the basic values are left at their defaults and no error
			// is raised.
			if (fields.Length >= 57) {
				ibr.DATETIMES = InBodyResult.InBodyLongDateTimeStringToDateTime ( fields[0] );
				ibr.Weight = InBodyResult.ParseDouble ( fields[1] );
				ibr.BodyFatMass = InBodyResult.ParseDouble ( fields[2] );
				ibr.TotalBodyWater = InBodyResult.ParseDouble ( fields[3] );
				ibr.FatFreeMass = InBodyResult.ParseDouble ( fields[4] );
				ibr.SkeletalMuscleMass = InBodyResult.ParseDouble ( fields[5] );
				ibr.BMI = InBodyResult.ParseDouble ( fields[6] );
				ibr.PercentBodyFat = InBodyResult.ParseDouble ( fields[7] );
				ibr.WaistHipRatio = InBodyResult.ParseDouble ( fields[8] );
				ibr.SegmentLeanRightArm = InBodyResult.ParseDouble ( fields[9] );
				ibr.SegmentLeanLeftArm = InBodyResult.ParseDouble ( fields[10] );
				ibr.SegmentLeanTrunk = InBodyResult.ParseDouble ( fields[11] );
				ibr.SegmentLeanRightLeg = InBodyResult.ParseDouble ( fields[12] );
				ibr.SegmentLeanLeftLeg = InBodyResult.ParseDouble ( fields[13] );
				ibr.FatControl = InBodyResult.ParseDouble ( fields[14] );
				ibr.MuscleControl = InBodyResult.ParseDouble ( fields[15] );
				ibr.BMR = InBodyResult.ParseDouble ( fields[16] );
				ibr.LeanRightArm = InBodyResult.ParseDouble ( fields[17] );
				ibr.LeanLeftArm = InBodyResult.ParseDouble ( fields[18] );
				ibr.LeanTrunk = InBodyResult.ParseDouble ( fields[19] );
				ibr.LeanRightLeg = InBodyResult.ParseDouble ( fields[20] );
				ibr.LeanLeftLeg = InBodyResult.ParseDouble ( fields[21] );
				ibr.WeightMAX = InBodyResult.ParseDouble ( fields[22] );
				ibr.WeightMIN = InBodyResult.ParseDouble ( fields[23] );
                ibr.SkeletalMuscleMassMAX = InBodyResult.ParseDouble(fields[24]);
				ibr.SkeletalMuscleMassMIN = InBodyResult.ParseDouble ( fields[25] );
				ibr.BMI_MAX = InBodyResult.ParseDouble ( fields[26] );
				ibr.BMI_MIN = InBodyResult.ParseDouble ( fields[27] );
				ibr.PercentBodyFatMAX = InBodyResult.ParseDouble ( fields[28] );
				ibr.PercentBodyFatMIN = InBodyResult.ParseDouble ( fields[29] );
				ibr.WaistHipRatioMAX = InBodyResult.ParseDouble ( fields[30] );
				ibr.WaistHipRatioMIN = InBodyResult.ParseDouble ( fields[31] );
				// The body fat mass and BMR pairs are read MIN before MAX, unlike the MAX-then-MIN
				// pairs around them; keep that order when moving indices.
				ibr.BodyFatMassMIN = InBodyResult.ParseDouble ( fields[32] );
				ibr.BodyFatMassMAX = InBodyResult.ParseDouble ( fields[33] );
				ibr.BMRMIN = InBodyResult.ParseDouble ( fields[34] );
				ibr.BMRMAX = InBodyResult.ParseDouble ( fields[35] );
				ibr.IRA20 = InBodyResult.ParseDouble ( fields[36] );
				ibr.ILA20 = InBodyResult.ParseDouble ( fields[37] );
				ibr.IT20 = InBodyResult.ParseDouble ( fields[38] );
				ibr.IRL20 = InBodyResult.ParseDouble ( fields[39] );
				ibr.ILL20 = InBodyResult.ParseDouble ( fields[40] );
				ibr.IRA100 = InBodyResult.ParseDouble ( fields[41] );
				ibr.ILA100 = InBodyResult.ParseDouble ( fields[42] );
				ibr.IT100 = InBodyResult.ParseDouble ( fields[43] );
				ibr.IRL100 = InBodyResult.ParseDouble ( fields[44] );
				ibr.ILL100 = InBodyResult.ParseDouble ( fields[45] );
				ibr.RBMR = InBodyResult.ParseDouble ( fields[46] );
				ibr.TotalBodyWaterMAX = InBodyResult.ParseDouble ( fields[47] );
				ibr.TotalBodyWaterMIN = InBodyResult.ParseDouble ( fields[48] );
				ibr.FatFreeMassMAX = InBodyResult.ParseDouble ( fields[49] );
				ibr.FatFreeMassMIN = InBodyResult.ParseDouble ( fields[50] );
				ibr.PercentSegmentFatRightArm = InBodyResult.ParseDouble ( fields[51] );
				ibr.PercentSegmentFatLeftArm = InBodyResult.ParseDouble ( fields[52] );
				ibr.PercentSegmentFatTrunk = InBodyResult.ParseDouble ( fields[53] );
				ibr.PercentSegmentFatRightLeg = InBodyResult.ParseDouble ( fields[54] );
				ibr.PercentSegmentFatLeftLeg = InBodyResult.ParseDouble ( fields[55] );
                ibr.ETYPE3 = InBodyResult.ParseDouble(fields[56]);
			}
			// Index 57 is skipped. Fields 58 to 67 are optional; a short array raises
			// IndexOutOfRange, caught and logged, keeping whatever of them was already set.
			try {
				// Example: a result with 63 fields (indices 0 to 62) sets Height through
				// ProteinMin. Then fields[63] throws, so MineralMax to STHYG3 keep their defaults
				// and the error is logged. With fewer than 59 fields nothing here is set.
				ibr.Height = InBodyResult.ParseDouble ( fields[58] );
				ibr.Protein = InBodyResult.ParseDouble ( fields[59] );
				ibr.Mineral = InBodyResult.ParseDouble ( fields[60] );
				ibr.ProteinMax = InBodyResult.ParseDouble ( fields[61] );
				ibr.ProteinMin = InBodyResult.ParseDouble ( fields[62] );
				ibr.MineralMax = InBodyResult.ParseDouble ( fields[63] );
				ibr.MineralMin = InBodyResult.ParseDouble ( fields[64] );
				ibr.STHYG1 = InBodyResult.ParseDouble ( fields[65] );
				ibr.STHYG2 = InBodyResult.ParseDouble ( fields[66] );
				ibr.STHYG3 = InBodyResult.ParseDouble ( fields[67] );
			}
			catch (Exception ex) {
				// Any exception from these ten reads is logged and swallowed, so the caller gets a
				// partly filled result. Exceptions in the block above are not caught and reach the
				// caller.
				this._logger.Error ( "InBody 230 result was faulty between lines 58 and 67.\r\n" + ex.ToString () );
			}
			return ibr;
		}

		/// <summary>
		/// A null parameter set throws at the first property access. Custom format "###" rounds the
		/// height, so 175.5 sends "176", and a three-digit age still prints all its digits with
		/// "##".
		/// </summary>
		public string ProcessParameters ( InBodyParameterSet parameters )
		{
			// Race and unit are never written into the outgoing string; a non-empty value only
			// logs a warning and building continues.
			if (!string.IsNullOrEmpty ( parameters.Race )) {
				this._logger.Warn ( "InBody race should be empty but contains '" + parameters.Race + "' instead." );
			}
			if (!string.IsNullOrEmpty ( parameters.Unit )) {
				this._logger.Warn ( "InBody unit should be empty but contains '" + parameters.Unit + "' instead." );
			}

			// Fields are joined with '$' and end with a trailing '$'. Format "##" prints zero as
			// empty text, so age 0 or height 0 sends an empty field. Example: ID 12, height 175.4,
			// gender 0 gives "12$...$175$M$Human$0$". Only gender value 0 maps to "M"; every other
			// value sends "F".
			return parameters.InBodyID + "$" + parameters.Name + "$" + parameters.Birthday.ToString ( "yyyyMMdd" ) + "$" + parameters.Age.ToString ( "##" ) + "$" + parameters.Height.ToString ( "###" ) + "$" + ((int)parameters.Gender == 0 ? "M" : "F") + "$Human$0$";
		}
	}
}
