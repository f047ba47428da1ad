/*
 * Abstract base for pluggable interfaces: it keeps the Info and local-config flag set by
 * Configure, and drives the subclass through a fixed lifecycle of abstract hooks. Configure must
 * come first, because Id, the user-config lookup in StartUp and GetIcon all read Info. StartUp
 * loads the stored user configuration for Id, passes it to ProcessUserConfiguration when one
 * exists, then calls StartUpService. Stop calls only ShutDownService, so the interface can be
 * started again, while Dispose also runs CleanUp. Subclasses raise DataReceived through
 * OnDataReceived.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Application.Interfaces
{
    public abstract class BaseEvmeVioInterface : IEvmeVioInterface
    {
        #region Properties

        protected InterfaceInformation Info { get; private set; }
        protected bool UseLocalConfig { get; private set; }

        #endregion

        #region Event-Handlers and events
        public event InterfaceDataReceivedEventHandler DataReceived;
        #endregion

        #region Methods

        /// <summary>
        /// Empty string until Configure has set Info, so calling StartUp before Configure looks up
        /// configuration under an empty Id.
        /// </summary>
        public string Id
        {
            get { return Info != null ? Info.Id : string.Empty; }
        }

        public void StartUp()
        {
            var config = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(Id, UseLocalConfig);
            
            if (config != null)
            {
                ProcessUserConfiguration(config);
            }

            StartUpService();
        }

        public virtual bool IsActive
        {
            get { return true; }
        }

        public virtual void RegisterWatchers(IModuleBroker broker)
        {
            
        }

        public virtual void RegisterToWatchers(IModuleBroker broker)
        {
        }

        public void Configure(InterfaceInformation interfaceInformation, bool useLocalConfig, XmlNode xmlNode)
        {
            UseLocalConfig = useLocalConfig;
            Info = interfaceInformation;
            ProcessInternalConfiguration(xmlNode);
        }

        /// <summary>
        /// Applies a new user configuration without stopping or restarting the service;
        /// InterfaceConfigurationManager wraps this call in Stop and StartUp. AfterConfigRefresh
        /// runs after the new settings are applied.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
            ProcessUserConfiguration(config);
            
            AfterConfigRefresh();
        }

        protected virtual void AfterConfigRefresh()
        {
        }

        public void Dispose()
        {
            ShutDownService();
            CleanUp();
        }

        public void Stop()
        {
            ShutDownService();
        }

        /// <summary>
        /// Resolves the icon path for the state from Info.Icons through ProcessPath and loads the
        /// image; a state outside the four handled values yields null. Needs Configure to have set
        /// Info.
        /// </summary>
        protected Image GetIcon(InterfaceStateIcon state)
        {
            switch (state)
            {
                case InterfaceStateIcon.Active:
                    return ImageTools.LoadImage(ApplicationHelperTools.ProcessPath(Info.Icons.IconActive));
                case InterfaceStateIcon.Inactive:
                    return ImageTools.LoadImage(ApplicationHelperTools.ProcessPath(Info.Icons.IconInactive));
                case InterfaceStateIcon.Error:
                    return ImageTools.LoadImage(ApplicationHelperTools.ProcessPath(Info.Icons.IconError));
                case InterfaceStateIcon.Warning:
                    return ImageTools.LoadImage(ApplicationHelperTools.ProcessPath(Info.Icons.IconWarning));
                default:
                    return null;
            }
        }

        /// <summary>
        /// The given sender is passed on unchanged rather than replaced by this instance; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void OnDataReceived(IEvmeVioInterface  sender, EventArgs  args)
        {
            if (DataReceived != null)
            {
                DataReceived(sender, args);
            }
        }

        protected abstract void ProcessInternalConfiguration(XmlNode xmlNode);

        protected abstract void StartUpService();

        protected abstract void ProcessUserConfiguration(string userConfig);

        protected abstract void ShutDownService();

        protected abstract void CleanUp();

        #endregion
    }


}
