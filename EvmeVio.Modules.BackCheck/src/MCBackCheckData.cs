namespace EvmeVio.Modules.BackCheck
{
    using EvmeVio.Application.Statistics;
    using EvmeVio.Modules.MuscleChecks;

    /// <summary>
    /// A back check result as muscle check data: test A on the left, test B on the right (scale
    /// indices 0..9 of the colored scale), with the relation index beside them.
    /// </summary>
    public class MCBackCheckData : MCData
    {
        private readonly bool _skippedA;
        private readonly bool _skippedB;

        public MCBackCheckData(int scoreA, int scoreB, int relation, bool skippedA, bool skippedB)
            : base(scoreA, false, scoreB, false, false)
        {
            Relation = relation;
            _skippedA = skippedA;
            _skippedB = skippedB;
        }

        public int Relation { get; private set; }

        public override ScaleType ScaleType
        {
            get { return ScaleType.Colored100PercentScale; }
        }

        /// <summary>
        /// A skipped test reports -1 instead of its stored index.
        /// </summary>
        public override int GetLeftScaleValue()
        {
            return !_skippedA ? Left : -1;
        }

        public override int GetRightScaleValue()
        {
            return !_skippedB ? Right : -1;
        }

        public override int GetScaleUnitCount
        {
            get { return 10; }
        }

        public override int GetLeftPercentValue()
        {
            return GetLeftScaleValue() != -1 ? GetLeftScaleValue() * 10 : -1;
        }

        public override int GetRightPercentValue()
        {
            return GetRightScaleValue() != -1 ? GetRightScaleValue() * 10 : -1;
        }
    }
}
