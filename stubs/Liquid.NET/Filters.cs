// Stand-in for Liquid.NET (not served): user filters and their results.
using System;
using System.Globalization;
using Liquid.NET.Constants;
using Liquid.NET.Utils;

namespace Liquid.NET.Filters
{
    /// <summary>
    /// The outcome of a filter: a value or an error message.
    /// </summary>
    public class LiquidExpressionResult
    {
        private LiquidExpressionResult(ILiquidValue value, string errorMessage)
        {
            SuccessResult = Option<ILiquidValue>.Create(value);
            ErrorMessage = errorMessage;
        }

        public bool IsError => ErrorMessage != null;

        public string ErrorMessage { get; }

        public Option<ILiquidValue> SuccessResult { get; }

        public static LiquidExpressionResult Success(ILiquidValue value)
        {
            return new LiquidExpressionResult(value, null);
        }

        public static LiquidExpressionResult Success(string value)
        {
            return new LiquidExpressionResult(LiquidString.Create(value), null);
        }

        public static LiquidExpressionResult Error(string message)
        {
            return new LiquidExpressionResult(null, message);
        }
    }

    internal interface IFilterExpression
    {
        LiquidExpressionResult ApplyToValue(ITemplateContext ctx, object input);
    }

    /// <summary>
    /// A filter taking values of type TSource: numbers come to Apply, strings to ApplyTo.
    /// </summary>
    public abstract class FilterExpression<TSource, TResult> : IFilterExpression
        where TSource : ILiquidValue
        where TResult : ILiquidValue
    {
        public virtual LiquidExpressionResult Apply(ITemplateContext ctx, TSource liquidExpression)
        {
            return LiquidExpressionResult.Error($"Filter {GetType().Name} cannot take {typeof(TSource).Name}");
        }

        /// <summary>
        /// By default a string that reads as a number is passed on as that number.
        /// </summary>
        public virtual LiquidExpressionResult ApplyTo(ITemplateContext ctx, LiquidString liquidExpression)
        {
            if (decimal.TryParse(liquidExpression.StringVal, NumberStyles.Number, CultureInfo.InvariantCulture, out var number))
            {
                return ApplyToValue(ctx, number);
            }
            return LiquidExpressionResult.Error($"Filter {GetType().Name} cannot take the string \"{liquidExpression.StringVal}\"");
        }

        public LiquidExpressionResult ApplyToValue(ITemplateContext ctx, object input)
        {
            var value = input.ToLiquid();
            if (value is LiquidString s)
            {
                return ApplyTo(ctx, s);
            }
            if (value is LiquidNumeric numeric)
            {
                if (typeof(TSource) == typeof(IntLiquidNumeric))
                {
                    value = new IntLiquidNumeric(numeric.IntValue);
                }
                else if (typeof(TSource) == typeof(LiquidNumeric))
                {
                    value = LiquidNumeric.Create(numeric.DecimalValue);
                }
            }
            if (value is TSource source)
            {
                return Apply(ctx, source);
            }
            return LiquidExpressionResult.Error($"Filter {GetType().Name} cannot take {(input == null ? "nil" : input.GetType().Name)}");
        }
    }
}
