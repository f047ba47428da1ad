/*
 * Liquid 'percent' filter that turns a fraction into a percentage rounded to two decimals, so 0.5
 * renders as '50 %'. The number is formatted with the current culture.
 */
using System;
using Liquid.NET;
using Liquid.NET.Constants;
using Liquid.NET.Filters;
using Liquid.NET.Utils;

namespace EvmeVio.Components.PrintService.LiquidExtensions
{
    public class PercentFilter : FilterExpression<LiquidNumeric, LiquidString>
    {
        public override LiquidExpressionResult Apply(ITemplateContext ctx, LiquidNumeric expr)
        {
            return LiquidExpressionResult.Success(Math.Round(Convert.ToDouble(expr.DecimalValue) * 100, 2) + " %");
        }
    }
}
