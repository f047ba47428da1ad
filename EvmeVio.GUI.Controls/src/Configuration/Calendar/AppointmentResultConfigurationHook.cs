/*
 * Registers appointment results as a user-configurable entry with id "AppointmentResults", a
 * localized display name and its editing control, and forwards refreshed configuration text to the
 * shared AppointmentResultService instance.
 */
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization ;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	class AppointmentResultConfigurationHook : IUserConfigurable
	{
		public string DisplayName
		{
			get
			{
				return Localization.Application.AppointmentResults_ConfigEntry;
			}
		}

		public string Id
		{
			get
			{
				return "AppointmentResults";
			}
		}

		public UserConfigurationControl CreateControl()
		{
			return new AppointmentResultsConfigurationControl();
		}

		public void RefreshConfiguration(string config)
		{
			AppointmentResultService.Instance.RefreshConfiguration(config);
		}

		public bool PrefereLocalConfig
		{
			get { return false; }
		}
	}
}
