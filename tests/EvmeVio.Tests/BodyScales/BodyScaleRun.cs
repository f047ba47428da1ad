// The desktop program for the body scale interfaces, started as DesktopCore's DesktopStart starts it
// (in an application domain of its own, with its data layer and settings; the runs begin behind the
// licence check). Each interface is made by the desktop's InterfaceFactory from the description file
// its part ships, which registers its page in the settings.
using System;
using System.Linq;
using System.Reflection;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.BodyScales
{
    public class BodyScaleRun : MarshalByRefObject
    {
        private EvmeVioApplication _application;

        public override object InitializeLifetimeService() { return null; }

        public void Start(string dataFolder)
        {
            _application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            typeof(EvmeVioApplication).GetField("_crmManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_application, new CRMManager());
        }

        public void Stop()
        {
            ((IDisposable)_application).Dispose();
        }

        /// <summary>
        /// Makes the interface described in <paramref name="descriptionFile"/>, opens its page of the
        /// settings, shows <paramref name="stored"/> in it, lets <paramref name="edit"/> change it and
        /// saves it as the settings page saves; returns what is stored then and what
        /// <paramref name="inspect"/> reads from the interface afterwards.
        /// </summary>
        public string[] ConfigureInSettings(string descriptionFile, string stored, Action<UserConfigurationControl> edit,
            Func<IEvmeVioInterface, string> inspect)
        {
            var factory = typeof(IEvmeVioInterface).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
            var iface = (IEvmeVioInterface)factory.GetMethod("CreateInterface", BindingFlags.NonPublic | BindingFlags.Static, null,
                new[] { typeof(string) }, null).Invoke(null, new object[] { descriptionFile });
            try
            {
                var configurable = _application.Configuration.GetUserConfigurableElements("interfaces").Single(c => c.Id == iface.Id);
                _application.Configuration.SaveUserConfiguration(configurable.Id, stored, configurable.PrefereLocalConfig);
                using (var control = configurable.CreateControl())
                {
                    control.SetConfiguration(_application.Configuration.LoadUserConfiguration(configurable.Id, configurable.PrefereLocalConfig));
                    edit?.Invoke(control);
                    var xml = control.GetConfiguration();
                    _application.Configuration.SaveUserConfiguration(configurable.Id, xml, configurable.PrefereLocalConfig);
                    configurable.RefreshConfiguration(xml);
                }
                return new[] { _application.Configuration.LoadUserConfiguration(configurable.Id, configurable.PrefereLocalConfig), inspect?.Invoke(iface) };
            }
            finally
            {
                iface.Dispose();
            }
        }

        /// <summary>
        /// Stores a customer and sends it twice through the proxy pointed at <paramref name="server"/>;
        /// returns both InBody ids and the customer's stored LookinBody token.
        /// </summary>
        public string[] SendNewCustomer(string server, double height)
        {
            var customer = new Customer { Name = "Muster", GivenName = "Erika", Birthday = new DateTime(1983, 5, 1), Gender = 1 };
            int session = _application.Datalayer.OpenSession();
            try
            {
                customer.CreateDbEntry(session);
            }
            finally
            {
                _application.Datalayer.CloseSession(session);
            }

            var proxy = new LookinBodyServerProxy { Server = server };
            var first = proxy.SendCustomerToInBody(customer, height);
            var again = Customer.GetCustomerById(customer.Internal.InternalId);
            var second = proxy.SendCustomerToInBody(again, height);
            session = _application.Datalayer.OpenSession();
            try
            {
                var token = again.GetRelatedTokens(session).Single(t => t.TokenType == "LookinBodyId");
                return new[] { first, second, token.TokenValue };
            }
            finally
            {
                _application.Datalayer.CloseSession(session);
            }
        }
    }
}
