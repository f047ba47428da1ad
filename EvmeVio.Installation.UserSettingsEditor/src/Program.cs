using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
	/// <summary>
	/// Start of the settings editor: holds the settings the wizard pages read and write
	/// (UserSettings), loads the current configuration and shows the wizard with its pages.
	/// Start parameters: /licenseFile=&lt;path of the licence file to install&gt;, /expertMode,
	/// /iniPath=&lt;folder of settings.ini&gt; (as the program's own /iniPath start parameter).
	/// </summary>
	public static class Program
	{
		private static readonly Dictionary<string, object> _userSettings = new Dictionary<string, object>();
		private static string _iniPath;

		/// <summary>
		/// The settings by name; values are strings, bools (ExpertMode, StartInternalServer) and
		/// ints (DocumentQuality, ports).
		/// </summary>
		public static Dictionary<string, object> UserSettings
		{
			get { return _userSettings; }
		}

		/// <summary>
		/// Sets a setting, replacing a value stored before under that name.
		/// </summary>
		public static void AddSetting(string key, object value)
		{
			_userSettings[key] = value;
		}

		/// <summary>
		/// The machine's evmevio data folder, where settings.ini lies and where the program looks
		/// for it at start: the /iniPath start parameter, else "evmevio" in the common application
		/// data.
		/// </summary>
		public static string GetUserDataPath()
		{
			return _iniPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "evmevio");
		}

		/// <summary>
		/// Fills the settings the pages start from: program folder, data folder, expert mode,
		/// storage defaults, the licence file given at start, then the current configuration of
		/// this machine.
		/// </summary>
		public static void InitSettings(string[] args)
		{
			foreach (string arg in args)
			{
				if (arg.StartsWith("/iniPath="))
				{
					_iniPath = arg.Substring("/iniPath=".Length);
				}
			}
			AddSetting("InstallPath", System.Windows.Forms.Application.StartupPath);
			AddSetting("ThirdpartyPath", Path.Combine(System.Windows.Forms.Application.StartupPath, "thirdparty"));
			AddSetting("UserDataPath", GetUserDataPath());
			AddSetting("ExpertMode", false);
			// Storage defaults as the finish page writes them when nothing else is set; the
			// current configuration read below replaces them.
			AddSetting("UserConfigStore", "Database");
			AddSetting("DocumentStore", "Database");
			AddSetting("DocumentQuality", 75);
			foreach (string arg in args)
			{
				if (arg.StartsWith("/licenseFile="))
				{
					AddSetting("licenseFile", arg.Substring("/licenseFile=".Length));
				}
				else if (arg == "/expertMode")
				{
					AddSetting("ExpertMode", true);
				}
			}
			SettingTools.LoadConfiguration();
		}

		/// <summary>
		/// The wizard with its pages in their order: data path, serial number, dongle, cloud,
		/// user configuration, finish. The next pages each page chooses from (GetNextPage):
		/// data path: no licence in the data or program folder yet -> serial, else -> dongle;
		/// serial: -> dongle (both modes); dongle: no installed licence -> finish, else expert
		/// mode -> cloud, else -> finish; cloud -> user configuration -> finish.
		/// </summary>
		public static WizardFormBase CreateWizard()
		{
			WizardFormBase wizard = new WizardFormBase();
			WizzardPageUserDataPath dataPath = new WizzardPageUserDataPath(wizard, WizardPageType.Start);
			WizzardPageSerial serial = new WizzardPageSerial(wizard);
			WizzardPageDongle dongle = new WizzardPageDongle(wizard);
			WizzardPageCloud cloud = new WizzardPageCloud(wizard);
			WizzardPageUserConfig userConfig = new WizzardPageUserConfig(wizard);
			WizzardPageFinish finish = new WizzardPageFinish(wizard, WizardPageType.Finish);

			dataPath.NextPages.AddRange(new WizardPage[] { serial, dongle, dongle });
			serial.NextPages.AddRange(new WizardPage[] { dongle, dongle });
			dongle.NextPages.AddRange(new WizardPage[] { finish, cloud, finish });
			cloud.NextPages.Add(userConfig);
			userConfig.NextPages.Add(finish);
			return wizard;
		}

		[STAThread]
		public static void Main(string[] args)
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			InitSettings(args);
			System.Windows.Forms.Application.Run(CreateWizard());
		}
	}
}
