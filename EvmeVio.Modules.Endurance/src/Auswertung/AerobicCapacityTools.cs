/*
 * Looks up training targets from fixed tables: a target pulse from age and heart rate, a load
 * scheme from gender, training level, age and weight, and a norm comparison factor from training
 * level. targetPulseRate picks a base pulse from a 10-year age band and a 10-beat heart-rate band,
 * then adds the bonus from WorkoutBonus. LoadScheme picks a per-kilogram factor from gender,
 * training level and 5-year age band, multiplies it by the weight and compares the product with
 * 150. The class holds no state, so its methods can be called in any order.
 */
using System;
using static EvmeVio.Application.DataObjects.Customer;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	public class AerobicCapacityTools : object
	{
		public enum LoadSchemeType
		{
			WHO = 0,
			HollmannVenrath = 1,
			BAL = 2
		}

		/// <summary>
		/// undefined (-1) falls to the default case in WorkoutBonus (0) and NormComparisonFactor
		/// (0.55), and matches no branch in LoadScheme, which then returns WHO.
		/// </summary>
		public enum WorkoutLevel
		{
			undefined = -1,
			Untrained = 0,
			SomeTraining = 1,
			ModerateTraining = 2,
			MuchTraining = 3,
			VeryMuchTraining = 4
		}

		/// <summary>
		/// Berechnung des Zielpulses
		/// </summary>
		public int targetPulseRate(Int32 age, Int32 neutralHeartRate, WorkoutLevel workoutLevel)
		{
			// Untrained, SomeTraining and undefined add 0; ModerateTraining adds 5, MuchTraining
			// 10 and VeryMuchTraining 15.
			Int32 workoutBonus = WorkoutBonus(workoutLevel);

			// Every band is half-open, lower bound included and upper bound excluded. Example: age
			// 25, heart rate 65 and ModerateTraining select the 20–29 band and the 60–69 row, so
			// the result is 145 + 5 = 150. Some neighbouring rows give the same base value, such
			// as 145 for both 60–69 and 70–79 at age 20–29.
			if (age < 20)
			{
				if (neutralHeartRate < 50) { return 140 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 70) { return 145 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 150 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 155 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 160 + workoutBonus; }
			}
			else if (age >= 20 && age < 30)
			{
				if (neutralHeartRate < 50) { return 135 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 60) { return 140 + workoutBonus; }
				else if (neutralHeartRate >= 60 && neutralHeartRate < 70) { return 145 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 145 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 150 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 155 + workoutBonus; }
			}
			else if (age >= 30 && age < 40)
			{
				if (neutralHeartRate < 50) { return 130 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 60) { return 135 + workoutBonus; }
				else if (neutralHeartRate >= 60 && neutralHeartRate < 70) { return 135 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 140 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 145 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 150 + workoutBonus; }
			}
			else if (age >= 40 && age < 50)
			{
				if (neutralHeartRate < 50) { return 125 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 60) { return 125 + workoutBonus; }
				else if (neutralHeartRate >= 60 && neutralHeartRate < 70) { return 130 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 135 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 140 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 145 + workoutBonus; }
			}
			else if (age >= 50 && age < 60)
			{
				if (neutralHeartRate < 50) { return 115 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 60) { return 120 + workoutBonus; }
				else if (neutralHeartRate >= 60 && neutralHeartRate < 70) { return 125 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 130 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 135 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 135 + workoutBonus; }
			}
			else if (age >= 60 && age < 70)
			{
				if (neutralHeartRate < 50) { return 110 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 60) { return 115 + workoutBonus; }
				else if (neutralHeartRate >= 60 && neutralHeartRate < 70) { return 120 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 125 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 125 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 130 + workoutBonus; }
			}
			else if (age >= 70)
			{
				if (neutralHeartRate < 50) { return 105 + workoutBonus; }
				else if (neutralHeartRate >= 50 && neutralHeartRate < 60) { return 110 + workoutBonus; }
				else if (neutralHeartRate >= 60 && neutralHeartRate < 70) { return 115 + workoutBonus; }
				else if (neutralHeartRate >= 70 && neutralHeartRate < 80) { return 120 + workoutBonus; }
				else if (neutralHeartRate >= 80 && neutralHeartRate < 90) { return 125 + workoutBonus; }
				else if (neutralHeartRate >= 90) { return 125 + workoutBonus; }
			}
			// The age bands and the heart-rate rows together cover every Int32 value, so each call
			// returns inside the branches above. This return only satisfies the compiler's rule
			// that every path returns a value.
			return -1;
		}

		/// <summary>
		/// Berechnung des Trainingsbonus
		/// </summary>
		private Int32 WorkoutBonus(WorkoutLevel workoutLevel)
		{
			switch (workoutLevel)
			{
				case WorkoutLevel.Untrained: return 0;
				case WorkoutLevel.SomeTraining: return 0;
				case WorkoutLevel.ModerateTraining: return 5;
				case WorkoutLevel.MuchTraining: return 10;
				case WorkoutLevel.VeryMuchTraining: return 15;
				default: return 0;
			}
		}

		/// <summary>
		/// The int is cast straight to GenderType. Any value that is neither GenderType.Male nor
		/// GenderType.Female leaves the factor at 0 and yields WHO.
		/// </summary>
		public LoadSchemeType LoadScheme(Int32 age, Double weight, WorkoutLevel workoutLevel, Int32 gender)
		{
			return LoadScheme(age, weight, workoutLevel, (GenderType)gender);
		}

		public LoadSchemeType LoadScheme(Int32 age, Double weight, WorkoutLevel workoutLevel, GenderType gender)
		{
			// 0 is the marker for "no table entry matched". The final check treats it as WHO,
			// whatever the weight.
			double value = 0;

			if (gender == GenderType.Male)
			{
				if (workoutLevel == WorkoutLevel.Untrained)
				{
					// Within each table the factor falls with each 5-year age band from under 30
					// to 60 and over. Women's factors are lower than men's at the same training
					// level.
					if (age < 30) { value = 1.45; }
					else if (age >= 30 && age < 35) { value = 1.38; }
					else if (age >= 35 && age < 40) { value = 1.31; }
					else if (age >= 40 && age < 45) { value = 1.23; }
					else if (age >= 45 && age < 50) { value = 1.16; }
					else if (age >= 50 && age < 55) { value = 1.09; }
					else if (age >= 55 && age < 60) { value = 1.02; }
					else if (age >= 60) { value = 0.94; }
				}
				else if (workoutLevel == WorkoutLevel.SomeTraining)
				{
					if (age < 30) { value = 1.7; }
					else if (age >= 30 && age < 35) { value = 1.62; }
					else if (age >= 35 && age < 40) { value = 1.53; }
					else if (age >= 40 && age < 45) { value = 1.45; }
					else if (age >= 45 && age < 50) { value = 1.36; }
					else if (age >= 50 && age < 55) { value = 1.28; }
					else if (age >= 55 && age < 60) { value = 1.19; }
					else if (age >= 60) { value = 1.11; }
				}
				else if (workoutLevel == WorkoutLevel.ModerateTraining)
				{
					if (age < 30) { value = 2.0; }
					else if (age >= 30 && age < 35) { value = 1.9; }
					else if (age >= 35 && age < 40) { value = 1.8; }
					else if (age >= 40 && age < 45) { value = 1.7; }
					else if (age >= 45 && age < 50) { value = 1.6; }
					else if (age >= 50 && age < 55) { value = 1.5; }
					else if (age >= 55 && age < 60) { value = 1.4; }
					else if (age >= 60) { value = 1.3; }
				}
				else if (workoutLevel == WorkoutLevel.MuchTraining)
				{
					if (age < 30) { value = 3.0; }
					else if (age >= 30 && age < 35) { value = 2.85; }
					else if (age >= 35 && age < 40) { value = 2.7; }
					else if (age >= 40 && age < 45) { value = 2.55; }
					else if (age >= 45 && age < 50) { value = 2.4; }
					else if (age >= 50 && age < 55) { value = 2.25; }
					else if (age >= 55 && age < 60) { value = 2.1; }
					else if (age >= 60) { value = 1.95; }
				}
				else if (workoutLevel == WorkoutLevel.VeryMuchTraining)
				{
					if (age < 30) { value = 4.0; }
					else if (age >= 30 && age < 35) { value = 3.8; }
					else if (age >= 35 && age < 40) { value = 3.6; }
					else if (age >= 40 && age < 45) { value = 3.4; }
					else if (age >= 45 && age < 50) { value = 3.2; }
					else if (age >= 50 && age < 55) { value = 3.0; }
					else if (age >= 55 && age < 60) { value = 2.8; }
					else if (age >= 60) { value = 2.6; }
				}
			}
			else if (gender == GenderType.Female)
			{
				if (workoutLevel == WorkoutLevel.Untrained)
				{
					if (age < 30) { value = 1.15; }
					else if (age >= 30 && age < 35) { value = 1.09; }
					else if (age >= 35 && age < 40) { value = 1.04; }
					else if (age >= 40 && age < 45) { value = 0.98; }
					else if (age >= 45 && age < 50) { value = 0.92; }
					else if (age >= 50 && age < 55) { value = 0.86; }
					else if (age >= 55 && age < 60) { value = 0.81; }
					else if (age >= 60) { value = 0.75; }
				}
				else if (workoutLevel == WorkoutLevel.SomeTraining)
				{
					if (age < 30) { value = 1.4; }
					else if (age >= 30 && age < 35) { value = 1.32; }
					else if (age >= 35 && age < 40) { value = 1.23; }
					else if (age >= 40 && age < 45) { value = 1.15; }
					else if (age >= 45 && age < 50) { value = 1.06; }
					else if (age >= 50 && age < 55) { value = 0.98; }
					else if (age >= 55 && age < 60) { value = 0.89; }
					else if (age >= 60) { value = 0.81; }
				}
				else if (workoutLevel == WorkoutLevel.ModerateTraining)
				{
					if (age < 30) { value = 1.7; }
					else if (age >= 30 && age < 35) { value = 1.58; }
					else if (age >= 35 && age < 40) { value = 1.46; }
					else if (age >= 40 && age < 45) { value = 1.34; }
					else if (age >= 45 && age < 50) { value = 1.22; }
					else if (age >= 50 && age < 55) { value = 1.1; }
					else if (age >= 55 && age < 60) { value = 0.98; }
					else if (age >= 60) { value = 0.86; }
				}
				else if (workoutLevel == WorkoutLevel.MuchTraining)
				{
					if (age < 30) { value = 2.4; }
					else if (age >= 30 && age < 35) { value = 2.23; }
					else if (age >= 35 && age < 40) { value = 2.06; }
					else if (age >= 40 && age < 45) { value = 1.89; }
					else if (age >= 45 && age < 50) { value = 1.72; }
					else if (age >= 50 && age < 55) { value = 1.55; }
					else if (age >= 55 && age < 60) { value = 1.38; }
					else if (age >= 60) { value = 1.21; }
				}
				else if (workoutLevel == WorkoutLevel.VeryMuchTraining)
				{
					if (age < 30) { value = 3.4; }
					else if (age >= 30 && age < 35) { value = 3.23; }
					else if (age >= 35 && age < 40) { value = 3.06; }
					else if (age >= 40 && age < 45) { value = 2.89; }
					else if (age >= 45 && age < 50) { value = 2.72; }
					else if (age >= 50 && age < 55) { value = 2.55; }
					else if (age >= 55 && age < 60) { value = 2.38; }
					else if (age >= 60) { value = 2.21; }
				}
			}

			// Returns only HollmannVenrath or WHO. Example: a man, Untrained, aged 32 has a factor
			// of 1.38. At 100 kg the product is 138, which is at most 150, so the result is
			// HollmannVenrath; at 110 kg it is 151.8, so the result is WHO.
			if (value != 0 && weight * value <= 150.0)
				return LoadSchemeType.HollmannVenrath;
			else
				return LoadSchemeType.WHO;

		}

		/// <summary>
		/// The factor rises by 0.05 per training level, from 0.55 to 0.75. undefined gets the same
		/// 0.55 as Untrained.
		/// </summary>
		public Double NormComparisonFactor(AerobicCapacityTools.WorkoutLevel workoutLevel)
		{
			switch (workoutLevel)
			{
				case WorkoutLevel.Untrained: return 0.55;
				case WorkoutLevel.SomeTraining: return 0.60;
				case WorkoutLevel.ModerateTraining: return 0.65;
				case WorkoutLevel.MuchTraining: return 0.70;
				case WorkoutLevel.VeryMuchTraining: return 0.75;
				default: return 0.55;
			}
		}
	}
}
