/*
 * Liquid 'duration' filter that formats a number of minutes as hours:minutes, with unbounded hours
 * and zero-padded minutes.
 */
using System;
using Liquid.NET;
using Liquid.NET.Constants;
using Liquid.NET.Filters;
using Liquid.NET.Utils;

namespace EvmeVio.Components.PrintService.LiquidExtensions
{
    public class DurationFilter : FilterExpression<IntLiquidNumeric, LiquidString>
    {
        public override LiquidExpressionResult ApplyTo(ITemplateContext ctx, LiquidString liquidExpression)
        {
            // Strings are parsed with Convert.ToInt32, so a non-integer string throws. For
            // example, '135' becomes 2 h 15 min and renders as '2:15'.
            var timespan = TimeSpan.FromMinutes(Convert.ToInt32(liquidExpression.Value));

            return LiquidExpressionResult.Success(((int)timespan.TotalHours).ToString("d") + ":" + string.Format("{0:D2}", timespan.Minutes));
        }

        public override LiquidExpressionResult Apply(ITemplateContext ctx, IntLiquidNumeric expr)
        {
            var timespan = TimeSpan.FromMinutes(expr.IntValue);

            // TotalHours is truncated rather than wrapped at a day, so 1500 minutes prints
            // '25:00'.
            return LiquidExpressionResult.Success(((int)timespan.TotalHours).ToString("d") + ":" + string.Format("{0:D2}", timespan.Minutes));
        }
    }
}
