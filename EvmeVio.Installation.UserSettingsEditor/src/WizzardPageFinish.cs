/*
 * Final wizard page that shows a settings summary and writes the configuration on a
 * BackgroundWorker started when the page is activated. The worker first writes settings.ini. Only
 * when a "licenseFile" setting exists does it copy the licence, restart the service and copy the
 * logo. It then writes userSettings.config as XML. Each written file, and the user data directory,
 * gets an allow rule for the built-in Users group. All buttons are disabled during the work, and
 * the completion handler re-enables only Next and fills the progress bar.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using EvmeVio.Application;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;
using log4net;

namespace EvmeVio.Installation.UserSettingsEditor
{
	public partial class WizzardPageFinish : WizardPage
	{
		public WizzardPageFinish()
		{
			InitPage();
		}
		private void InitPage()
		{
			InitializeComponent();
			Title = "evmevio Installation";
			Subtitle = "Zusammenfassung";
			WizardPageActivated += new WizardPageActivateHandler(WizzardPageFinish_WizardPageActivated);
			// Next, Back and Cancel start disabled so the page cannot be left while the worker
			// runs; only Next is re-enabled, in _installWorker_RunWorkerCompleted.
			ButtonStateNext &= ~WizardButtonState.Enabled;
			ButtonStateBack &= ~WizardButtonState.Enabled;
			ButtonStateCancel &= ~WizardButtonState.Enabled;
		}
		private void WizzardPageFinish_WizardPageActivated(object sender, WizardPageActivateArgs e)
		{
			// The summary is built from the settings as they are at activation, before the worker
			// writes anything.
			_tbSummary.Text = SettingTools.CreateSummary();
			_progressInstall.Style = ProgressBarStyle.Marquee;
			// RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
			// earlier activation.
			_installWorker.RunWorkerAsync();
		}//WizzardPageFinish_WizardPageActivated
		public WizzardPageFinish(WizardFormBase parent) :
			base(parent)
		{
			InitPage();
		}

		public WizzardPageFinish(WizardFormBase parent, WizardPageType pageType) :
			base(parent, pageType)
		{
			InitPage();
		}

		/// <summary>
		/// Runs on the worker thread. Any exception stops the remaining steps. Because it is caught
		/// here, RunWorkerCompleted still runs and Next is enabled after a failure too.
		/// </summary>
		private void _installWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				WriteIniFileConfiguration();
				if (Program.UserSettings.ContainsKey("licenseFile"))
				{
					// CopyLicenseFile creates the UserDataPath directory when it is missing, and
					// CopyLogoFile copies into that same directory, so the licence copy must come
					// first.
					CopyLicenseFile();
					CopyLogoFile();
				}
				WriteUserConfiguration();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}//_installWorker_DoWork

		private void CopyLogoFile()
		{
			// The logo is looked for beside the source licence. For example, licenseFile
			// C:\lic\license.lic with imageFilename logo.png reads C:\lic\logo.png and writes
			// UserDataPath\logo.png.
			string sourceFile = Path.Combine(new FileInfo(Program.UserSettings["licenseFile"].ToString()).DirectoryName, Program.UserSettings["imageFilename"].ToString());
			string destinationFile = Path.Combine(Program.UserSettings["UserDataPath"].ToString(), Program.UserSettings["imageFilename"].ToString());

			if (File.Exists(sourceFile))
			{
				File.Copy(sourceFile, destinationFile, true);
			}
			else
			{
				// Without a logo beside the licence, the embedded userlogo resource is saved under
				// the same destination name.
				Properties.Resources.userlogo.Save(destinationFile);
			}

			SetAccessSecurity(destinationFile);
		}
		private void CopyLicenseFile()
		{
			string sourceFile = Program.UserSettings["licenseFile"].ToString();
			string licenseDirectory = Program.UserSettings["UserDataPath"].ToString();
			if (!Directory.Exists(licenseDirectory))
			{
				Directory.CreateDirectory(licenseDirectory);
			}
			string destinationFile = Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "license.lic");
			// Overwrite is true, so an older license.lic in UserDataPath is replaced.
			File.Copy(sourceFile, destinationFile, true);

			SetAccessSecurity(destinationFile);
			// The service is restarted after every licence copy; a failure to start it propagates
			// and skips the logo copy and userSettings.config.
			RestartEvmeVioService();
		}
		private void RestartEvmeVioService()
		{
			// Stop errors and a stop wait longer than 10 seconds are caught and ignored, so a
			// service that was not running still gets a Start attempt.
			ServiceController sc = new ServiceController("EvmeVio Service");
			try
			{
				sc.Stop();
				sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 10));
			}
			catch (Exception)
			{
			}
			sc.Start();
			// Waits at most 10 seconds; a longer start throws a timeout exception, which
			// propagates to the caller.
			sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
		}

		private void WriteUserConfiguration()
		{
			string destinationPath = Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "configuration");
			if (!Directory.Exists(destinationPath))
			{
				Directory.CreateDirectory(destinationPath);
			}

			string fileName = Path.Combine(destinationPath, "userSettings.config");

			// FileMode.Create truncates an existing userSettings.config rather than appending.
			using (FileStream fsStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{
				XmlWriterSettings xmlSettings = new XmlWriterSettings();
				xmlSettings.Indent = true;
				XmlWriter xmlWriter = XmlWriter.Create(fsStream, xmlSettings);

				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement("settings");
				// The root "settings" element is closed only after all four sections; globalRole
				// defaults to "Master".
				xmlWriter.WriteAttributeString("globalRole", Program.UserSettings.ContainsKey("GlobalRole") ? Program.UserSettings["GlobalRole"].ToString() : "Master");

				//PrintSettings
				xmlWriter.WriteStartElement("printSettings");
				// Each print and config value falls back to a fixed default when its setting is
				// absent: quality 75, destination Database, and the documents or configuration
				// folder under $COMMON_USER_PATH.
				if (Program.UserSettings.ContainsKey("DocumentQuality"))
				{
					xmlWriter.WriteElementString("imageQuality", Program.UserSettings["DocumentQuality"].ToString());
				}
				else
				{
					xmlWriter.WriteElementString("imageQuality", "75");
				}
				if (Program.UserSettings.ContainsKey("DocumentStore"))
				{
					xmlWriter.WriteElementString("destination", Program.UserSettings["DocumentStore"].ToString());
				}
				else
				{
					xmlWriter.WriteElementString("destination", "Database");
				}
				if (Program.UserSettings.ContainsKey("DocumentPath"))
				{
					xmlWriter.WriteElementString("destinationPath", Program.UserSettings["DocumentPath"].ToString());
				}
				else
				{
					xmlWriter.WriteElementString("destinationPath", "$COMMON_USER_PATH\\documents");
				}
				xmlWriter.WriteEndElement();

				//ConfigSettings
				xmlWriter.WriteStartElement("configSettings");
				if (Program.UserSettings.ContainsKey("UserConfigStore"))
				{
					xmlWriter.WriteElementString("destination", Program.UserSettings["UserConfigStore"].ToString());
				}
				else
				{
					xmlWriter.WriteElementString("destination", "Database");
				}
				if (Program.UserSettings.ContainsKey("UserConfigPath"))
				{
					xmlWriter.WriteElementString("destinationPath", Program.UserSettings["UserConfigPath"].ToString());
				}
				else
				{
					xmlWriter.WriteElementString("destinationPath", "$COMMON_USER_PATH\\configuration");
				}
				xmlWriter.WriteEndElement();

				//DongleSettings
				xmlWriter.WriteStartElement("dongleSettings");
				// "Dongle" is read without a ContainsKey check, so the Dongle page must already
				// have stored it.
				xmlWriter.WriteAttributeString("type", Program.UserSettings["Dongle"].ToString());
				xmlWriter.WriteEndElement();

				//Datalayer Settings
				xmlWriter.WriteStartElement("datalayerSettings");
				// Three branches, chosen by the "database" setting: SQLite, Cloud, and any other
				// value treated as MySQL.
				if (Program.UserSettings["database"].ToString() == "SQLite")
				{
					xmlWriter.WriteAttributeString("type", "EvmeVio.Application.Database.SQLite.SQLiteDataConnector, EvmeVio.Application");
					xmlWriter.WriteStartElement("configuration");
					xmlWriter.WriteStartElement("sqliteDataConnector");
					xmlWriter.WriteElementString("encryptedConnectionString", "true");
					// The SQLite connection string is fixed here rather than taken from
					// database_connection, and is written encoded.
					string connString = ApplicationHelperTools.EncodeConnectionString("Data Source=$COMMON_USER_PATH\\data\\evmevio.db;");
					xmlWriter.WriteElementString("connectionString", connString);
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();
				}
				else if (Program.UserSettings["database"].ToString() == "Cloud")
				{
					string password = Program.UserSettings["cloud_password"].ToString();
					// The stored password may already be in the colon-separated encoded form; it
					// is decoded so the connection string is built with the plain value.
					if (ApplicationHelperTools.IsEncryptedbyteArray(password, ':'))
					{
						password = ApplicationHelperTools.DecodeConnectionString(password);
					}
					// The host is fixed; dbname, user and password fill placeholders {0}, {1} and
					// {2} before the whole string is encoded.
					string connString = string.Format("Database={0};Data Source=10.123.0.1;User Id={1};password={2};default command timeout=180; Connection Timeout=60; UseCompression = True", Program.UserSettings["cloud_dbname"], Program.UserSettings["cloud_user"], password);
					connString = ApplicationHelperTools.EncodeConnectionString(connString);
					xmlWriter.WriteAttributeString("type", "EvmeVio.Application.Database.MySqlConnection.MySQLDataConnector, EvmeVio.Application");
					xmlWriter.WriteStartElement("configuration");
					xmlWriter.WriteStartElement("mysqlDataConnector");
					xmlWriter.WriteElementString("encryptedConnectionString", "true");
					xmlWriter.WriteElementString("connectionString", connString);
					xmlWriter.WriteStartElement("internalServer");
					xmlWriter.WriteAttributeString("start", "false");
					xmlWriter.WriteEndElement();

					xmlWriter.WriteStartElement("cloud");
					if (Program.UserSettings.ContainsKey("startVPN"))
					{
						// startVPN="true" is written whenever the key exists, whatever its value.
						xmlWriter.WriteAttributeString("startVPN", true.ToString().ToLower());
					}
					xmlWriter.WriteAttributeString("username", Program.UserSettings["cloud_user"].ToString());
					// The plain password is encoded again for the cloud element's attribute.
					password = ApplicationHelperTools.EncodeConnectionString(password);
					xmlWriter.WriteAttributeString("password", password);
					xmlWriter.WriteAttributeString("dbname", Program.UserSettings["cloud_dbname"].ToString());
					xmlWriter.WriteAttributeString("workstation", Program.UserSettings["cloud_workstationNumber"].ToString());
					xmlWriter.WriteEndElement();

					xmlWriter.WriteEndElement();
				}
				else
				{
					xmlWriter.WriteAttributeString("type", "EvmeVio.Application.Database.MySqlConnection.MySQLDataConnector, EvmeVio.Application");
					xmlWriter.WriteStartElement("configuration");
					xmlWriter.WriteStartElement("mysqlDataConnector");
					xmlWriter.WriteElementString("encryptedConnectionString", "true");
					string connString = Program.UserSettings["database_connection"].ToString();
					// An already encoded colon-separated string is written unchanged; otherwise it
					// is encoded with the given key and IV and rendered as colon-separated bytes.
					if (!ApplicationHelperTools.IsEncryptedbyteArray(connString, ':'))
					{
						connString = ApplicationHelperTools.ByteArrayToString(
							ApplicationHelperTools.Encode(
								connString,
								"CONFIG_ENCRYPTION_KEY_PLACEHOLDER",
								"CONFIG_ENCRYPTION_IV_PLACEHOLDER"),
							':');
					}
					xmlWriter.WriteElementString("connectionString", connString);
					xmlWriter.WriteStartElement("internalServer");
					// A bool setting prints as "True" or "False", so it is lowered to "true" or
					// "false".
					xmlWriter.WriteAttributeString("start", Program.UserSettings.ContainsKey("StartInternalServer") ? Program.UserSettings["StartInternalServer"].ToString().ToLower() : "false");
					if (Program.UserSettings.ContainsKey("WaitForInternalServer"))
					{
						xmlWriter.WriteAttributeString("waitAfterStartServer", Program.UserSettings["WaitForInternalServer"].ToString());
					}
					else
					{
						// The defaults are a 3000 wait, port 3306 and slowFlushMethod false.
						xmlWriter.WriteAttributeString("waitAfterStartServer", "3000");
					}
					if (Program.UserSettings.ContainsKey("InternalServerPort"))
					{
						xmlWriter.WriteAttributeString("port", Program.UserSettings["InternalServerPort"].ToString());
					}
					else
					{
						xmlWriter.WriteAttributeString("port", "3306");
					}
					if (Program.UserSettings.ContainsKey("slowFlushMethod"))
					{
						xmlWriter.WriteAttributeString("slowFlushMethod", Program.UserSettings["slowFlushMethod"].ToString());
					}
					else
					{
						xmlWriter.WriteAttributeString("slowFlushMethod", "false");
					}
					if (Program.UserSettings.ContainsKey("InternalServer"))
					{
						// The server executable path is the internalServer element's text, written
						// after all of its attributes.
						xmlWriter.WriteString(Program.UserSettings["InternalServer"].ToString());
					}
					else
					{
						xmlWriter.WriteString("$APPLICATION_PATH\\mysql\\bin\\mysqld.exe");
					}
					xmlWriter.WriteEndElement();
					xmlWriter.WriteElementString("databasePath", "$COMMON_USER_PATH\\data");
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();
				}
				// Closes datalayerSettings.
				xmlWriter.WriteEndElement();

				//End config
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
				// Closing the XmlWriter flushes its buffered output into fsStream before the using
				// block disposes the stream.
				xmlWriter.Close();
			}

			// Permissions are changed only after the file has been closed.
			SetAccessSecurity(fileName);
		}//WriteUserConfiguration

		/// <summary>
		/// Gives the built-in Users group, translated from its SID to an account name, an Allow
		/// FullControl rule. Failures are logged and swallowed so the remaining files are still
		/// written.
		/// </summary>
		private void SetAccessSecurity(string file)
		{
			try
			{
				FileSecurity fSecurity = File.GetAccessControl(file);

				FileSystemAccessRule fileAccessRule = new FileSystemAccessRule(
					new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)).ToString(),
					FileSystemRights.FullControl,
					AccessControlType.Allow);

				fSecurity.AddAccessRule(fileAccessRule);

				// Set the new access settings.
				File.SetAccessControl(file, fSecurity);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
			}
		}//SetAccessSecurity

		/// <summary>
		/// Adds one rule for the directory itself plus two inherit-only rules, ObjectInherit for
		/// files and ContainerInherit for subfolders, so items created later inherit access. Errors
		/// propagate to the caller.
		/// </summary>
		public static void AddDirectorySecurity(
			string FileName,
			IdentityReference identity,
			FileSystemRights Rights,
			AccessControlType ControlType)
		{
			// Create a new DirectoryInfo object.
			DirectoryInfo dInfo = new DirectoryInfo(FileName);

			// Get a DirectorySecurity object that represents the 
			// current security settings.
			DirectorySecurity dSecurity = dInfo.GetAccessControl();

			// Add the FileSystemAccessRule to the security settings. 
			dSecurity.AddAccessRule(new FileSystemAccessRule(identity,
				Rights, ControlType));

			// Add the FileSystemAccessRule to the security settings. 
			dSecurity.AddAccessRule(new FileSystemAccessRule(identity,
				Rights,
				InheritanceFlags.ObjectInherit,
				PropagationFlags.InheritOnly, AccessControlType.Allow));

			dSecurity.AddAccessRule(new FileSystemAccessRule(identity,
				Rights,
				InheritanceFlags.ContainerInherit,
				PropagationFlags.InheritOnly, AccessControlType.Allow));

			// Set the new access settings.
			dInfo.SetAccessControl(dSecurity);
		}
		private void WriteIniFileConfiguration()
		{
			// Uses Program.GetUserDataPath for the directory, while the value written to
			// commonApplicationData comes from the "UserDataPath" setting.
			string destinationPath = Program.GetUserDataPath();
			if (!Directory.Exists(destinationPath))
			{
				Directory.CreateDirectory(destinationPath);
			}

			SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
			try
			{
				AddDirectorySecurity(destinationPath, users, FileSystemRights.FullControl, AccessControlType.Allow);
			}
			catch (PlatformNotSupportedException ex)
			{
				// Folder permissions exist on Windows only (Mono throws here); as in
				// SetAccessSecurity, the failure is logged and the settings are still written.
				LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
			}

			string fileName = Path.Combine(destinationPath, "settings.ini");
			using (FileStream fsStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{
				StreamWriter writer = new StreamWriter(fsStream);
				writer.WriteLine("[configuration]");
				// ExpertMode is lowered, giving "true" or "false".
				writer.WriteLine("expertMode=" + Program.UserSettings["ExpertMode"].ToString().ToLower());
				writer.WriteLine("[data]");
				writer.WriteLine("commonApplicationData=" + Program.UserSettings["UserDataPath"].ToString());
				// Closing the writer flushes the text and closes fsStream; the using block's later
				// Dispose on the closed stream does nothing further.
				writer.Close();
			}
			SetAccessSecurity(fileName);
		}//WriteIniFileConfiguration

		/// <summary>
		/// BackgroundWorker raises this on the thread that started it, here the UI thread. Only
		/// Next is re-enabled; Back and Cancel stay off.
		/// </summary>
		private void _installWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ButtonStateNext |= WizardButtonState.Enabled;
			this.ParentWizardForm.UpdateWizardForm(this);
			// The marquee is switched to a full continuous bar to show that the work has ended.
			_progressInstall.Style = ProgressBarStyle.Continuous;
			_progressInstall.Value = _progressInstall.Maximum;
		}
	}//WizzardPageFinish
}//EvmeVio.Installation.UserSettingsEditor
