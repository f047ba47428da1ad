// Stand-in for Liquid.NET (not served): template context, parsing and rendering, handed on to
// DotLiquid. Custom tags are resolved when the template renders, from the context it renders
// with, so a template can be parsed before its context is made.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Liquid.NET.Constants;
using Liquid.NET.Filters;
using Liquid.NET.Tags.Custom;
using Liquid.NET.Utils;

namespace Liquid.NET
{
    public interface ITemplateContext
    {
        /// <summary>
        /// Values for filters and tags; templates do not see them.
        /// </summary>
        IDictionary<string, object> Registers { get; }

        ITemplateContext WithAllFilters();

        ITemplateContext WithFilter<TFilter>(string name) where TFilter : new();

        ITemplateContext WithCustomTagRenderer<TRenderer>(string name) where TRenderer : ICustomTagRenderer, new();

        ITemplateContext DefineLocalVariable(string name, ILiquidValue value);
    }

    public class TemplateContext : ITemplateContext
    {
        internal readonly Dictionary<string, Type> Filters = new Dictionary<string, Type>();
        internal readonly Dictionary<string, Type> CustomTags = new Dictionary<string, Type>();
        internal readonly Dictionary<string, ILiquidValue> Variables = new Dictionary<string, ILiquidValue>();

        public IDictionary<string, object> Registers { get; } = new Dictionary<string, object>();

        /// <summary>
        /// The standard filters are always there.
        /// </summary>
        public ITemplateContext WithAllFilters()
        {
            // In Liquid.NET a context has the standard filters only after this call; this stub
            // adds nothing here.
            return this;
        }

        public ITemplateContext WithFilter<TFilter>(string name) where TFilter : new()
        {
            Filters[name] = typeof(TFilter);
            return this;
        }

        public ITemplateContext WithCustomTagRenderer<TRenderer>(string name) where TRenderer : ICustomTagRenderer, new()
        {
            CustomTags[name] = typeof(TRenderer);
            return this;
        }

        public ITemplateContext DefineLocalVariable(string name, ILiquidValue value)
        {
            Variables[name] = value;
            return this;
        }
    }

    public class LiquidError
    {
        public string Message { get; set; }

        public int Line { get; set; }
    }

    public class LiquidParsingResult
    {
        public LiquidTemplate LiquidTemplate { get; internal set; }

        public IList<LiquidError> ParsingErrors { get; } = new List<LiquidError>();

        public bool HasParsingErrors => ParsingErrors.Count > 0;
    }

    public class LiquidRenderingResult
    {
        public string Result { get; internal set; }

        public IList<LiquidError> ParsingErrors { get; } = new List<LiquidError>();

        public IList<LiquidError> RenderingErrors { get; } = new List<LiquidError>();

        public bool HasParsingErrors => ParsingErrors.Count > 0;

        public bool HasRenderingErrors => RenderingErrors.Count > 0;
    }

    public class LiquidTemplate
    {
        internal const string ContextRegister = "Liquid.NET.TemplateContext";

        private static readonly Regex TagNames = new Regex(@"\{%-?\s*(\w+)");
        private static readonly object RegisterLock = new object();

        private readonly DotLiquid.Template _template;

        private LiquidTemplate(DotLiquid.Template template)
        {
            _template = template;
        }

        public static LiquidParsingResult Create(string template)
        {
            var result = new LiquidParsingResult();
            RegisterCustomTags(template);
            try
            {
                result.LiquidTemplate = new LiquidTemplate(DotLiquid.Template.Parse(template));
            }
            catch (DotLiquid.Exceptions.LiquidException e)
            {
                result.ParsingErrors.Add(new LiquidError { Message = e.Message });
            }
            return result;
        }

        public LiquidRenderingResult Render(ITemplateContext ctx)
        {
            var context = (TemplateContext)ctx;
            var result = new LiquidRenderingResult();

            var locals = DotLiquid.Hash.FromDictionary(context.Variables.ToDictionary(v => v.Key, v => ToDotLiquid(v.Value)));
            var registers = new DotLiquid.Hash { [ContextRegister] = context };
            var dotLiquidContext = new DotLiquid.Context(new List<DotLiquid.Hash>(), locals, registers,
                DotLiquid.ErrorsOutputMode.Suppress, 0, CultureInfo.CurrentCulture, CancellationToken.None);
            foreach (var filter in context.Filters)
            {
                var filterType = filter.Value;
                dotLiquidContext.AddFilter<object, object>(filter.Key, input => ApplyFilter(context, filterType, input));
            }

            result.Result = _template.Render(DotLiquid.RenderParameters.FromContext(dotLiquidContext, CultureInfo.CurrentCulture));
            // A variable the model does not have renders as nothing, as in Liquid; it is no error.
            foreach (var error in _template.Errors.Where(e => !(e is DotLiquid.Exceptions.VariableNotFoundException)))
            {
                result.RenderingErrors.Add(new LiquidError { Message = (error.InnerException ?? error).Message });
            }
            return result;
        }

        private static object ApplyFilter(TemplateContext context, Type filterType, object input)
        {
            var filter = (IFilterExpression)Activator.CreateInstance(filterType);
            var result = filter.ApplyToValue(context, input);
            if (result.IsError)
            {
                throw new InvalidOperationException(result.ErrorMessage);
            }
            return result.SuccessResult.HasValue ? ToDotLiquid(result.SuccessResult.Value) : null;
        }

        /// <summary>
        /// Every tag name the template uses that DotLiquid does not know becomes a custom tag;
        /// the names DotLiquid's blocks read themselves (else, elsif, when, end...) stay as they are.
        /// </summary>
        private static void RegisterCustomTags(string template)
        {
            lock (RegisterLock)
            {
                foreach (Match match in TagNames.Matches(template ?? string.Empty))
                {
                    var name = match.Groups[1].Value;
                    if (name.StartsWith("end") || name == "else" || name == "elsif" || name == "when")
                    {
                        continue;
                    }
                    if (!IsKnownTag(name))
                    {
                        DotLiquid.Template.RegisterTag<CustomTag>(name);
                    }
                }
            }
        }

        /// <summary>
        /// DotLiquid's GetTagType fails for a name it has no tag for.
        /// </summary>
        private static bool IsKnownTag(string name)
        {
            try
            {
                return DotLiquid.Template.GetTagType(name) != null;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }

        internal static object ToDotLiquid(ILiquidValue value)
        {
            switch (value)
            {
                case null:
                    return null;
                case LiquidHash hash:
                    return DotLiquid.Hash.FromDictionary(hash.Keys.ToDictionary(k => k, k => hash[k].HasValue ? ToDotLiquid(hash[k].Value) : null));
                case LiquidCollection collection:
                    return ((List<Option<ILiquidValue>>)collection.Value).Select(v => v.HasValue ? ToDotLiquid(v.Value) : null).ToList();
                default:
                    return value.Value;
            }
        }

        /// <summary>
        /// Renders a custom tag with the renderer the template context names for it.
        /// </summary>
        private class CustomTag : DotLiquid.Tag
        {
            private static readonly Regex Arguments = new Regex(@"""[^""]*""|'[^']*'|[^\s,]+");

            private string _tagName;
            private string _markup;

            public override void Initialize(string tagName, string markup, List<string> tokens)
            {
                _tagName = tagName;
                _markup = markup;
                base.Initialize(tagName, markup, tokens);
            }

            public override void Render(DotLiquid.Context context, TextWriter result)
            {
                var templateContext = (TemplateContext)context.Registers[ContextRegister];
                if (!templateContext.CustomTags.TryGetValue(_tagName, out var rendererType))
                {
                    throw new InvalidOperationException($"Unknown tag '{_tagName}'");
                }

                var args = Arguments.Matches(_markup ?? string.Empty).Cast<Match>()
                    .Select(m => Option<ILiquidValue>.Create(context[m.Value, false].ToLiquid()))
                    .ToList();
                var renderer = (ICustomTagRenderer)Activator.CreateInstance(rendererType);
                result.Write(renderer.Render(templateContext, args)?.StringVal);
            }
        }
    }
}
