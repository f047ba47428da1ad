// Stand-in for the OWIN URL rewriting middleware (not served): each rule is "pattern replacement",
// a regular expression on the request path and its replacement; the first matching rule rewrites
// the path (and the query, when the replacement holds a "?").
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Owin;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace GertJvR.Owin.UrlRewrite
{
    public static class UrlRewriterExtensions
    {
        public static IAppBuilder UrlRewriter(this IAppBuilder app, string[] rules)
        {
            var parsed = rules
                .Select(rule => rule.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries))
                .Where(parts => parts.Length == 2)
                .Select(parts => new { pattern = new Regex(parts[0], RegexOptions.IgnoreCase), replacement = parts[1].Trim() })
                .ToList();

            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var path = (string) environment["owin.RequestPath"];
                var rule = parsed.FirstOrDefault(r => r.pattern.IsMatch(path));
                if (rule != null)
                {
                    var target = rule.pattern.Replace(path, rule.replacement);
                    var query = target.IndexOf('?');
                    environment["owin.RequestPath"] = query < 0 ? target : target.Substring(0, query);
                    if (query >= 0)
                    {
                        environment["owin.RequestQueryString"] = target.Substring(query + 1);
                    }
                }

                return next(environment);
            }));
        }
    }
}
