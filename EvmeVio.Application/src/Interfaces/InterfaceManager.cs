/*
 * Owns the interfaces, keyed by Id, and the ThedexObserver; both are created only when the current
 * license is Professional. Start and Dispose fan out to every interface and then to the observer,
 * and the broker registration methods delegate to each interface. Lookups either require the
 * interface to report IsActive or, in the case of TryGetInterface, return it whatever its state.
 */
using System.Collections.Generic;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Interfaces.Thedex;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces
{
    class InterfaceManager : IInterfaceManager
    {

        readonly Dictionary<string, IEvmeVioInterface> _interfaces;
        private readonly ThedexObserver _thedexObserver;
        private EvmeVioApplication _application;

        #region Constructor and Destructor
        internal InterfaceManager(EvmeVioApplication application, IInitCallback callback)
        {
            _application = application;
            _interfaces = new Dictionary<string, IEvmeVioInterface>();
            callback.SetText(EvmeVio.Localization.Application.InterfaceManager_InitMessage);
            // Without a Professional license the dictionary stays empty and _thedexObserver stays
            // null, so the later loops do nothing.
            if (!InterfacesAvailable)
            {
                return;
            }

            foreach (var iface in InterfaceFactory.CreateInterfaces())
            {
                // Two descriptions with the same Id make Add throw ArgumentException out of the
                // constructor.
                _interfaces.Add(iface.Id, iface);
            }

            _thedexObserver =  new ThedexObserver(application);
        }

        #endregion

        #region IDisposable

        public bool IsDisposed { get; private set; }

        #endregion

        #region IInterfaceManager

        public void RegisterWatchers(IModuleBroker broker)
        {
            foreach (var iface in _interfaces.Values)
            {
                iface.RegisterWatchers(broker);
            }
        }

        public void RegisterToWatchers(IModuleBroker broker)
        {
            foreach (var iface in _interfaces.Values)
            {
                iface.RegisterToWatchers(broker);
            }
        }

        public bool InterfacesAvailable
        {
            get
            {
                // Read from EvmeVioApplication.Instance on each call, not from the application
                // passed to the constructor, so it reflects the license in force at that moment.
                return EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Professional;
            }
        }

        public bool IsInterfaceAvailable(string id)
        {
            // False for an unknown id, a null entry, or an interface whose IsActive is false.
            return _interfaces.ContainsKey(id) && _interfaces[id] != null && _interfaces[id].IsActive;
        }

        public IEvmeVioInterface GetInterface(string id)
        {
            return IsInterfaceAvailable(id) ? _interfaces[id] : null;
        }

        public IEvmeVioInterface TryGetInterface(string id)
        {

            if (!_interfaces.ContainsKey(id))
            {
                return null;
            }

            return _interfaces[id];
        }

        public void Start()
        {
            // Rechecked here, so interfaces built under a Professional license are not started if
            // the license changed before Start.
            if (!InterfacesAvailable)
            {
                return;
            }
          
            foreach (var iface in _interfaces.Values)
            {
                iface.StartUp();
            }
          
            if (_thedexObserver != null)
            {
                _thedexObserver.Start();
            }
        }
        #endregion

        public void Dispose()
        {
            // Calls after the first one do nothing.
            if (IsDisposed)
            {
                return;
            }

            foreach (var iface in _interfaces.Values)
            {
                iface.Dispose();
            }

            if (_thedexObserver != null)
            {
                _thedexObserver.Stop();
            }

            IsDisposed = true;
        }
    }
}
