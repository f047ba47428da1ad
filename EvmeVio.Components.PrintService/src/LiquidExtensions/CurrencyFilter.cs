/*
 * Liquid filter that formats numbers as currency: numeric values are formatted directly, while
 * strings are parsed first and left as they are if they are not numbers.
 */
using System;
using System.Globalization;
using Liquid.NET;
using Liquid.NET.Constants;
using Liquid.NET.Filters;
using Liquid.NET.Utils;

namespace EvmeVio.Components.PrintService.LiquidExtensions
{
    public class CurrencyFilter : FilterExpression<LiquidNumeric, LiquidString>
    {
        public override LiquidExpressionResult ApplyTo(ITemplateContext ctx, LiquidString liquidExpression)
        {
            // Formatting follows the current thread culture, so the symbol and separators differ
            // by server culture.
            string text = Convert.ToString(liquidExpression.Value, CultureInfo.CurrentCulture);
            double amount;
            // NumberStyles.Any also accepts the culture's currency symbol and group separators, so
            // an already formatted amount is parsed and formatted again.
            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out amount))
            {
                // Non-numeric text passes through unchanged, e.g. "n/a" stays "n/a".
                return LiquidExpressionResult.Success(text);
            }
            return LiquidExpressionResult.Success(amount.ToString("c", CultureInfo.CurrentCulture));
        }

        public override LiquidExpressionResult Apply(ITemplateContext ctx, LiquidNumeric expr)
        {
            
            // Under en-US, 1234.5 gives "$1,234.50".
            return LiquidExpressionResult.Success(expr.DecimalValue.ToString("C", CultureInfo.CurrentCulture));
        }
    }
}
