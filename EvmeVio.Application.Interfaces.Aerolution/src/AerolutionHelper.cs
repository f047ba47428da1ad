/*
 * Derives single values from an AerolutionResult's parsed measurement data. One method returns the
 * basal metabolic rate with its evaluation wrapped in MetabolicData, and the other returns a rest
 * pulse taken from the first test step. Both treat a null result or null MeasureData as no data,
 * returning null and -1 respectively.
 */
namespace EvmeVio.Application.Interfaces.Aerolution
{
    public class MetabolicData
    {
        internal MetabolicData(double basalMr, int evaluation)
        {
            Evalutation = evaluation;
            BasalMetabolicRate = basalMr;
        }

        public double BasalMetabolicRate { get; private set; }

        public int Evalutation { get; private set; }
    }

    public static class AerolutionHelper
    {
        public static MetabolicData CalculateBaseMetabolicRate(AerolutionResult result)
        {
            if (result == null)
            {
                return null;
            }

            if (result.MeasureData == null)
            {
                return null;
            }

            // The evaluation is shifted by one, so MrEvaluation 0 becomes 1 and 2 becomes 3.
            // BasalMR passes through unchanged and is 0 when the JSON lacked it.
            return new MetabolicData(result.MeasureData.BasalMR, result.MeasureData.MrEvaluation + 1);
        }

        /// <summary>
        /// Gets resting pulse from an given AerolutionResult or -1 if something goes wrong.
        /// </summary>
        /// <param name="result">result that may contain a resting pulse</param>
        /// <returns>either (>= 0) resting pulse of -1 if erroneous</returns>
        public static double GetRestPulse(AerolutionResult result)
        {
            if (result == null)
            {
                return -1;
            }

            if (result.MeasureData == null)
            {
                return -1;
            }

            if (result.MeasureData.TestStepList == null || result.MeasureData.TestStepList.Count == 0)
            {
                return -1;
            }

            return result.MeasureData.TestStepList[0].StepHeartRate;
        }
    }
}
