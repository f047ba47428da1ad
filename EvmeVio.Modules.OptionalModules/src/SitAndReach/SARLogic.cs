/*
 * Classifies a sit-and-reach measurement into seven bands, with one threshold set for Gender 0 and
 * another for any other gender value. SAREvaluation returns the band as a localized string for the
 * broker's current customer. SARScaleValue returns it as an index from 6 for the top band down to
 * 0. ScaleIndexToText maps such an index back to the same key strings without localizing them. The
 * thresholds in SAREvaluation and SARScaleValue match band for band, so a value's text and its
 * index agree.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.OptionalModules.SitAndReach
{
    public static class SARLogic
    {
        public static string SAREvaluation( double sarValue )
        {
            // Without a broker or a current customer no threshold set can be chosen, so an empty
            // string is returned.
            if ( ModuleBroker.Instance == null || ModuleBroker.Instance.CurrentCustomer == null )
            {
                return "";
            }

            if ( ModuleBroker.Instance.CurrentCustomer.Gender == 0 ) // male 
            {
                // Bounds are tested from the top down, so each value lands in the first band whose
                // lower bound it reaches. For example, 10 fails >= 28 and >= 17, meets >= 6 and
                // yields the gut key.
                if ( sarValue >= 28 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "ausgezeichnet" );
                }
                else if ( sarValue >= 17 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "sehr gut" );
                }
                else if ( sarValue >= 6 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "gut" );
                }
                else if ( sarValue >= 0 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "durchschnittlich" );
                }
                else if ( sarValue >= -8 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "geht so" );
                }
                else if ( sarValue >= -20 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "unterdurchschnittlich" );
                }
                else if ( sarValue < -20 && sarValue != -100 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "schlecht" );
                }
            }
            else
            {
                // The other gender uses higher bounds. For example, 10 misses >= 11 and lands in
                // durchschnittlich, where Gender 0 would give gut.
                if ( sarValue >= 31 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "ausgezeichnet" );
                }
                else if ( sarValue >= 21 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "sehr gut" );
                }
                else if ( sarValue >= 11 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "gut" );
                }
                else if ( sarValue >= 1 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "durchschnittlich" );
                }
                else if ( sarValue >= -7 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "geht so" );
                }
                else if ( sarValue >= -15 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "unterdurchschnittlich" );
                }
                else if ( sarValue < -15 && sarValue != -100 )
                {
                    return GlobalizationManager.Instance.GetUIString( typeof( SARLogic ), "schlecht" );
                }
            }
            return "";
        }

        /// <summary>
        /// Expects indexes 0 to 6 as produced by SARScaleValue. Anything else, including -1, yields
        /// an empty string.
        /// </summary>
        internal static string ScaleIndexToText( int average )
        {
            switch ( average )
            {
                case 6:
                    return "ausgezeichnet";
                case 5:
                    return "sehr gut";
                case 4:
                    return "gut";
                case 3:
                    return "durchschnittlich";
                case 2:
                    return "geht so";
                case 1:
                    return "unterdurchschnittlich";
                case 0:
                    return "schlecht";
            }
            return "";
        }

        /// <summary>
        /// Any value below -99, such as the -100 default, returns -1 before a customer is looked
        /// at. A null customer falls back to the broker's current customer, which must then exist,
        /// because its Gender is read without a check.
        /// </summary>
        public static int SARScaleValue( double sarValue, Customer customer = null )
        {
            if( sarValue < -99) return -1;

            if ( customer == null )
                customer = ModuleBroker.Instance.CurrentCustomer;

            if ( customer.Gender == 0 ) // male 
            {
                if ( sarValue >= 28 )
                {
                    return 6;
                }
                else if ( sarValue >= 17 )
                {
                    return 5;
                }
                else if ( sarValue >= 6 )
                {
                    return 4;
                }
                else if ( sarValue >= 0 )
                {
                    return 3;
                }
                else if ( sarValue >= -8 )
                {
                    return 2;
                }
                else if ( sarValue >= -20 )
                {
                    return 1;
                }
                else if ( sarValue < -20 )
                {
                    return 0;
                }
            }
            else
            {
                if ( sarValue >= 31 )
                {
                    return 6;
                }
                else if ( sarValue >= 21 )
                {
                    return 5;
                }
                else if ( sarValue >= 11 )
                {
                    return 4;
                }
                else if ( sarValue >= 1 )
                {
                    return 3;
                }
                else if ( sarValue >= -7 )
                {
                    return 2;
                }
                else if ( sarValue >= -15 )
                {
                    return 1;
                }
                else if ( sarValue < -15 )
                {
                    return 0;
                }
            }
            // Reached only by input that fails every comparison, such as NaN, because the lowest
            // branch of each set catches all other values.
            return -1;
        }
    }
}
