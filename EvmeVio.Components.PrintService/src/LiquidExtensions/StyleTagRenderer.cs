/*
 * Custom Liquid tag that inlines a CSS file into the rendered HTML, wrapped in a style element.
 * Render resolves the file through the overridable GetStylesheetFileName. Here that method takes
 * the style name from the first tag argument and looks in the 'css' folder under the 'layoutPath'
 * register; LayoutStyleTagRenderer replaces only that lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Liquid.NET;
using Liquid.NET.Constants;
using Liquid.NET.Tags.Custom;
using Liquid.NET.Utils;

namespace EvmeVio.Components.PrintService.LiquidExtensions
{
    public class StyleTagRenderer : ICustomTagRenderer
    {
        public LiquidString Render(ITemplateContext templateContext, IList<Option<ILiquidValue>> args)
        {
            var stylesheetFileName = GetStylesheetFileName(templateContext, args);
                
            // A missing file throws instead of emitting an empty style block.
            if (!File.Exists(stylesheetFileName))
            {
                throw new Exception("Style not found: " + stylesheetFileName);
            }

            var sb = new StringBuilder();
            sb.AppendLine("<style>");
            using (var sr = new StreamReader(stylesheetFileName))
            {
                sb.AppendLine(sr.ReadToEnd());
            }

            sb.AppendLine("</style>");


            
            return LiquidString.Create(sb.ToString());
        }

        protected virtual string GetStylesheetFileName(ITemplateContext context, IList<Option<ILiquidValue>> args)
        {
            if (args.Count == 0)
            {
                throw new Exception("please specify style name as argument");
            }

            var styleName = args[0];
            if (!styleName.HasValue)
            {
                throw new Exception("argument is no string.");
            }

            // A first argument 'print' resolves to '<layoutPath>/css/print.style.css'.
            return Path.Combine(context.Registers["layoutPath"].ToString(), "css", styleName.Value.Value + ".style.css");
        }
    }
}
