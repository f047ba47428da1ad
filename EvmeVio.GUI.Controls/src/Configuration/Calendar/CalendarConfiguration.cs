/*
 * Registers the calendar settings as a user-configurable section with Id "Calendar" and a
 * localized display name. CreateControl builds a CalendarConfigurationControl, and a refresh
 * ignores the passed text and has the calendar manager reload its own configuration.
 */
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;
using System.Text;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	public class CalendarConfiguration : IUserConfigurable
	{
		public string DisplayName
		{
			get { return global::EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("controls", global::EvmeVio.Application.Globalization.DictionaryType.UI, "Configuration.Calendar.DisplayName"); }
		}

		public string Id
		{
			get { return "Calendar"; }
		}

		public UserConfigurationControl CreateControl()
		{
			return new CalendarConfigurationControl();
		}

		public void RefreshConfiguration(string config)
		{
			EvmeVioApplication.Instance.CalendarManager.LoadConfiguration();
		}

		public bool PrefereLocalConfig
		{
			get { return false; }
		}
	}
}
