/*
 * Variant of the 'stylesheet' renderer used for the 'layout' tag. It ignores tag arguments and
 * inlines '<layoutPath>/css/<styleName>.style.css', built from the two registers DefaultLayout
 * sets.
 */
using System.Collections.Generic;
using System.IO;
using Liquid.NET;
using Liquid.NET.Utils;

namespace EvmeVio.Components.PrintService.LiquidExtensions
{
    public class LayoutStyleTagRenderer : StyleTagRenderer
    {
        protected override string GetStylesheetFileName(ITemplateContext context, IList<Option<Liquid.NET.Constants.ILiquidValue>> args)
        {
            return Path.Combine(context.Registers["layoutPath"].ToString(), "css", context.Registers["styleName"] + ".style.css");
        }
    }
}
