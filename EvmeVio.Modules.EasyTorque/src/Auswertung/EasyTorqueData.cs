/*
 * Wraps one left and one right percentage value, with their isometric details, for printing
 * through IMCPrintDataProvider. The raw doubles are kept privately and exposed rounded to int.
 * Scale values come either from MCCalculator on the rounded value or from EasyTorqueCalculator on
 * the raw one. The Update methods replace one side at a time, and updating the right side also
 * marks the data as two-sided.
 */
using System;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public class EasyTorqueData : IMCPrintDataProvider
    {
        /// <summary>
        /// -1 is the empty marker that IsEmpty tests for on both sides.
        /// </summary>
        private double _left = -1;
        private double _right = -1;
        internal EasyTorqueData(double left, double right, bool singleSided, IIsometricValues isoLeft, IIsometricValues isoRight)
        {
            _left = left;
            _right = right;
            SingleSided = singleSided;
            IsometricValuesLeft = isoLeft;
            IsometricValuesRight = isoRight;
        }

        public string Unit => "%";

        public void UpdateLeftValues(int left, bool locked, IIsometricValues leftIsoValues)
        {
            _left = left;
            IsometricValuesLeft = leftIsoValues;
        }

        public void UpdateRightValues(int right, bool locked, IIsometricValues rightIsoValues )
        {
            _right = right;
            SingleSided = false;
            IsometricValuesRight = rightIsoValues;
        }

        public virtual ScaleType ScaleType
        {
            get { return ScaleType.DarkredRedOrangeYellowGreenDarkgreen; }
        }

        public virtual int GetRightScaleValue()
        {
            return MCCalculator.GetScaleValue(Right, LockedRight);
        }

        public virtual int GetLeftScaleValue()
        {
            return MCCalculator.GetScaleValue(Left, LockedLeft);
        }

        public int GetLeftPercentValue()
        {
            // A rounded value of 0 is reported as -1; for example, a raw 0.4 rounds to 0 and
            // returns -1, while 0.6 rounds to 1 and returns 1.
            if (Left == 0)
            {
                return -1;
            }
            return Left;
        }

        public int GetRightPercentValue()
        {
            if (Right == 0)
            {
                return -1;
            }
            return Right;
        }

        public int Right
        {
            // Math.Round uses banker's rounding here, so 72.5 becomes 72 and 73.5 becomes 74.
            get { return (int)Math.Round(_right, 0); }
        }

        public int Left
        {
            get { return (int)Math.Round(_left, 0); }
        }

        public bool SingleSided { get; private set; }
        public bool LockedLeft => false;
        public bool LockedRight => false;

        public IIsometricValues IsometricValuesLeft { get; private set; }
        public IIsometricValues IsometricValuesRight { get; private set; }

        public int GetScaleValue(int value, bool locked)
        {
            return EasyTorqueCalculator.GetScaleValue(value); 
        }

        /// <summary>
        /// Unlike GetLeftScaleValue, this passes the unrounded double to EasyTorqueCalculator
        /// instead of the rounded int to MCCalculator.
        /// </summary>
        internal int GetScaleValueLeft()
        {
            return EasyTorqueCalculator.GetScaleValue(_left);
        }
        
        internal int GetScaleValueRight()
        {
            return EasyTorqueCalculator.GetScaleValue(_right);
        }

        public bool IsEmpty
        {
            get
            {
                // True only while both sides still hold exactly -1; updating a single side makes
                // it false.
                return _right == -1 && _left == -1;
            }
        }

        public virtual int GetScaleUnitCount
        {
            get { return 6; }
        }
    }
}
