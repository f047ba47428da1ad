namespace EvmeVio.Modules.BackCheck
{
    /// <summary>
    /// Turns the back check scores (0 .. 10, 10 is best; -1 means no score) into scale positions:
    /// a single force or area score onto the ten blocks 0..9 of the colored scale, a force relation
    /// score onto the two-sided A/B scale 0..10 (best in the middle at 5, the inverted side when B
    /// outweighs A).
    /// </summary>
    internal static class BackCheckScaleConverter
    {
        /// <summary>
        /// Negative scores give -1 (no value); 10 or more gives the top block 9, otherwise the
        /// fraction is cut, e.g. 7.8 gives 7.
        /// </summary>
        internal static int GetScaleIndex(double score)
        {
            if (score < 0)
            {
                return -1;
            }

            return score >= 10 ? 9 : (int)score;
        }

        /// <summary>
        /// The relation score 0 .. 10 runs from the outer end of the A/B scale (0) to its middle
        /// (5) on the side of A; inverted it runs from the other end (10) to the middle.
        /// </summary>
        internal static int GetRelationScaleIndex(double score, bool invert)
        {
            if (score < 0)
            {
                return -1;
            }

            int index = score >= 10 ? 5 : (int)(score / 2);
            return invert ? 10 - index : index;
        }

        /// <summary>
        /// The colour block of the single (A or B) scale that matches a position of the A/B scale:
        /// both halves mirror onto the same colours, the middle is green; -1 stays -1.
        /// </summary>
        internal static int ConvertRelationScaleValueToMatchingColorForABScale(int relationScaleValue)
        {
            if (relationScaleValue < 0 || relationScaleValue > 10)
            {
                return -1;
            }

            int half = relationScaleValue > 5 ? 10 - relationScaleValue : relationScaleValue;
            return MatchingColors[half];
        }

        private static readonly int[] MatchingColors = { 0, 1, 3, 5, 7, 8 };
    }
}
