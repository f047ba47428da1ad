namespace EvmeVio.Modules.FunctionalMovementScreen
{
	public static class FMSCalculator
	{
		/// <summary>
		/// Maps a raw value to a 0..3 scale; -2 and any positive value above 2 give 3, other
		/// negatives give -1.
		/// </summary>
		public static int GetScaleValue(int value)
		{
			int scaleValue=-1;
			if (value >= 0 || value == -2)
			{
				if (value == 0)
				{
					scaleValue = 0;
				}
				else if (value == 1)
				{
					scaleValue = 1;
				}
				else if (value == 2)
				{
					scaleValue = 2;
				}
				else
				{
					scaleValue = 3;
				}
			}
			else
			{
				scaleValue = -1;
			}
			return scaleValue;
		}
	}
}
