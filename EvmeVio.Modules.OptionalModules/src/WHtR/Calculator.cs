/*
 * Computes the waist-to-height ratio and maps it to a traffic-light value from the configured
 * ranges, with -1 meaning missing input or no result.
 */
using EvmeVio.Application;

namespace EvmeVio.Modules.OptionalModules.WHtR
{
	/// <summary>
	/// Klasse mit Hilfsmethoden zum Berechnen des WHtR
	/// </summary>
	public static class Calculator
	{
		public static double GetWHtR(double height, double waist)
		{
			if (height == -1 || waist == -1)
			{
				return -1;
			}

			// Rounded to two places, e.g. waist 80 and height 170 give 0.47.
			return System.Math.Round(waist / height, 2);
		}

		public static int GetScaleValueWHtR(double whtr, int age)
		{
			if (whtr == -1)
			{
				return -1;
			}
			Configuration config = Module.Configuration;
			if (config == null)
			{
				return -1;
			}

			foreach (Configuration.ScaleValueConfiguration scale in config.ScaleWHtR)
			{
				// The first matching range wins; Min is inclusive, Max is exclusive, and a -1
				// bound leaves that side open.
				if (scale.Min != -1 && whtr >= scale.Min && scale.Max != -1 && whtr < scale.Max ||
					scale.Min == -1 && scale.Max != -1 && whtr < scale.Max ||
					scale.Min != -1 && whtr >= scale.Min && scale.Max == -1)
				{
					return scale.Value;
				}
			}
			return -1;
		}
	}
}
