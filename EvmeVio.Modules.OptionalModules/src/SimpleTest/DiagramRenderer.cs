/*
 * Turns a series of dated values into a chart image through ChartRenderer.DrawCheckValues. One
 * overload passes an empty series. The other merges stored points with a current reading and
 * strips every point whose value is double.MinValue before drawing.
 */
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Charts;

namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    public static class DiagramRenderer
    {
        /// <summary>
        /// Hands the renderer an empty point list, so only the description and print flag vary.
        /// </summary>
        public static Image GetDiagramImage( string valueDescription, bool forPrint )
        {
            return ChartRenderer.DrawCheckValues( valueDescription, new List<KeyValuePair< System.DateTime , double >>(), forPrint );
        }

        internal static Image GetDiagramImage(string valueDescription, List<KeyValuePair<System.DateTime, double>> diagramValues, KeyValuePair<System.DateTime, double> currentValue, bool forPrint)
        {
            // The input is copied, so the caller's list is never changed, and a null list gives an
            // empty curve.
            List<KeyValuePair<System.DateTime, double>> curve = new List<KeyValuePair<System.DateTime, double>>(diagramValues ?? new List<KeyValuePair<System.DateTime, double>>());

            if ( currentValue.Value != double.MinValue  )
            {
                curve.Add( currentValue );
            }

            // Matches are collected first and removed afterwards, because removing from curve
            // inside its own foreach would throw. Each duplicate is listed separately, so every
            // MinValue point is removed.
            List<KeyValuePair<System.DateTime, double>> badItems = new List<KeyValuePair<System.DateTime, double>>();

            foreach ( var item in curve )
            {
                if ( item.Value == double.MinValue )
                {
                    badItems.Add( item );
                }
            }

            foreach ( var item in badItems )
            {
                curve.Remove( item );
            }
            return ChartRenderer.DrawCheckValues( valueDescription, curve, forPrint );
        }
    }
}
