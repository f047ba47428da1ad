/*
 * Adapts a DravoNo result to the muscle-check data model: left and right are 0..9 scale indices
 * shown on a coloured percent scale, and a skipped side reports -1.
 */
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.DravoNo
{
    public class MCSellazoData : MCData
    {
        private readonly bool _skippedLeft;
        private readonly bool _skippedRight;

        /// <summary>
        /// The locked flags and single-sided go to the base class; only the skip flags are kept
        /// here.
        /// </summary>
        public MCSellazoData(int left, bool skippedLeft, bool lockedLeft, int right, bool skippedRight, bool lockedRight, bool singleSided)
            : base(left, lockedLeft, right, lockedRight, singleSided)
        {
            _skippedLeft = skippedLeft;
            _skippedRight = skippedRight;
        }

        public override ScaleType ScaleType
        {
            get
            {
                return ScaleType.Colored100PercentScale;
            }
        }
        public override int GetLeftScaleValue()
        {
            return !_skippedLeft ? Left : -1;
        }
        public override int GetRightScaleValue()
        {
            return !_skippedRight ? Right : -1;
        }
        /// <summary>
        /// Ten units to match the indices 0..9 produced by DravoNoScaleConverter.
        /// </summary>
        public override int GetScaleUnitCount
        {
            get { return 10; }
        }

        /// <summary>
        /// A skipped side, or a stored -1, stays -1; any other index is multiplied by ten, so index
        /// 7 gives 70 percent.
        /// </summary>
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
