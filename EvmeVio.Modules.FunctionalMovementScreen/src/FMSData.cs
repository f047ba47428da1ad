/*
 * Holds a fixed point result (total, left and right) for the print-data interface. Most members
 * return constants or ignore their input, and the update methods do nothing. When SingleSided is
 * set, Left and Right both report the total points. The percent getters fall back to the total
 * when a side is negative and the total is positive.
 */
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
	public class FMSData:IMCPrintDataProvider
	{
		private readonly int _points;
		private readonly int _pointsLeft;
		private readonly int _pointsRight;


		public FMSData(int points, int pointsLeft, int pointsRight, bool singleSided)
		{
			_points = points;
			_pointsRight = pointsRight;
			_pointsLeft = pointsLeft;

			SingleSided = singleSided;
		}

		/// <summary>
		/// Ignores both arguments and always returns the total points.
		/// </summary>
		public int GetScaleValue(int value, bool locked)
		{
			return _points;
		}

		/// <summary>
		/// Nothing in this class sets it, so it stays false.
		/// </summary>
		public bool IsEmpty { get; private set; }

		public IIsometricValues IsometricValuesLeft
		{
			get { return null; }
		}

		public IIsometricValues IsometricValuesRight
		{
			get { return null; }
		}

		public void UpdateLeftValues(int left, bool locked, IIsometricValues leftIsoValues)
		{

		}

		public void UpdateRightValues(int right, bool locked, IIsometricValues rightIsoValues)
		{

		}

		public ScaleType ScaleType
		{
			get { return ScaleType.DarkredRedYellowGreen; }
		}

		public int GetRightScaleValue()
		{
			return _pointsRight;
		}

		public int GetLeftScaleValue()
		{
			return _pointsLeft;
		}
		public int Right
		{
			get
			{
				if (SingleSided)
				{
					return _points;
				}
				return _pointsRight;
			}
		}

		public int Left
		{
			get
			{
				if (SingleSided)
				{
					return _points;
				}
				return _pointsLeft;
			}
		}

		public bool SingleSided { get; private set; }

		public bool LockedLeft
		{
			get
			{
				return false;
			}
		}

		public bool LockedRight
		{
			get
			{
				return false;
			}
		}

		public int GetLeftPercentValue()
		{
			// Example: left -1 with total 2 returns 2; left -1 with total 0 returns -1.
			if (_pointsLeft<0&&_points>0)
			{
				return _points;
			}
			return _pointsLeft;
		}

		public int GetRightPercentValue()
		{
			if (_pointsRight < 0 && _points > 0)
			{
				return _points;
			}

			return _pointsRight;
		}

		/// <summary>
		/// Four units, matching the 0..3 range produced by FMSCalculator.GetScaleValue.
		/// </summary>
		public int GetScaleUnitCount
		{
			get { return 4; }
		}

		public string Unit { get { return string.Empty; } }
	}
}
