/*
 * Registers the customer history settings with the user configuration system under the id
 * CustomerHistory. The constructor resolves the settings editor type by name through reflection
 * and loads the stored XML into the static Configuration property, which RefreshConfiguration
 * later replaces. When the GUI type cannot be resolved, CreateControl returns null instead of an
 * editor.
 */
using System;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.CustomerRelationManagement
{
	public class CustomerHistoryConfiguration : IUserConfigurable
	{
		private readonly Type _guiType;

		public static CustomerHistoryConfigurationSet Configuration { get; private set; }

		public CustomerHistoryConfiguration()
		{
			_guiType = Type.GetType("EvmeVio.GUI.Controls.Configuration.CustomerHistory.CustomerHistoryConfiguration,EvmeVio.GUI.Controls");
			Configuration = GetConfiguration();
		}

		public string DisplayName
		{
			get { return EvmeVio.Localization.Application.UserConfig_CustomerHistoryHeadline; }
		}

		public string Id
		{
			get { return "CustomerHistory"; }
		}

		public UserConfigurationControl CreateControl()
		{
			if (_guiType != null)
				return (UserConfigurationControl)TypeExtensions.TryCreateInstance(_guiType);
			return null;
		}

		public void RefreshConfiguration(string xml)
		{
			Configuration = CustomerHistoryConfigurationSet.FromXml(xml);
		}

		public bool PrefereLocalConfig
		{
			get { return false; }
		}

		public static CustomerHistoryConfigurationSet GetConfiguration()
		{
			CustomerHistoryConfigurationSet set = null;
			string xml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("CustomerHistory");
			if (xml != null)
				set = CustomerHistoryConfigurationSet.FromXml(xml);
			// Falls back to default settings when nothing is stored or parsing yields null.
			return set ?? new CustomerHistoryConfigurationSet();
		}
	}
}
