/*
 * Reads the stored installation settings into Program.UserSettings and turns them back into a
 * German text summary. LoadConfiguration first reads settings.ini below the machine data path,
 * which may set UserDataPath and ExpertMode. It then reads configuration/userSettings.config below
 * that path and maps the user configuration, global role, dongle, printing and data layer sections
 * onto flat keys through Program.AddSetting. CreateSummary only reads those keys, so
 * LoadConfiguration, or code that writes the same keys, has to fill them first. A
 * userSettings.config that cannot be parsed is moved to a backup name and replaced by a default
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application;
using System.Xml;
using System.IO;
using EvmeVio.Application.Tools.IniFiles;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Installation.UserSettingsEditor
{
	/// <summary>
	/// Kapselt alle Tools für die Einstellungen
	/// </summary>
	class SettingTools
	{
		#region Public Methods
		/// <summary>
		/// Erzeugt eine Zusammenfassung der aktuellen Einstellung
		/// </summary>
		/// <returns></returns>
		internal static string CreateSummary()
		{
			// The summary is built in memory, and the finished text is returned from inside the
			// using block.
			using (StringWriter sw = new StringWriter())
			{				
				sw.WriteLine("Zusammenfassung:");
				sw.WriteLine("----------------------------------------------");
				sw.WriteLine();
				// UserDataPath, Dongle, database, UserConfigStore, DocumentStore and
				// DocumentQuality are read through the indexer without a ContainsKey check, so all
				// of them must be set before this runs; only the keys tested below are optional.
				sw.WriteLine("Benutzerdaten: " + Program.UserSettings["UserDataPath"].ToString());
				sw.WriteLine("Dongle: " + Program.UserSettings["Dongle"].ToString());
				sw.WriteLine();
				sw.WriteLine("Datenbankanbindung: " + Program.UserSettings["database"].ToString());
				if (Program.UserSettings["database"].ToString() != "Cloud")
				{
					sw.WriteLine("Verbindungsinformation: " + Program.UserSettings["database_connection"].ToString());
					if (Program.UserSettings.ContainsKey("cloud_user"))
                	{
						sw.WriteLine("Cloud-Benutzername: " + Program.UserSettings["cloud_user"] as string);
					}
					if (Program.UserSettings.ContainsKey("cloud_password"))
					{
						sw.WriteLine("Cloud-Passwort: " + Program.UserSettings["cloud_password"] as string);
					}
					if (Program.UserSettings.ContainsKey("cloud_dbname"))
					{
						sw.WriteLine("Cloud-DB-Name: " + Program.UserSettings["cloud_dbname"] as string);
					}
					if (Program.UserSettings.ContainsKey("cloud_workstationNumber"))
					{
						sw.WriteLine("Arbeitsplatz Nummer: " + Program.UserSettings["cloud_workstationNumber"] as string);
					}
					// LoadConfiguration sets StartInternalServer for SQLite, and for MySQL only
					// when internalServer/@start exists; a missing key prints "Nein".
					sw.WriteLine("Internen Server starten: " + ((Program.UserSettings.ContainsKey("StartInternalServer") && (bool)Program.UserSettings["StartInternalServer"]) ? "Ja" : "Nein"));
				}
				sw.WriteLine();
				// Only the exact text "Database" counts as database storage, and every other
				// destination text prints "als Datei"; the print document line below follows the
				// same rule.
				sw.WriteLine("Konfiguration speichern: " + ((Program.UserSettings["UserConfigStore"].ToString() == "Database") ? "in Datenbank" : "als Datei"));
				sw.WriteLine("Druckdokumente speichern: " + ((Program.UserSettings["DocumentStore"].ToString() == "Database") ? "in Datenbank" : "als Datei"));
				// DocumentQuality holds the integer stored by LoadConfiguration, so a quality of
				// 75 prints as "Druckqualität: 75%".
				sw.WriteLine("Druckqualität: " + Program.UserSettings["DocumentQuality"].ToString() + "%");

				return sw.ToString();
			}
		}

		/// <summary>
		/// Lädt die aktuelle Konfiguration
		/// </summary>
		internal static void LoadConfiguration()
		{
			// Settings from machine
			string commonPath = Program.GetUserDataPath();

			// If the machine data folder or its settings.ini is missing, UserDataPath and
			// ExpertMode are left as they are, and the configuration folder is looked for below
			// the machine path itself.
			if (Directory.Exists(commonPath))
			{
				string iniSettingsFile = Path.Combine(commonPath, "settings.ini");
				if (File.Exists(iniSettingsFile))
				{
					EvmeVio.Application.Tools.IniFiles.IniFileParser parser = new EvmeVio.Application.Tools.IniFiles.IniFileParser(iniSettingsFile, true, null);
					parser.ReReadIniFile(null);
					List<string[]> settings = parser.GetList();
					// In each row returned by GetList, the second element is the key and the third
					// is the value; rows with any other key are ignored.
					foreach (string[] setting in settings)
					{
						if (setting[1] == "commonApplicationData")
						{
							Program.AddSetting("UserDataPath", setting[2]);
						}
						if (setting[1] == "expertMode")
						{
							// bool.Parse accepts only "true" or "false" in any letter case. Any
							// other text throws out of LoadConfiguration, because this part has no
							// try block.
							Program.AddSetting("ExpertMode", bool.Parse(setting[2]));
						}
					}
				}
			}

			// Configuration Files
			if (Program.UserSettings.ContainsKey("UserDataPath"))
			{
				// A UserDataPath set by settings.ini, or set earlier, moves the whole
				// configuration folder; for example, D:\Data becomes D:\Data\configuration.
				commonPath = Program.UserSettings["UserDataPath"].ToString();
			}
			commonPath = Path.Combine(commonPath, "configuration");

			if (Directory.Exists(commonPath))
			{
				string userSettingsFileName = Path.Combine(commonPath, "userSettings.config");
				if (File.Exists(userSettingsFileName))
				{
					// This default instance is kept only when the read below fails; on success,
					// FromXml replaces it.
					EvmeVio.Application.Configuration.InternalUserConfiguration userSettings = new InternalUserConfiguration();

					try
					{
						using (FileStream fs = new FileStream(userSettingsFileName, FileMode.Open, FileAccess.Read))
						{
							userSettings = InternalUserConfiguration.FromXml(fs);
						}
					}
					catch
					{
						// Picks a backup name that does not exist yet: ".bak" first, then ".bk0",
						// ".bk1" and so on. Example: with .bak and .bk0 present, the loop sets
						// .bk0 (counter 1), then .bk1 (counter 2), and stops once .bk1 is free.
						// The counter ends the search after 100 tries.
						string ext = ".bak";
						int counter = 0;
						while (File.Exists(userSettingsFileName + ext) && counter < 100)
						{
							ext = ".bk" + counter.ToString();
							counter++;
						}
						MessageBox.Show("Die aktuelle evmevio Konfigurationsdatei konnte nicht korrekt gelesen werden.\r\n Diese Datei wird gesichert unter " + userSettingsFileName + ext);
						// The unreadable file is moved away before the defaults are used, so its
						// original name is free again.
						File.Move(userSettingsFileName, userSettingsFileName + ext);
						// The fresh defaults then go through the same mapping below, so GlobalRole
						// and any non-null sections of a new configuration become settings as
						// well.
						userSettings = new InternalUserConfiguration();
					}


					if (userSettings.UserConfiguration != null)
					{
						// The destination enum is stored by its name, and CreateSummary compares
						// that name with "Database".
						Program.AddSetting("UserConfigStore", userSettings.UserConfiguration.Destination.ToString());
						if (userSettings.UserConfiguration.DesitnationPath != null)
						{
							Program.AddSetting("UserConfigPath", userSettings.UserConfiguration.DesitnationPath);
						}
					}

					// GlobalRole is written whenever userSettings.config exists, whether the read
					// succeeded or the defaults were used.
					Program.AddSetting("GlobalRole", userSettings.GlobalRole.ToString());

					if (userSettings.Dongle != null)
					{
						// The dongle types MatrixDongle, SystemBound and SCard keep their own
						// names as setting values; any other type is stored as "SmartCard".
						if (userSettings.Dongle.Type == EvmeVio.Application.Dongle.DongleType.MatrixDongle)
						{
							Program.AddSetting("Dongle", "MatrixDongle");
						}
						else if(userSettings.Dongle.Type == EvmeVio.Application.Dongle.DongleType.SystemBound)
						{
							// The system-bound (Hasp) licence is shown under the key value
							// "SystemBound", the name the finish page writes.
							Program.AddSetting("Dongle", "SystemBound");
						}
                        else if (userSettings.Dongle.Type == EvmeVio.Application.Dongle.DongleType.SCard)
                        {
                            Program.AddSetting("Dongle", "SCard");
                        }
                        else
						{
							Program.AddSetting("Dongle", "SmartCard");
						}
					}
					if (userSettings.Printing != null)
					{
						Program.AddSetting("DocumentStore", userSettings.Printing.Destination.ToString());
						if (userSettings.Printing.DesitnationPath != null)
						{
							Program.AddSetting("DocumentPath", userSettings.Printing.DesitnationPath);
						}
						// The image quality is cast to int, which CreateSummary prints followed by
						// a percent sign.
						Program.AddSetting("DocumentQuality", (int)userSettings.Printing.ImageQuality);
					}
					if (userSettings.Datalayer != null)
					{
						// The data layer is recognised only by an exact match of its
						// assembly-qualified type name; any other type sets no database key at
						// all.
						if (userSettings.Datalayer.Type == "EvmeVio.Application.Database.SQLite.SQLiteDataConnector, EvmeVio.Application")
						{
							Program.AddSetting("database", "SQLite");
							// connectionString/text() selects the text node of that child element;
							// without it, database_connection keeps whatever value it had before.
							XmlNode node = userSettings.Datalayer.Configuration.SelectSingleNode("connectionString/text()");
							if (null != node)
							{
								Program.AddSetting("database_connection", node.Value.ToString());
							}
							// For SQLite, the flag is stored explicitly as false, so the summary
							// shows "Nein" even without an internalServer element.
							Program.AddSetting("StartInternalServer", false);
						}
						else if (userSettings.Datalayer.Type == "EvmeVio.Application.Database.MySqlConnection.MySQLDataConnector, EvmeVio.Application")
						{
							// A <cloud> child marks a MySQL data layer as the cloud variant. Its
							// username, password, dbname and workstation attributes must all be
							// present, because each Value is read directly.
							XmlNode node = userSettings.Datalayer.Configuration.SelectSingleNode("cloud");
							if (null != node)
							{
								// A cloud configuration forces ExpertMode on, overriding any value
								// read from settings.ini.
								Program.AddSetting("ExpertMode", true);
								Program.AddSetting("database", "Cloud");

								//Attribute extrahieren
								string userName = node.Attributes["username"].Value;
								string password = node.Attributes["password"].Value;
								string dbName = node.Attributes["dbname"].Value;
								string workstation = node.Attributes["workstation"].Value;

								//In das Programm übernehmen
								Program.AddSetting("cloud_user", userName);
								Program.AddSetting("cloud_password", password);
								Program.AddSetting("cloud_dbname", dbName);
								Program.AddSetting("cloud_workstationNumber", workstation);
							}
							else
							{
								Program.AddSetting("database", "MySQL");
							}
							// The lookups below run for both cloud and plain MySQL, so a cloud
							// configuration also supplies its connection string and internal
							// server values.
							node = userSettings.Datalayer.Configuration.SelectSingleNode("connectionString/text()");
							if (null != node)
							{
								Program.AddSetting("database_connection", node.Value.ToString());
							}
							// Each internalServer attribute is optional and sets its key only when
							// present. bool.Parse and int.Parse throw on text they cannot read,
							// such as a port of "abc".
							node = userSettings.Datalayer.Configuration.SelectSingleNode("internalServer/@start");
							if (null != node)
							{
								Program.AddSetting("StartInternalServer", bool.Parse(node.Value));
							}
							node = userSettings.Datalayer.Configuration.SelectSingleNode("internalServer/@port");
							if (null != node)
							{
								Program.AddSetting("InternalServerPort", int.Parse(node.Value));
							}
							node = userSettings.Datalayer.Configuration.SelectSingleNode("internalServer/@waitAfterStartServer");
							if (null != node)
							{
								Program.AddSetting("WaitForInternalServer", int.Parse(node.Value));
							}
							node = userSettings.Datalayer.Configuration.SelectSingleNode("internalServer/@slowFlushMethod");
							if (null != node)
							{
								Program.AddSetting("slowFlushMethod", bool.Parse(node.Value));
							}
							// The element's own text becomes InternalServer, stored apart from its
							// attributes.
							node = userSettings.Datalayer.Configuration.SelectSingleNode("internalServer/text()");
							if (null != node)
							{
								Program.AddSetting("InternalServer", node.Value);
							}
						}

					}
				}
			}
		}
		#endregion
	}
}
