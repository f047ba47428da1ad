/*
 * Stores and retrieves per-user configuration XML strings keyed by id. They are kept either as one
 * UTF-8 file per id under a configured folder or as rows of a UserConfiguration database table,
 * reached through the application's data layer. UserConfiguration picks the store from its
 * UserConfigurationConfig's Destination, unless the caller asks for the local copy, which always
 * means the file. It also keeps an in-memory registry of configurable elements, grouped by
 * category and then by element id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Configuration
{
	[DataTable("UserConfiguration")]
	public class UserConfigDB : AbstractDataObject
	{
		[DataField("ConfigId", true, DataFieldTypes.VarChar, 250)]
		[DataFieldIndex(false)]
		public String ConfigId;

		[DataField("Configuration", false, DataFieldTypes.Text)]
		public String Configuration;
	}

	/// <summary> Configuration that stores users configuration.</summary>
	public class UserConfiguration
	{
		private readonly UserConfigurationConfig _config;
		/// <summary>
		/// Maps category to element id to element; the first element registered for an id is kept
		/// and later ones are ignored.
		/// </summary>
		private readonly Dictionary<String, Dictionary<String, IUserConfigurable>> _configElements;

		/// <summary>creates a new instance of the user configuration</summary>
		public UserConfiguration(UserConfigurationConfig config)
		{
			_configElements = new Dictionary<string, Dictionary<string, IUserConfigurable>>();
			_config = config;
		}

		public void RegisterConfigurableElement(string category, IUserConfigurable element)
		{
			if (category == null || element == null)
			{
				// A null category or element is silently dropped instead of throwing.
				return;
			}

			//Look up for the config element under the specified category
			if (!_configElements.ContainsKey(category))
			{
				_configElements.Add(category, new Dictionary<string, IUserConfigurable>());
			}

			Dictionary<string, IUserConfigurable> elements = _configElements[category];

			if (!elements.ContainsKey(element.Id))
			{
				elements.Add(element.Id, element);
			}
		}

		/// <summary>returns the specified user configurable elements</summary>
		public IUserConfigurable[] GetUserConfigurableElements(string category)
		{
			if (!_configElements.ContainsKey(category))
			{
				// An unknown category gives null rather than an empty array.
				return null;
			}

			return new List<IUserConfigurable>(_configElements[category].Values).ToArray();
		}

		public String GetConfiguration(String id, Boolean localConfig)
		{
			if (localConfig)
			{
				return LoadFromFile(id);
			}

			// Stays null for a Destination other than Database or File, and when the chosen store
			// has no entry for the id.
			String value = null;

			switch (_config.Destination)
			{
			case UserFileDestination.Database:
				value = LoadFromDB(id);
				break;

			case UserFileDestination.File:
				value = LoadFromFile(id);
				break;
			}

			return value;
		}

		public void SaveConfiguration(String id, String xml, Boolean localConfig)
		{
			// A forceDatabaseConfig startup parameter equal to true, in any letter case, writes to
			// the database in addition to the normal target. With Destination Database and no
			// local flag, the row is written twice: inserted if absent, then found and updated.
			if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("forceDatabaseConfig"))
			{
				var forceDatabase = EvmeVioApplication.Instance.StartUpParameter["forceDatabaseConfig"];
				if (!string.IsNullOrEmpty(forceDatabase) && forceDatabase.ToLower() == "true")
				{
					SaveToDB(id, xml);
				}
			}
			if (localConfig)
			{
				SaveToFile(id, xml);
				return;
			}

			switch (_config.Destination)
			{
			case UserFileDestination.Database:
				SaveToDB(id, xml);
				break;

			case UserFileDestination.File:
				SaveToFile(id, xml);
				break;
			}
		}

		/// <summary>load the configuration from a file</summary>
		private String LoadFromFile(String id)
		{
			String path = GetUserConfigPath(id);

			if (!File.Exists(path))
			{
				return null;
			}

			using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}

		//loads the configuration from a database
		private String LoadFromDB(String id)
		{
			if (!(EvmeVioApplication.Instance.Datalayer?.IsRegistered(typeof(UserConfigDB))??false))
			{
				EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(UserConfigDB));
			}

			Int32 session = -1;
			String configuration = null;

			try
			{
				session = EvmeVioApplication.Instance.Datalayer.OpenSession();

				// If several rows share the id, the loop leaves the last row's text as the result.
				foreach (UserConfigDB configDB in EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
				             session, typeof(UserConfigDB), "ConfigId='" + EscapeSqlValue(id) + "'", null, false))
				{
					configuration = configDB.Configuration;
				}
			}
			finally
			{
				// -1 means OpenSession never returned, so there is no session to close.
				if (session != -1)
				{
					EvmeVioApplication.Instance.Datalayer.CloseSession(session);
				}
			}

			return configuration;
		}

		//saves the configuration to a file
		private void SaveToFile(String id, String xml)
		{
			// false overwrites any existing file; UTF-8 matches the encoding LoadFromFile reads
			// with.
			using (StreamWriter writer = new StreamWriter(GetUserConfigPath(id), false, Encoding.UTF8))
			{
				writer.Write(xml);
				writer.Flush();
			}
		}

		//gets the destination path and assembles the complete filename + path
		private String GetUserConfigPath(String id)
		{
			String destination = ApplicationHelperTools.ProcessPath(_config.DesitnationPath);

			if (!Directory.Exists(destination))
			{
				Directory.CreateDirectory(destination);
			}

			// Example on Windows: destination C:\cfg and id layout give C:\cfg\layout.xml; the id
			// is used unchanged as the file name.
			destination = destination + Path.DirectorySeparatorChar;
			destination = destination + id + ".xml";

			return destination;
		}

		//saves the configuration to the database
		private void SaveToDB(String id, String xml)
		{
			if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(UserConfigDB)))
			{
				EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(UserConfigDB));
			}

			Int32 session = -1;

			try
			{
				session = EvmeVioApplication.Instance.Datalayer.OpenSession();
				AbstractDataObject[] entries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
					session, typeof(UserConfigDB), "ConfigId='" + EscapeSqlValue(id) + "'", null, false);

				if (entries == null || entries.Length == 0)
				{
					UserConfigDB configDB = new UserConfigDB();
					configDB.ConfigId = id;
					configDB.Configuration = xml;
					EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, configDB);
				}
				else
				{
					// Every row matching the id gets the new text, so duplicate rows stay in step.
					foreach (UserConfigDB config in entries)
					{
						config.Configuration = xml;
						EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, config);
					}
				}
			}
			finally
			{
				if (session != -1)
				{
					EvmeVioApplication.Instance.Datalayer.CloseSession(session);
				}
			}
		}

		//escapes single quotes of a value used inside a quoted sql literal
		private static String EscapeSqlValue(String value)
		{
			// Doubling each quote keeps the id inside the quoted literal: a'b becomes a''b.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
