// Stand-in for Microsoft.Owin (not served): app.Use<T>(args) adds an OwinMiddleware type.
namespace Owin
{
    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use<T>(this IAppBuilder app, params object[] args)
        {
            return app.Use(typeof(T), args);
        }
    }
}
