/*
 * Adapts one interface to the user configuration system. It carries the Id, the localized display
 * name and the local-config flag from the description, plus a settings control built by
 * reflection. A new configuration is applied by stopping the interface, refreshing it and starting
 * it again.
 */
using System;
using log4net;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces
{
    class InterfaceConfigurationManager  : IUserConfigurable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(InterfaceConfigurationManager));

        private readonly IEvmeVioInterface _iface;


        internal InterfaceConfigurationManager(InterfaceConfigurationmanagerStructure description, IEvmeVioInterface iface)
        {
            _iface = iface;
            Id = iface.Id;
            DisplayName = EvmeVio.Localization.Tools.GetLocalizedSystemString(description.DisplayName, "DisplayName_");
            LocalConfig = description.UseLocalConfig;
            CreateUI(description.GuiControllType);
        }

        private UserConfigurationControl _ui;

        /// <summary>
        /// Returns the single control created in the constructor, or null when none could be made.
        /// </summary>
        public UserConfigurationControl CreateControl()
        {
            return _ui;
        }

        public void RefreshConfiguration(string config)
        {
            _iface.Stop();
            _iface.RefreshConfiguration(config);
            _iface.StartUp();
        }

        public string DisplayName { get; private set; }

        public string Id { get; private set; }

        public bool LocalConfig { get; private set; }

        public bool PrefereLocalConfig
        {
            get { return LocalConfig; }
        }

        private void CreateUI(string guiControllType)
        {
            try
            {
                // A missing type name, or one that Type.GetType cannot resolve, leaves _ui null.
                // Other failures, such as the cast to UserConfigurationControl failing, are logged
                // together with the interface Id.
                if (guiControllType == null)
                {
                    return;
                }

                var controllType = Type.GetType(guiControllType);
                if (controllType == null)
                {
                    return;
                }

                _ui = (UserConfigurationControl)TypeExtensions.TryCreateInstance(controllType);
            }
            catch (Exception e)
            {
                Logger.Error("Interface:" + _iface.Id, e);
            }
        }
    }
}
