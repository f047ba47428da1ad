/*
 * Creates class proxies whose ApiCallAttribute methods are sent to the API. Each proxy gets its
 * own interceptor with a fresh configuration, while the token store and logger are created once
 * per wrapper and shared. The protected virtual factory methods let a subclass swap the store, the
 * logger or the configuration.
 */
using Castle.DynamicProxy;
using EvmeVio.Components.APIWrapper.TokenStore;

namespace EvmeVio.Components.APIWrapper
{
    public class DefaultApiWrapper : IApiWrapper
    {
        private const string ClientId = "YOUR_CLIENT_ID";
        private const string ClientSecret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// The generator is static, so one generator and its cache of generated proxy types serve
        /// every wrapper instance.
        /// </summary>
        private static readonly ProxyGenerator Generator = new ProxyGenerator(new PersistentProxyBuilder());
        private IApiLogger _apiLogger;
        private ITokenStore _tokenStore;

        public TProxyType CreateApiProxy<TProxyType>() where TProxyType : class, new()
        {
            var interceptor = new ApiCallInterceptor(this.CreateApiConfiguration(), this.GetTokenStore(),
                this.GetApiLogger());
            var options = new ProxyGenerationOptions(new ApiProxyGenerationHook());
            // CreateClassProxy subclasses TProxyType, so the type must not be sealed, and its API
            // methods must be virtual or abstract to be intercepted.
            return DefaultApiWrapper.Generator.CreateClassProxy(typeof(TProxyType), options, interceptor) as TProxyType;
        }

        protected virtual ITokenStore GetTokenStore()
        {
            return this._tokenStore ?? (this._tokenStore = new InMemoryTokenStore());
        }

        protected virtual IApiLogger GetApiLogger()
        {
            return this._apiLogger ?? (this._apiLogger = new Log4NetLogger());
        }

        protected virtual ApiConfiguration CreateApiConfiguration()
        {
            return new ApiConfiguration
            {
                ApiKey = "YOUR_API_KEY",
                ClientKey = DefaultApiWrapper.ClientId,
                ClientSecret = DefaultApiWrapper.ClientSecret,
                Scope = "evmevio-software"
            };
        }
    }
}
