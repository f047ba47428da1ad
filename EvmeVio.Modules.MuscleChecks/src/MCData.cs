/*
 * Holds one customer's left and right muscle-check percentages with their lock flags. It serves
 * them to printing through IMCPrintDataProvider. Scale values come from MCCalculator, and -1 on a
 * side means there is no value.
 */
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.MuscleChecks {
    public class MCData : IMCPrintDataProvider {
        /// <summary>
        /// -1 marks a side with no value. IsEmpty and MCCalculator both rely on this.
        /// </summary>
        private int _left = -1;
        private int _right = -1;

        public MCData(int left, bool lockedLeft, int right, bool lockedRight, bool singleSided) {
            _left = left;
            _right = right;
            LockedLeft = lockedLeft;
            LockedRight = lockedRight;
            SingleSided = singleSided;
        }

        /// <summary>
        /// Prozentangabe fuer rechts
        /// </summary>
        public int Right {
            get { return _right; }
        }

        /// <summary>
        /// Prozentangabe fuer Links
        /// </summary>
        public int Left {
            get { return _left; }
        }

        public string Unit {
            get { return "%"; }
        }

        public bool LockedLeft {
            get;
            private set;
        }

        public bool LockedRight {
            get;
            private set;
        }

        public bool SingleSided {
            get;
            private set;
        }

        public IIsometricValues IsometricValuesLeft {
            // This data type carries no isometric values for either side.
            get { return null; }
        }

        public IIsometricValues IsometricValuesRight {
            get { return null; }
        }

        public void UpdateLeftValues(int left, bool locked, IIsometricValues leftIsoValues) {
            _left = left;
            LockedLeft = locked;
        }

        public void UpdateRightValues(int right, bool locked, IIsometricValues rightIsoValues) {
            _right = right;
            LockedRight = locked;
            // Setting a right value makes the data two-sided from then on.
            SingleSided = false;
        }

        public virtual EvmeVio.Application.Statistics.ScaleType ScaleType {
            get { return ScaleType.DarkredRedOrangeYellowGreenDarkgreen; }
        }

        public virtual int GetRightScaleValue() {
            return MCCalculator.GetScaleValue(Right, LockedRight);
        }

        public virtual int GetLeftScaleValue() {
            return MCCalculator.GetScaleValue(Left, LockedLeft);
        }

        public virtual int GetLeftPercentValue() {
            return Left;
        }

        public virtual int GetRightPercentValue() {
            return Right;
        }

        public bool IsEmpty {
            get {
                // When single-sided, only Left counts, so Left -1 with Right 50 is still empty.
                // When two-sided, the data is empty only when both sides are -1.
                return (SingleSided && Left == -1) || (Left == -1 && Right == -1);
            }
        }

        public int GetScaleValue(int data, bool locked) {
            return MCCalculator.GetScaleValue(data, locked);
        }

        public virtual int GetScaleUnitCount {
            // Matches the six classes, 0 to 5, that MCCalculator returns.
            get { return 6; }
        }
    }
}
