/*
 * Splits one stored user-configuration string into the target-pulse, load-scheme and
 * PWC-evaluation XML documents plus an active flag.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using EvmeVio.Application.Database;
using System.Security.Permissions;


namespace EvmeVio.Application.Interfaces.PWCi {
	public class PWCiUserConfiguration {
		public Boolean IsActive {
			get;
			internal set;
		}
		public String TargetPulse {
			get;
			private set;
		}
		public String LoadScheme {
			get;
			private set;
		}
		public String PWCEvaluation {
			get;
			private set;
		}
		
		/// <summary>
		/// A null string gives an inactive configuration whose three documents are empty roots; the
		/// TrainPulseTable root matches what PWCEvaluation.CollectData writes.
		/// </summary>
		internal PWCiUserConfiguration(String userConfig) {
			if (userConfig == null) {
				IsActive = false;
				TargetPulse = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><TargetPulseSelection xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"></TargetPulseSelection>";
				LoadScheme = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><LoadSchemeTable xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"></LoadSchemeTable>";
				PWCEvaluation = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><TrainPulseTable xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"></TrainPulseTable>";
				return;
			}

			// Example: "A", sep, sep, "C", sep, "True" yields TargetPulse A, LoadScheme null,
			// PWCEvaluation C and IsActive true; an empty input yields all three as null and
			// inactive, unlike the null case.
			String[] userConfigs = userConfig.Split(new String[] { "&&&§§§%%%" }, StringSplitOptions.None);

			TargetPulse = (userConfigs.Length > 0) && (userConfigs[0] != String.Empty) ? userConfigs[0] : null;
			LoadScheme = (userConfigs.Length > 1) && (userConfigs[1] != String.Empty) ? userConfigs[1] : null;
			PWCEvaluation = (userConfigs.Length > 2) && (userConfigs[2] != String.Empty) ? userConfigs[2] : null;
			// Boolean.Parse accepts only true or false, in any letter case; any other text throws
			// FormatException out of the constructor.
			IsActive = (userConfigs.Length > 3) && (userConfigs[3] != String.Empty) && (Boolean.Parse(userConfigs[3]));
		}
	}
}
