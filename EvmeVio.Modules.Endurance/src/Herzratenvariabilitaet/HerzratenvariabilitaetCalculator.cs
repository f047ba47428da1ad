/*
 * Maps an age and HRV to a percentage, and a percentage to a scale position from 0 to 9 that the
 * UI scale and the report show.
 */
namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
   internal static class HerzratenvariabilitaetCalculator
   {
      /// <summary>
      /// Calculates the scale position of the given value
      /// </summary>
      /// <param name="percent">The percentage</param>
      /// <returns>The scale position</returns>
      internal static int GetScaleValue(double percent)
      {
         // Upper bounds are exclusive: 10.9 gives 0, 11 gives 1 and 35 gives 3, while -1 gives 0
         // and 91 or more gives 9.
         if(percent < 11)
            return 0;

         if(percent < 21)
            return 1;

         if(percent < 31)
            return 2;

         if (percent < 41)
            return 3;

         if (percent < 51)
            return 4;

         if (percent < 61)
            return 5;

         if (percent < 71)
            return 6;
         
			if (percent < 81)
				return 7;

         if (percent < 91)
            return 8;

         return 9;
		}

      internal static int GetPercent(int age, double hrv)
      {
         // Only an age of 30 or younger with HRV at most 15.1 gives 0; any other pair gives 5.
         if ((age <= 30) && (hrv <= 15.1))
            return 0;

         return 5;
      }
   }
}
