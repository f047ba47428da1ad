/*
 * Exposes API proxy creation as an application framework component. Every CreateApiProxy call is
 * delegated to a DefaultApiWrapper created in the constructor, so all proxies from one component
 * share that wrapper's token store and logger.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Components;

namespace EvmeVio.Components.APIWrapper
{
    public class ApiWrapperComponent : AbstractComponent, IApiWrapper
    {
        public ApiWrapperComponent()
        {
            this.ApiWrapper = new DefaultApiWrapper();
        }

        protected IApiWrapper ApiWrapper { get; }

        public TProxyType CreateApiProxy<TProxyType>() where TProxyType : class, new()
        {
            return ApiWrapper.CreateApiProxy<TProxyType>();
        }

        protected override string GetDisplayName() => "EvmeVio API Wrapper";

        /// <summary>
        /// Nothing is set up or disposed here; the wrapper creates its token store and logger on
        /// first use.
        /// </summary>
        protected override void InitializeComponent()
        {
        }

        protected override void RegisterDisposables(IApplicationDisposer disposer)
        {
        }
    }
}
