// Stand-in for Liquid.NET (not served): tags whose output user code renders.
using System.Collections.Generic;
using Liquid.NET.Constants;
using Liquid.NET.Utils;

namespace Liquid.NET.Tags.Custom
{
    /// <summary>
    /// Renders a tag {% name arg1 arg2 %}; the arguments come evaluated.
    /// </summary>
    public interface ICustomTagRenderer
    {
        LiquidString Render(ITemplateContext templateContext, IList<Option<ILiquidValue>> args);
    }
}
