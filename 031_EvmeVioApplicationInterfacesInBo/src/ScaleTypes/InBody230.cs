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
		private readonly ILog _logger = log4net.LogManager.GetLogger(typeof(InBody230));
		public InBodyResult ProcessInBodyResult ( string result )
		{
			// Fields are separated by ESC (0x1B); each array index is one fixed field, so
			// positions must not shift.
			string[] array = result.Split ( new char[]{'\x001b'} );
			InBodyResult ibr = new InBodyResult ();
			// With fewer than 57 fields the basic values are left at their defaults and no error
			// is raised.
			if (array.Length >= 57) {
				ibr.DATETIMES = InBodyResult.InBodyLongDateTimeStringToDateTime ( array[0] );
				ibr.Weight = InBodyResult.ParseDouble ( array[1] );
				ibr.BodyFatMass = InBodyResult.ParseDouble ( array[2] );
				ibr.TotalBodyWater = InBodyResult.ParseDouble ( array[3] );
				ibr.FatFreeMass = InBodyResult.ParseDouble ( array[4] );
				ibr.SkeletalMuscleMass = InBodyResult.ParseDouble ( array[5] );
				ibr.BMI = InBodyResult.ParseDouble ( array[6] );
				ibr.PercentBodyFat = InBodyResult.ParseDouble ( array[7] );
				ibr.WaistHipRatio = InBodyResult.ParseDouble ( array[8] );
				ibr.SegmentLeanRightArm = InBodyResult.ParseDouble ( array[9] );
				ibr.SegmentLeanLeftArm = InBodyResult.ParseDouble ( array[10] );
				ibr.SegmentLeanTrunk = InBodyResult.ParseDouble ( array[11] );
				ibr.SegmentLeanRightLeg = InBodyResult.ParseDouble ( array[12] );
				ibr.SegmentLeanLeftLeg = InBodyResult.ParseDouble ( array[13] );
				ibr.FatControl = InBodyResult.ParseDouble ( array[14] );
				ibr.MuscleControl = InBodyResult.ParseDouble ( array[15] );
				ibr.BMR = InBodyResult.ParseDouble ( array[16] );
				ibr.LeanRightArm = InBodyResult.ParseDouble ( array[17] );
				ibr.LeanLeftArm = InBodyResult.ParseDouble ( array[18] );
				ibr.LeanTrunk = InBodyResult.ParseDouble ( array[19] );
				ibr.LeanRightLeg = InBodyResult.ParseDouble ( array[20] );
				ibr.LeanLeftLeg = InBodyResult.ParseDouble ( array[21] );
				ibr.WeightMAX = InBodyResult.ParseDouble ( array[22] );
				ibr.WeightMIN = InBodyResult.ParseDouble ( array[23] );
                ibr.SkeletalMuscleMassMAX = InBodyResult.ParseDouble(array[24]);
				ibr.SkeletalMuscleMassMIN = InBodyResult.ParseDouble ( array[25] );
				ibr.BMI_MAX = InBodyResult.ParseDouble ( array[26] );
				ibr.BMI_MIN = InBodyResult.ParseDouble ( array[27] );
				ibr.PercentBodyFatMAX = InBodyResult.ParseDouble ( array[28] );
				ibr.PercentBodyFatMIN = InBodyResult.ParseDouble ( array[29] );
				ibr.WaistHipRatioMAX = InBodyResult.ParseDouble ( array[30] );
				ibr.WaistHipRatioMIN = InBodyResult.ParseDouble ( array[31] );
				ibr.BodyFatMassMIN = InBodyResult.ParseDouble ( array[32] );
				ibr.BodyFatMassMAX = InBodyResult.ParseDouble ( array[33] );
				ibr.BMRMIN = InBodyResult.ParseDouble ( array[34] );
				ibr.BMRMAX = InBodyResult.ParseDouble ( array[35] );
				ibr.IRA20 = InBodyResult.ParseDouble ( array[36] );
				ibr.ILA20 = InBodyResult.ParseDouble ( array[37] );
				ibr.IT20 = InBodyResult.ParseDouble ( array[38] );
				ibr.IRL20 = InBodyResult.ParseDouble ( array[39] );
				ibr.ILL20 = InBodyResult.ParseDouble ( array[40] );
				ibr.IRA100 = InBodyResult.ParseDouble ( array[41] );
				ibr.ILA100 = InBodyResult.ParseDouble ( array[42] );
				ibr.IT100 = InBodyResult.ParseDouble ( array[43] );
				ibr.IRL100 = InBodyResult.ParseDouble ( array[44] );
				ibr.ILL100 = InBodyResult.ParseDouble ( array[45] );
				ibr.RBMR = InBodyResult.ParseDouble ( array[46] );
				ibr.TotalBodyWaterMAX = InBodyResult.ParseDouble ( array[47] );
				ibr.TotalBodyWaterMIN = InBodyResult.ParseDouble ( array[48] );
				ibr.FatFreeMassMAX = InBodyResult.ParseDouble ( array[49] );
				ibr.FatFreeMassMIN = InBodyResult.ParseDouble ( array[50] );
				ibr.PercentSegmentFatRightArm = InBodyResult.ParseDouble ( array[51] );
				ibr.PercentSegmentFatLeftArm = InBodyResult.ParseDouble ( array[52] );
				ibr.PercentSegmentFatTrunk = InBodyResult.ParseDouble ( array[53] );
				ibr.PercentSegmentFatRightLeg = InBodyResult.ParseDouble ( array[54] );
				ibr.PercentSegmentFatLeftLeg = InBodyResult.ParseDouble ( array[55] );
                ibr.ETYPE3 = InBodyResult.ParseDouble(array[56]);
			}
			// Index 57 is skipped. Fields 58 to 67 are optional; a short array raises
			// IndexOutOfRange, caught and logged, keeping whatever of them was already set.
			try {
				ibr.Height = InBodyResult.ParseDouble ( array[58] );
				ibr.Protein = InBodyResult.ParseDouble ( array[59] );
				ibr.Mineral = InBodyResult.ParseDouble ( array[60] );
				ibr.ProteinMax = InBodyResult.ParseDouble ( array[61] );
				ibr.ProteinMin = InBodyResult.ParseDouble ( array[62] );
				ibr.MineralMax = InBodyResult.ParseDouble ( array[63] );
				ibr.MineralMin = InBodyResult.ParseDouble ( array[64] );
				ibr.STHYG1 = InBodyResult.ParseDouble ( array[65] );
				ibr.STHYG2 = InBodyResult.ParseDouble ( array[66] );
				ibr.STHYG3 = InBodyResult.ParseDouble ( array[67] );
			}
			catch (Exception ex) {
				this._logger.Error ( "InBody 230 result was faulty between lines 58 and 67.\r\n" + ex.ToString () );
			}
			return ibr;
		}

		public string ProcessParameters ( InBodyParameterSet parameters )
		{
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
