/*
 * Turns a string of single-digit codes into eighteen evaluation values, one for each character
 * position. The constructor pads short input and reads positions 0 to 17 in a fixed order. It maps
 * each character through ParseInt and casts the number to the matching evaluation enum. Characters
 * after position 17 are ignored.
 */
namespace EvmeVio.Application.Interfaces.InBody
{
	public class InBodyEvaluationData
	{
		/// <summary>
		/// Returns the digit's value, or -1 for any character that int.TryParse rejects, such as
		/// the '#' padding.
		/// </summary>
		private static int ParseInt ( char number )
		{
			int result;
			if (!int.TryParse ( number.ToString (), out result ))
				result = -1;
			return result;
		}

		public InBodyResult.InBodyBMIEvaluation InBodyBMIEvaluation;
		public InBodyResult.InBodyBodyWaterEvaluation InBodyBodyWaterEvaluation;
		public InBodyResult.InBodyEdemaEvaluation InBodyEdemaEvaluation;
		public InBodyResult.InBodyFat InBodyFat;
		public InBodyResult.InBodyFatEvaluation InBodyFatEvaluation;
		public InBodyResult.InBodyLifePatternEvaluation InBodyLifePatternEvaluation;
		public InBodyResult.InBodyLowerEvaluation InBodyLowerEvaluation;
		public InBodyResult.InBodyLowerMuscleEvaluation InBodyLowerMuscleEvaluation;
		public InBodyResult.InBodyMineralEvaluation InBodyMineralEvaluation;
		public InBodyResult.InBodyMuscleEvaluation InBodyMuscleEvaluation;
		public InBodyResult.InBodyPBFIEvaluation InBodyPBFIEvaluation;
		public InBodyResult.InBodyProteinEvaluation InBodyProteinEvaluation;
		public InBodyResult.InBodySMMEvaluation InBodySMMEvaluation;
		public InBodyResult.InBodyUpperEvaluation InBodyUpperEvaluation;
		public InBodyResult.InBodyUpperLowerEvaluation InBodyUpperLowerEvaluation;
		public InBodyResult.InBodyUpperMuscleEvaluation InBodyUpperMuscleEvaluation;
		public InBodyResult.InBodyWeightEvaluation InBodyWeightEvaluation;
		public InBodyResult.InBodyWHREvaluation InBodyWHREvaluation;

		/// <summary>
		/// The fixed index-to-field order below is the layout of the string; moving one assignment
		/// shifts the meaning of that position.
		/// </summary>
		public InBodyEvaluationData ( string evaluationDataString )
		{
			// Padding keeps every index up to 17 in range: the input "12" becomes 20 characters,
			// so positions 2 to 17 read '#' and give -1, and an empty string gives -1 in all
			// eighteen fields.
			if (evaluationDataString.Length < 18)
				evaluationDataString += "##################";

			// Enum casts do not check the value, so -1 is stored as is even when the enum has no
			// member for it.
			InBodyProteinEvaluation = (InBodyResult.InBodyProteinEvaluation) ParseInt ( evaluationDataString[0] );
			InBodyMineralEvaluation = (InBodyResult.InBodyMineralEvaluation) ParseInt ( evaluationDataString[1] );
			InBodyFatEvaluation = (InBodyResult.InBodyFatEvaluation) ParseInt ( evaluationDataString[2] );
			InBodyWeightEvaluation = (InBodyResult.InBodyWeightEvaluation) ParseInt ( evaluationDataString[3] );
			InBodySMMEvaluation = (InBodyResult.InBodySMMEvaluation) ParseInt ( evaluationDataString[4] );
			// Position 5 fills a field without the Evaluation suffix, but it is parsed the same
			// way as its neighbours.
			InBodyFat = (InBodyResult.InBodyFat) ParseInt ( evaluationDataString[5]  );
			InBodyBMIEvaluation = (InBodyResult.InBodyBMIEvaluation) ParseInt ( evaluationDataString[6] );
			InBodyPBFIEvaluation = (InBodyResult.InBodyPBFIEvaluation) ParseInt ( evaluationDataString[7] );
			InBodyWHREvaluation = (InBodyResult.InBodyWHREvaluation) ParseInt ( evaluationDataString[8] );
			InBodyUpperEvaluation = (InBodyResult.InBodyUpperEvaluation) ParseInt ( evaluationDataString[9] );
			InBodyLowerEvaluation = (InBodyResult.InBodyLowerEvaluation) ParseInt ( evaluationDataString[10] );
			InBodyUpperLowerEvaluation = (InBodyResult.InBodyUpperLowerEvaluation) ParseInt ( evaluationDataString[11] );
			InBodyUpperMuscleEvaluation = (InBodyResult.InBodyUpperMuscleEvaluation) ParseInt ( evaluationDataString[12] );
			InBodyLowerMuscleEvaluation = (InBodyResult.InBodyLowerMuscleEvaluation) ParseInt ( evaluationDataString[13] );
			InBodyMuscleEvaluation = (InBodyResult.InBodyMuscleEvaluation) ParseInt ( evaluationDataString[14] );
			InBodyBodyWaterEvaluation = (InBodyResult.InBodyBodyWaterEvaluation) ParseInt ( evaluationDataString[15] );
			InBodyEdemaEvaluation = (InBodyResult.InBodyEdemaEvaluation) ParseInt ( evaluationDataString[16] );
			InBodyLifePatternEvaluation = (InBodyResult.InBodyLifePatternEvaluation) ParseInt ( evaluationDataString[17] );
		}
	}
}
