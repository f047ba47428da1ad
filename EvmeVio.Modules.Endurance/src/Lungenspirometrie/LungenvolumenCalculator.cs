namespace EvmeVio.Modules.Endurance.Lungenspirometrie
{
	/// <summary>
	/// Hier ist die Berechnungsmethode für die Bewertung der Lungenvolumen zu finden
	/// </summary>
	internal static class LungenvolumenCalculator
	{

		/// <summary>
		/// Berechnet das Ergebnis für die übergebenen Werte
		/// </summary>
		/// <param name="volumen">Das absolute Volumen</param>
		/// <param name="normwert">Der Normwert</param>
		/// <returns></returns>
		internal static int GetVolumenValue(double volumen, double normwert)
		{
			// -1 in either input means no measurement or no norm, and the result is -1 as well.
			if(volumen == -1) return -1;
			if(normwert == -1) return -1;
			// Example: 3.8 l measured against a 4.0 l norm gives 95.
			double percentNorm = (volumen / normwert) * 100;
			Configuration config = Module.Configuration;
			if(config == null) return -1;
			if(config.ScaleValues == null) return -1;
			// The first matching entry wins, so the order in the configuration matters. Ranges
			// include Min and exclude Max. An entry with both bounds at -1 never matches.
			foreach(ScaleValueConfiguration scaleConfig in config.ScaleValues )
			{
				if(scaleConfig.Min != -1 && percentNorm >= scaleConfig.Min && scaleConfig.Max != -1 && percentNorm < scaleConfig.Max)
				{
					return scaleConfig.Value;
				}
				else if(scaleConfig.Min == -1 && scaleConfig.Max != -1 && percentNorm < scaleConfig.Max)
				{
					return scaleConfig.Value;
				}
				else if(scaleConfig.Min != -1 && percentNorm >= scaleConfig.Min && scaleConfig.Max == -1)
				{
					return scaleConfig.Value;
				}
			}
			// -1 when no configured range covers the percentage.
			return -1;
		}

		/// <summary>
		/// Gibt den Normwert zurück
		/// </summary>
		/// <param name="size"></param>
		/// <param name="age"></param>
		/// <param name="gender"></param>
		/// <returns></returns>
		internal static double GetNormValue(double size, double age, int gender)
		{
			//returns l
			if(size > 0)
			{
				// Size is in centimetres and the result is in litres. Example for gender 1: 180 cm
				// at age 40 gives 9.36 - 0.72 - 4.36 = 4.28.
				if(gender == 1)
				{
					return (5.2 * (size / 100.0) - 0.018 * age - 4.36);
				}
				else 
				{
					// Every other gender value uses this formula. Example: 180 cm at age 40 gives
					// 9.36 - 0.88 - 3.60 = 4.88.
					return (5.2 * (size / 100.0) - 0.022 * age - 3.60);
				}
			}
			else
			{
				// A size of zero or below yields -1, which GetVolumenValue treats as no norm.
				return -1;
			}
		}
		
	}
}
