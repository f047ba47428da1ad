/*
 * Builds the interfaces from description files in the interfaces folder under the internal config
 * path. Each *.interface.xml file is deserialized, and its controller type is instantiated by name
 * and configured. When the description has a user configuration section, a configuration manager
 * is created and registered under its category, unless a visible switch turns it off. Unreadable
 * files are logged and skipped, while a failure after loading is wrapped in
 * InterfaceAccessException and ends the whole scan.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using EvmeVio.Localization;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Interfaces
{
    class InterfaceFactory
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(InterfaceFactory));

        public static IEvmeVioInterface[] CreateInterfaces()
        {
            var path = ApplicationHelperTools.ProcessPath(Path.Combine("$INTERNAL_CONFIG_PATH", "interfaces"));
            // A missing folder yields an empty array.
            return Directory.Exists(path) ? CreateInterfaces(path) : new IEvmeVioInterface[0];
        }

        private static IEvmeVioInterface[] CreateInterfaces(string path)
        {
            // ToArray forces every file to be processed here, so an exception from one file ends
            // the call with no interfaces returned.
            return Directory.GetFiles(path, "*.interface.xml").Select(CreateInterface).Where(iface => iface != null).ToArray();
        }

        private static IEvmeVioInterface CreateInterface(string file)
        {
            var config = LoadDescriptionFile(file);
            if (config == null)
            {
                return null;
            }

            return CreateInterface(config);
        }

        private static IEvmeVioInterface CreateInterface(InterfaceDescription description)
        {
            try
            {
                var interfaceController = (IEvmeVioInterface) TypeExtensions.TryCreateInstance(Type.GetType(description.InterfaceControllerType));
                if (interfaceController == null)
                {
                    return null;
                }

                // The local-config flag defaults to false when the description has no
                // configuration manager section.
                interfaceController.Configure(description.Info,
                    description.ConfigurationManager != null && description.ConfigurationManager.UseLocalConfig,
                    description.Configuration);

                var configManager = CreateConfigurationManager(description.ConfigurationManager, interfaceController);
                if (description.ConfigurationManager != null)
                {
                    var visible = true;
                    if (!string.IsNullOrEmpty(description.ConfigurationManager.VisibleSwitch))
                    {

                        // The switch is looked up through the application's indexer. A missing
                        // value keeps the manager visible, and a non-bool value makes the cast
                        // throw, which is then wrapped below.
                        var visibleObj = EvmeVioApplication.Instance[description.ConfigurationManager.VisibleSwitch];
                        if (visibleObj != null)
                        {
                            visible = (bool) visibleObj;
                        }
                    }

                    if (visible)
                    {
                        EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement(
                            description.ConfigurationManager.Category,
                            configManager);
                    }
                }

                return interfaceController;
            }
            catch (Exception e)
            {
                // Any failure, including Type.GetType throwing on a null type name, is rethrown
                // with error code 700001 and the controller type name as parameter.
                throw new InterfaceAccessException(700001, e,
                    description.InterfaceControllerType);
            }
        }

        private static IUserConfigurable CreateConfigurationManager(
            InterfaceConfigurationmanagerStructure interfaceConfigurationmanagerStructure, IEvmeVioInterface iface)
        {
            return interfaceConfigurationmanagerStructure != null ? new InterfaceConfigurationManager(interfaceConfigurationmanagerStructure, iface) : null;
        }


        private static InterfaceDescription LoadDescriptionFile(string file)
        {
            try
            {
                return InterfaceDescription.FromFile(file);
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }

            return null;
        }

    }
}
