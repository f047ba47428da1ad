/*
 * Turns a systolic/diastolic blood pressure reading into scores. GetBlutdruckValue classifies each
 * side against the module's configured scale entries through GetSystoleValue and GetDiastoleValue,
 * then merges the two into one level. GetBlutdruckRiscFactorPoints ignores the configuration and
 * uses fixed thresholds. Both return -1 when the reading can't be scored.
 */
using System;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.RequiredModules.Blutdruck
{
	class BlutdruckCalculator
	{
		/// <summary>
		/// Liefert einen Wert zwischen 0-4 welcher einen Blutdruckbereich wiederspiegelt zurück.
		/// Je hoeher desto schlimmer ist der Blutdruck
		/// </summary>
		/// <param name="systole"></param>
		/// <param name="diastole"></param>
		/// <returns></returns>
		internal static int GetBlutdruckValue( double systole, double diastole )
		{
			// -1 marks a missing measurement. Only when both sides are missing does the method
			// stop here; a single missing side is handled by the branches below.
			if( systole == -1 && diastole == -1 )
			{
				return -1;
			}
			
			Configuration config = Module.Configuration;
			if( config == null )
			{
				return -1;
			}

			if( config.ScaleValues == null )
			{
				return -1;
			}

			int systoleValue = GetSystoleValue( systole, config );
			int diastoleValue = GetDiastoleValue( diastole, config );

			// If only one side matched a scale entry, that side alone decides the level.
			if( systoleValue != -1 
				&& diastoleValue == -1 )
			{
				return systoleValue;
			}

			if( systoleValue == -1 
				&& diastoleValue != -1 )
			{
				return diastoleValue;
			}

			// Systole in level 0 with diastole in level 1 stays at 0 instead of taking the higher
			// level.
			if( systoleValue == 0
				&& diastoleValue == 1 )
			{
				return 0;
			}

			// Otherwise the worse side wins: systole level 2 and diastole level 3 give 3. If
			// neither side matched, Max(-1, -1) keeps -1.
			return Math.Max( systoleValue, diastoleValue );
		}

		/// <summary>
		/// Liefert einen Punktwert zwischen 0-9 zurück welcher das Blutdruckrisiko wiederspiegelt
		/// </summary>
		/// <param name="systole"></param>
		/// <param name="diastole"></param>
		/// <returns></returns>
		internal static int GetBlutdruckRiscFactorPoints( double systole, double diastole )
		{
			// Values below 50, or a systole below the diastole, are rejected as -1.
			if( systole < 50 ||
				diastole < 50 ||
				systole < diastole )
			{
				return -1;
			}

			int systoleP = 0;
			if( systole < 120 )
			{
				systoleP = 0;
			}
			else if( systole <= 129 )
			{
				systoleP = 1;
			}
			else if( systole <= 139 )
			{
				systoleP = 2;
			}
			else if( systole <= 159 )
			{
				systoleP = 6;
			}
			else if( systole <= 180 )
			{
				systoleP = 9;
			}
			else
			{
				systoleP = 10;
			}

			int diastoleP = 0;
			if( diastole < 80 )
			{
				diastoleP = 0;
			}
			else if( diastole < 85 )
			{
				diastoleP = 1;
			}
			else if( diastole <= 90 )
			{
				diastoleP = 2;
			}
			else if( diastole <= 95 )
			{
				diastoleP = 6;
			}
			else if( diastole <= 100 )
			{
				diastoleP = 9;
			}
			else
			{
				diastoleP = 10;
			}

			// Example: 135/92 gives systoleP 2 and diastoleP 6, so 6 is returned.
			if( diastoleP == systoleP )
			{
				return systoleP;
			}

			return Math.Max( diastoleP, systoleP );
		}

		private static int GetSystoleValue( double systole, Configuration config )
		{
			if( systole == -1 )
			{
				return -1;
			}

			// Entries are tried in configuration order and the first match wins. Min is inclusive
			// and max is exclusive. A bound of -1 leaves that side open, and an entry with both
			// bounds -1 matches nothing.
			foreach( ScaleValueConfiguration val in config.ScaleValues )
			{
				bool syst = ( val.SysMin != -1 && systole >= val.SysMin && val.SysMax != -1 && systole < val.SysMax ) ||
										( val.SysMin == -1 && val.SysMax != -1 && systole < val.SysMax ) ||
										( val.SysMin != -1 && systole >= val.SysMin && val.SysMax == -1 );

				if( syst )
				{
					return val.Value;
				}
			}

			return -1;
		}

		private static int GetDiastoleValue( double diastole, Configuration config )
		{
			if( diastole == -1 )
			{
				return -1;
			}

			foreach( ScaleValueConfiguration val in config.ScaleValues )
			{
				// Entries with no diastole bound are skipped, so systole-only entries never decide
				// the diastole level.
				if( val.DiasMin == -1 && val.DiasMax == -1 )
				{
					continue;
				}

				bool dias = ( val.DiasMin != -1 && diastole >= val.DiasMin && val.DiasMax != -1 && diastole < val.DiasMax ) ||
											( val.DiasMin == -1 && val.DiasMax != -1 && diastole < val.DiasMax ) ||
											( val.DiasMin != -1 && diastole >= val.DiasMin && val.DiasMax == -1 );

				if( dias )
				{
					return val.Value;
				}
			}

			return -1;
		}
	}
}
