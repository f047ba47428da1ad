/*
 * Computes lactate thresholds and IAS values for the AnalysisType cases in DiagrammCreator. A
 * result of -1 means no value, which the diagram treats as switched off. Dickhut and Freiburg
 * derive their values from the lactate of the first step entries; the other methods return fixed
 * numbers.
 */
using EvmeVio.Modules.Endurance.Stufentest;
using System;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	public static class LaktateTresholds
	{
		public static double IASDickhut(StufentestDataset stufentestData)
		{
			double result = -1;

			// Uses the first step as the baseline, e.g. 1.2 + 0.5 = 1.7; an empty Entries array
			// gives -1.
			if (stufentestData != null && stufentestData.Entries != null && stufentestData.Entries.Length > 0)
				result = stufentestData.Entries[0].Laktat + 0.5;

			return result;
		}

		public static double IASSimon(StufentestDataset stufentestData)
		{
			return -1;
		}

		public static double IASKindermann(StufentestDataset stufentestData)
		{
			return 2;
		}

		public static double LaktatNachbelastung(StufentestDataset stufentestData)
		{
			return -1;
		}

		public static double LaktatSimon(StufentestDataset stufentestData)
		{
			return -1;
		}

		public static double LaktatDickhut(StufentestDataset stufentestData)
		{
			double result = -1;

			// The threshold is the first step's lactate plus 1.5, e.g. 1.2 + 1.5 = 2.7. A null
			// dataset, or null or empty Entries, gives -1.
			if (stufentestData != null && stufentestData.Entries != null && stufentestData.Entries.Length > 0)
				result = stufentestData.Entries[0].Laktat + 1.5;

			return result;
		}

		public static double LaktatKindermann(StufentestDataset stufentestData)
		{
			return 4;
		}

		public static double LaktatMader(StufentestDataset stufentestData)
		{
			return 4;
		}

		public static double LaktatFreiburg(StufentestDataset stufentestData)
		{
			double result = -1;

			// Averages the first two lactate values and adds 2, e.g. (1.0 + 1.4) / 2 + 2 = 3.2.
			// With a single entry, 2 is added to that entry's value. Empty Entries makes
			// Entries[0] throw before result is assigned, so the catch leaves -1.
			try
			{
				if (stufentestData != null && stufentestData.Entries != null)
				{
					result = stufentestData.Entries[0].Laktat;
					if (stufentestData.Entries.Length > 1)
					{
						result += stufentestData.Entries[1].Laktat;
						result /= 2.0;
						result += 2;
					}
					else
					{
						result += 2;
					}
				}
			}
			catch (Exception) { }

			return result;
		}
	}
}
