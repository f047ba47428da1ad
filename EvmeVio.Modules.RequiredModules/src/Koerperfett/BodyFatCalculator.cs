/*
 * Rates a body fat value against the norm rows of the module configuration. A row is used only if
 * its gender and age fit, and the value is then placed in one of five bands around the row's Min
 * and Max.
 */
using EvmeVio.Application;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	public static class BodyFatCalculator
	{
		/// <summary>
		/// Stuft den Körperfettwert anhand der Normwerte für Geschlecht und Alter des Patienten ein (0 bis 4, -1 wenn keine Einstufung möglich ist).
		/// </summary>
		internal static int GetFatValue (double fat, int gender, int age)
		{
			if (fat == -1d)
			{
				return -1;
			}

			var config = Module.Configuration;

			if (config == null)
			{
				return -1;
			}

			if (config.NormValues == null)
			{
				return -1;
			}

			foreach (var n in config.NormValues)
			{
				// Gender 0 matches rows marked "m" and gender 1 matches rows marked "f", compared
				// case-sensitively; any other gender matches no row and the method returns -1.
				if ((gender != 0 || n.Gender != "m") && (gender != 1 || n.Gender != "f"))
				{
					continue;
				}

				// AgeFrom is inclusive, AgeTo is exclusive, and -1 leaves that side open.
				if (n.AgeFrom == -1 || age >= n.AgeFrom)
				{
					if (n.AgeTo == -1 || age < n.AgeTo)
					{
						// Example with Min 10, Max 20 and Tolerance 5: fat 15 gives 2, 7 gives 1,
						// 4 gives 0, 22 gives 3 and 26 gives 4.
						if (n.Min <= fat && fat < n.Max)
						{
							#region allesOK

							//okay
							return 2;

							#endregion
						}

						var minusToleranz = n.Min - n.Tolerance;

						if (minusToleranz <= fat && fat < n.Min)
						{
							#region zuKlein

							//zuKlein
							return 1;

							#endregion
						}

						if (fat < minusToleranz)
						{
							#region vielZuKlein

							//vielZuKlein
							return 0;

							#endregion
						}

						var plusToleranz = n.Max + n.Tolerance;

						if (fat >= n.Max && fat < plusToleranz)
						{
							#region zuGroß

							//zuGroß
							return 3;

							#endregion
						}

						if (fat >= plusToleranz)
						{
							#region vielZuGroß

							//zuViel
							return 4;

							#endregion
						}
					}
				}
			}

			return -1;
		}
	}
}
