/*
 * Wizard page where the cloud database account is entered and OpenVPN is set up. Edits to the user
 * name, password, database name and workstation boxes go straight into Program.UserSettings under
 * cloud_* keys. The first three also rebuild database and database_connection. Each edit re-checks
 * whether Next may be enabled, which needs all four fields filled and the page activated.
 * Activation loads stored cloud_* values into the boxes. The OpenVPN button lets the user pick a
 * certificate ZIP, extracts its single-file .ovpn into openVPN below the user data path, fills the
 * account fields from the .key name, copies the installers there and starts the service installer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;
using EvmeVio.Application;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

namespace EvmeVio.Installation.UserSettingsEditor
{
    /// <summary>
    /// ButtonStateNext and ParentWizardForm come from WizardPage and are how this page controls the
    /// Next button.
    /// </summary>
    public class WizzardPageCloud : WizardPage
    {
        /// <summary>
        /// False until the page is first activated; while it is false, text changes still update
        /// the settings but never enable Next or refresh the parent form.
        /// </summary>
        private bool _processButtonEvent;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonInstallOpenVPN;
        private System.Windows.Forms.Label _labelOpenVPN;
        private System.Windows.Forms.Label _labelUsername;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _tbDBUsername;
        private System.Windows.Forms.TextBox _tbDBPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _labelHints;
        private System.Windows.Forms.TextBox _tbDBName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _tbWorkstationNumber;
        private System.Windows.Forms.Label labelWorkstationNumber;
        private System.Windows.Forms.LinkLabel linkLabelOpenVPNHelp;
        private System.Windows.Forms.Label labelOpenVPNHelp;

        /// <summary>
        /// Erzeuge eine neue Instanz von WizzardPageCloud ohne eine Elternform
        /// </summary>
        public WizzardPageCloud()
            : base()
        {
            // Both constructors share InitPage, so the page behaves the same with or without a
            // parent form.
            InitPage();
        }
        /// <summary>
        /// Erzeuge eine neue Instanz von WizzardPageCloud für die Elternform parent
        /// </summary>
        /// <param name="parent"></param>
        public WizzardPageCloud(WizardFormBase parent)
            : base(parent)
        {
            InitPage();
        }

        /// <summary>
        /// Initialisierungen
        /// </summary>
        private void InitPage()
        {
            InitializeComponent();

            this.Title = "evmevio Installation (Experte)";
            this.Subtitle = "CLOUD SERVICES";

            //Initial über diese Seite nicht hinauswechseln können, erst wenn alle Parameter gültig sind.
            ButtonStateNext &= ~WizardButtonState.Enabled;
            // The activation handler is what loads the stored values and switches
            // _processButtonEvent on.
            this.WizardPageActivated += new WizardPageActivateHandler(WizzardPageCloudWizardPageActivated);
            // Because InitializeComponent has already wired TextChanged, this assignment runs
            // TbWorkstationNumberTextChanged during construction. It writes "1" into
            // cloud_workstationNumber, replacing any value present at that moment, without
            // touching the parent form.
            _tbWorkstationNumber.Text = "1";
        }

        /// <summary>
        /// Copies stored cloud values into the boxes; each assignment that changes a box fires its
        /// handler, which writes the value back and rebuilds the connection string.
        /// _processButtonEvent is set only afterwards, so those handler calls leave the parent form
        /// alone. The two explicit calls below then store database as "Cloud" and refresh the Next
        /// button once.
        /// </summary>
        private void WizzardPageCloudWizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            if ((Program.UserSettings.ContainsKey("cloud_user")))
            {
                _tbDBUsername.Text = Program.UserSettings["cloud_user"].ToString();
            }
            if ((Program.UserSettings.ContainsKey("cloud_password")))
            {
                _tbDBPassword.Text = Program.UserSettings["cloud_password"].ToString();
            }
            if ((Program.UserSettings.ContainsKey("cloud_dbname")))
            {
                _tbDBName.Text = Program.UserSettings["cloud_dbname"].ToString();
            }
            if ((Program.UserSettings.ContainsKey("cloud_workstationNumber")))
            {
                _tbWorkstationNumber.Text = Program.UserSettings["cloud_workstationNumber"].ToString();
            }
            _processButtonEvent = true;
            CreateConnectionString();
            UpdateWizzardButtonState();
        }


        /// <summary>
        /// Installiert OpenVPN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonInstallOpenVPNClick(object sender, EventArgs e)
        {

            // Any exception from the steps below, including one from reading a setting, is shown
            // as its full text in a message box.
            try
            {
                string sourcepath = Program.UserSettings["ThirdpartyPath"].ToString();
                string destpath = Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "openVPN");
                // Nothing more happens if the dialog is cancelled or no .ovpn file was extracted,
                // because InstallCertificate then returns an empty string, which File.Exists
                // rejects.
                string fileName = InstallCertificate(destpath);
                if (File.Exists(fileName))
                {
                    string vpnNSSMExe = Path.Combine(sourcepath, "OpenVPNNSSMInstall.exe");
                    string vpnExe = Path.Combine(sourcepath, "openvpn-install.exe");
                    string vpnGUIexe = vpnExe;

                    // The || chain stops at the first failed copy, and the warning does not end
                    // the method: the service installer below still starts if an earlier run left
                    // it in destpath.
                    if (!CopyFile(vpnNSSMExe, destpath) || !CopyFile(vpnGUIexe, destpath) || !CopyFile(vpnExe, destpath))
                    {
                        MessageBox.Show("Beim kopieren der Installationsdateien für den Cloud-Service ist ein Problem aufgetreten. Bitte überprüfen Sie die Schreibrechte für den Ordner \r\n     " + destpath);
                    }
                    string instPath = Path.Combine(destpath, Path.GetFileName(vpnNSSMExe));
                    if (File.Exists(instPath))
                    {
                        // The installer is started from the copy in destpath, not from
                        // ThirdpartyPath. Process.Start does not wait for it, so the password
                        // reminder appears while it is running.
                        System.Diagnostics.Process.Start(instPath);
                        if (string.IsNullOrEmpty(_tbDBPassword.Text.Trim()))
                        {
                            MessageBox.Show("Bitte geben Sie das Cloud-Passwort ein.\r\nSie finden es unter der Seriennummer in der Installationsanleitung.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Die Cloud Installationsdatei wurde unter\r\n"
                            + sourcepath + "\r\nnicht gefunden.\r\nSie erhalten das Installationspaket auch unter http://openvpn.net/index.php/open-source/downloads.html");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copies source into folder target under its own file name, creating the folder if needed
        /// and overwriting an existing copy; any failure is shown with its full text and reported
        /// as false.
        /// </summary>
        private bool CopyFile(string source, string target)
        {
            try
            {
                if (!Directory.Exists(target))
                {
                    Directory.CreateDirectory(target);
                }
                string newfilepath = Path.Combine(target, Path.GetFileName(source));
                File.Copy(source, newfilepath, true);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
            return false;
        }

        /// <summary>
        /// Erzeugt einen Stringtring für die Databankverbindung
        /// </summary>
        private void CreateConnectionString()
        {
            // Rebuilt on every field change so that database_connection always matches the current
            // text boxes. The workstation number is not part of it. The finish page writes the
            // cloud data layer (with its <cloud> element) for the database "Cloud".
            Program.AddSetting("database", "Cloud");
            // Built from the current text of the three boxes, with fixed command and connection
            // timeouts of 180 and 60. Example: database mc_123, user mc_123 and password x produce
            // "Database=mc_123;…;User Id=mc_123;password=x;…".
            Program.AddSetting("database_connection", "Database=" + _tbDBName.Text + ";Data Source=10.123.0.1;User Id=" + _tbDBUsername.Text + ";password=" + _tbDBPassword.Text + ";default command timeout=180; Connection Timeout=60");
        }


        #region event

        /// <summary>
        /// Wird aufgerufen, wenn sich der Userinhalt ändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbUsernameTextChanged(object sender, EventArgs e)
        {
            // Add is used only for a key not yet present, and an existing key is overwritten
            // through the indexer; the other three handlers follow the same pattern.
            if (Program.UserSettings.ContainsKey("cloud_user"))
            {
                Program.UserSettings["cloud_user"] = _tbDBUsername.Text;
            }
            else
            {
                Program.UserSettings.Add("cloud_user", _tbDBUsername.Text);
            }
            CreateConnectionString();
            UpdateWizzardButtonState();
        }

        /// <summary>
        /// Wird aufgerufen, wenn sich das Passwort ändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbPasswordTextChanged(object sender, EventArgs e)
        {
            if (Program.UserSettings.ContainsKey("cloud_password"))
            {
                Program.UserSettings["cloud_password"] = _tbDBPassword.Text;
            }
            else
            {
                Program.UserSettings.Add("cloud_password", _tbDBPassword.Text);
            }
            // The password is stored before the rebuild so that the new connection string already
            // contains it.
            CreateConnectionString();
            UpdateWizzardButtonState();
        }

        /// <summary>
        /// Wird aufgerufen, wenn sich der Datenbankname ändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbDbNameTextChanged(object sender, EventArgs e)
        {
            if (Program.UserSettings.ContainsKey("cloud_dbname"))
            {
                Program.UserSettings["cloud_dbname"] = _tbDBName.Text;
            }
            else
            {
                Program.UserSettings.Add("cloud_dbname", _tbDBName.Text);
            }
            // The database name feeds both cloud_dbname and the Database part of the connection
            // string.
            CreateConnectionString();
            UpdateWizzardButtonState();
        }

        /// <summary>
        /// Wird aufgerufen, wenn sich die Arbeitsplatznummer ändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbWorkstationNumberTextChanged(object sender, EventArgs e)
        {
            if (Program.UserSettings.ContainsKey("cloud_workstationNumber"))
            {
                Program.UserSettings["cloud_workstationNumber"] = _tbWorkstationNumber.Text;
            }
            else
            {
                Program.UserSettings.Add("cloud_workstationNumber", _tbWorkstationNumber.Text);
            }
            // The workstation number is not part of the connection string, so only the button
            // state is refreshed.
            UpdateWizzardButtonState();
        }
        #endregion

        private void UpdateWizzardButtonState()
        {
            // All four boxes must be non-empty; a box holding only spaces counts as filled,
            // because only null or empty text is tested.
            if (
                !string.IsNullOrEmpty(_tbWorkstationNumber.Text)
                &&
            !String.IsNullOrEmpty(_tbDBUsername.Text)
                && !String.IsNullOrEmpty(_tbDBPassword.Text)
                && !String.IsNullOrEmpty(_tbDBName.Text)
                && _processButtonEvent)
            {
                ButtonStateNext |= WizardButtonState.Enabled;
                // The parent form is refreshed whenever Next is enabled or, once the page was
                // activated, disabled.
                ParentWizardForm.UpdateWizardForm(this);
            }
            else
            {
                // Next is disabled on every failed check, but the parent form only learns of it
                // after activation.
                ButtonStateNext &= ~WizardButtonState.Enabled;
                if (_processButtonEvent)
                {
                    ParentWizardForm.UpdateWizardForm(this);
                }
            }
        }

        /// <summary>
        /// Einspielen des Zertifikats
        /// </summary>
        private string InstallCertificate(string targetPath)
        {
            // The filter lists only ZIP files whose names start with "mc_", and the dialog opens
            // in the user data folder when that folder exists.
            OpenFileDialog ofdCert = new OpenFileDialog();
            ofdCert.AddExtension = true;
            ofdCert.CheckFileExists = true;
            ofdCert.CheckPathExists = true;
            ofdCert.DefaultExt = "";
            ofdCert.Filter = "evmevio OpenVPN Zertifikatdateien|mc_*.zip";
            ofdCert.Multiselect = false;
            ofdCert.Title = "OpenVPN Zertifikat Auswählen";
            string datapath = Program.GetUserDataPath();
            if (Directory.Exists(datapath))
            {
                ofdCert.InitialDirectory = datapath;
            }
            if (ofdCert.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(ofdCert.FileName))
                {
                    if (!Directory.Exists(targetPath))
                    {
                        Directory.CreateDirectory(targetPath);
                    }

                    // ReadZIP returns the path of the extracted .ovpn file, or an empty string if
                    // the archive was rejected or held no matching file.
                    string fileName = ReadZIP(ofdCert.FileName, targetPath);
                    if (File.Exists(fileName))
                    {
                        return fileName;
                    }
                }
            }
            // An empty string tells ButtonInstallOpenVPNClick that no configuration is available.
            return "";
        }

        /// <summary>
        /// Liest den Inhalt der Datei aus
        /// </summary>
        /// <param name="file">ZIP-Datei, welche Inhalt ausgelesen werden soll</param>
        private string ReadZIP(string file, string targetPath)
        {
            if (!File.Exists(file))
                return "";

            string fileName = "";
            // The archive is read forward only: after GetNextEntry, reading from zipInputStream
            // yields the data of that entry.
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            using (ZipInputStream zipInputStream = new ZipInputStream(fs))
            {
                ZipEntry zipEntry;
                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    if (zipEntry.IsFile)
                    {
                        string ext = Path.GetExtension(zipEntry.Name).ToLower();
                        // Only .key, .crt and .ovpn entries pass, with the extension compared in
                        // lower case. .crt entries and .ovpn entries without "single-file" in
                        // their name are accepted but not extracted.
                        if (ext == ".key" || ext == ".crt" || ext == ".ovpn")
                        {
                            if (ext == ".key")
                            {
                                // .key entries are never written out; only their name is used to
                                // fill the account fields.
                                ParseFilenameForCloudIds(zipEntry.Name);
                            }
                            else if (ext == ".ovpn" && (zipEntry.Name.Contains("single-file")))
                            {
                                byte[] buffer = new byte[2048];
                                string entryPath = Path.Combine(targetPath, zipEntry.Name);
                                // An entry name such as "..\x.ovpn" resolves outside targetPath,
                                // which rejects the archive before anything is written.
                                if (!IsInsideFolder(entryPath, targetPath))
                                {
                                    MessageBox.Show(
                                        "Die von Ihnen angegebene Konfigurationsdatei enthielt unbekannte Dateien und ist vermutlich keine evmevio OpenVPN-Konfigurationsdatei.\r\nDie richtige Datei heißt mc_123_4.zip und enthält anstelle von '123' Ihre Vertragsnummer.");
                                    return "";
                                }
                                // fileName is set before writing, so a failed write still returns
                                // this path and the caller falls back on File.Exists. With several
                                // matching entries, the last one wins.
                                fileName = entryPath;

                                try
                                {
                                    using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                                    {
                                        int readSize;
                                        // Copies the entry in blocks of 2048 bytes until Read
                                        // returns 0 at the end of the entry.
                                        while ((readSize = zipInputStream.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            fileStream.Write(buffer, 0, readSize);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Die OpenVPN-Konfiguration konnte nicht im Ordner\r\n" + targetPath + "\r\nabgelegt werden.");
                                }
                            }
                        }
                        else
                        {
                            // One entry of any other type rejects the whole archive, although
                            // files already extracted stay on disk.
                            MessageBox.Show(
                                "Die von Ihnen angegebene Konfigurationsdatei enthielt unbekannte Dateien und ist vermutlich keine evmevio OpenVPN-Konfigurationsdatei.\r\nDie richtige Datei heißt mc_123_4.zip und enthält anstelle von '123' Ihre Vertragsnummer.");
                            return "";
                        }


                    }
                }
                zipInputStream.Close();
            }
            return fileName;
        }

        /// <summary>
        /// Prüft, ob der Pfad innerhalb des angegebenen Ordners liegt
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            // The trailing separator makes the prefix test exact. For the folder C:\a\openVPN, the
            // path C:\a\openVPN2\x is rejected because it does not start with "C:\a\openVPN\".
            // Letter case is ignored.
            string baseFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Liefert das OpenVPN - Konfigurationsverzeichnis
        /// </summary>
        /// <returns>Ergebnis</returns>
        private static string GetPathToOpenVPNConfig()
        {
            try
            {
                // When ApplicationHelperTools.GetBits is 64, the key path gets the Wow6432Node
                // segment.
                string path = String.Format("Software\\{0}OpenVPN", ApplicationHelperTools.GetBits == 64 ? "Wow6432Node\\" : string.Empty);
                RegistryKey ovpnKey = Registry.LocalMachine.OpenSubKey(path);
                if (ovpnKey != null)
                {
                    object value = ovpnKey.GetValue("config_dir");
                    if (value == null)
                    {
                        return GuessOpenVPNConfigPath();
                    }
                    return value.ToString() == String.Empty ? GuessOpenVPNConfigPath() : value.ToString();
                }
                // Without the registry key, the result is null rather than a guess; only a missing
                // or empty config_dir value, or an exception, leads to GuessOpenVPNConfigPath.
                return null;
            }
            catch (Exception)
            {
                // ignored
            }

            return GuessOpenVPNConfigPath();
        }

        /// <summary>
        /// !! Ratespiel !!
        /// Versucht das OpenVPN Konfiguartionsverzeichnis zu ermitteln. Die Methode sollte nur genutzt werden, wenn alle anderen Methoden versagt haben
        /// </summary>
        /// <returns>Anwort unter Vorbehalt</returns>
        private static string GuessOpenVPNConfigPath()
        {
            // Checks the two OpenVPN config folders in order, then falls back to C:\Program Files
            // and finally C:\, so it always returns a path.
            if (Directory.Exists(@"C:\Program Files\OpenVPN\config"))
            {
                return @"C:\Program Files\OpenVPN\config";
            }
            if (Directory.Exists(@"C:\Program Files (x86)\OpenVPN\config"))
            {
                return @"C:\Program Files (x86)\OpenVPN\config";
            }
            if (Directory.Exists(@"C:\Program Files"))
            {
                return @"C:\Program Files";
            }
            return @"C:\";
        }

        /// <summary>
        /// Ermittelt aus dem Dateinamen der Cloudzertifikatsdatei die darin enthaltene Datenbank-/Usernamen
        /// </summary>
        /// <param name="fileName"></param>
        private void ParseFilenameForCloudIds(string fileName)
        {
            // Example: "mc_123_4.key" splits on '_' into "mc", "123" and "4.key", and "4.key"
            // splits on '.' into "4" and "key". The result is database name and user "mc_123" and
            // workstation "4". A name with any other number of parts changes nothing.
            string[] values = fileName.Split(new char[] { '_' });
            if (values.Length != 3)
            {
                return;
            }
            string dbUsername = values[1];
            values = values[2].Split(new char[] { '.' });
            if (values.Length != 2)
            {
                return;
            }
            string workStationNumber = values[0];

            // Both the database name and the user get the "mc_" prefix. These assignments fire the
            // TextChanged handlers, which store the values and rebuild the connection string.
            _tbDBName.Text = "mc_" + dbUsername;
            _tbDBUsername.Text = "mc_" + dbUsername;
            _tbWorkstationNumber.Text = workStationNumber;

        }

        private static void LinkLabelOpenVPNHelpClicked(object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            // The help page is looked up in a help folder next to the running assembly; if it is
            // missing, the click does nothing.
            string path = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), @"help\OpenVPN.htm");
            if (File.Exists(path))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path));
            }

        }


        #region "Vom Designer verwalteter Code"

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check is needed because InitializeComponent never creates components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.buttonInstallOpenVPN = new System.Windows.Forms.Button();
            this._labelOpenVPN = new System.Windows.Forms.Label();
            this._labelUsername = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._tbDBUsername = new System.Windows.Forms.TextBox();
            this._tbDBPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._labelHints = new System.Windows.Forms.Label();
            this._tbDBName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._tbWorkstationNumber = new System.Windows.Forms.TextBox();
            this.labelWorkstationNumber = new System.Windows.Forms.Label();
            this.linkLabelOpenVPNHelp = new System.Windows.Forms.LinkLabel();
            this.labelOpenVPNHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(455, 27);
            this.label2.TabIndex = 6;
            this.label2.Text = "evmevio CLOUD SERVICES";
            // 
            // buttonInstallOpenVPN
            // 
            this.buttonInstallOpenVPN.Image = global::EvmeVio.Installation.UserSettingsEditor.Properties.Resources.ovpntech_logo_s;
            this.buttonInstallOpenVPN.Location = new System.Drawing.Point(28, 82);
            this.buttonInstallOpenVPN.Name = "buttonInstallOpenVPN";
            this.buttonInstallOpenVPN.Size = new System.Drawing.Size(249, 60);
            this.buttonInstallOpenVPN.TabIndex = 7;
            this.buttonInstallOpenVPN.UseVisualStyleBackColor = true;
            this.buttonInstallOpenVPN.Click += new System.EventHandler(this.ButtonInstallOpenVPNClick);
            // 
            // _labelOpenVPN
            // 
            this._labelOpenVPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._labelOpenVPN.Location = new System.Drawing.Point(296, 86);
            this._labelOpenVPN.Name = "_labelOpenVPN";
            this._labelOpenVPN.Size = new System.Drawing.Size(306, 74);
            this._labelOpenVPN.TabIndex = 8;
            this._labelOpenVPN.Text = "Um die evmevio CLOUD SERVICES nutzen zu können benötigen Sie Open VPN. \r\nKlick" +
                "en Sie auf das OpenVPN Logo, um die Installation zu starten. Bitte wählen Sie di" +
                "e vollständige Installation. ";
            // 
            // _labelUsername
            // 
            this._labelUsername.Location = new System.Drawing.Point(25, 173);
            this._labelUsername.Name = "_labelUsername";
            this._labelUsername.Size = new System.Drawing.Size(100, 23);
            this._labelUsername.TabIndex = 9;
            this._labelUsername.Text = "DB-Benutzer:";
            this._labelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "Cloud-Passwort:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbDBUsername
            // 
            this._tbDBUsername.Location = new System.Drawing.Point(131, 175);
            this._tbDBUsername.Name = "_tbDBUsername";
            this._tbDBUsername.Size = new System.Drawing.Size(279, 21);
            this._tbDBUsername.TabIndex = 11;
            this._tbDBUsername.TextChanged += new System.EventHandler(this.TbUsernameTextChanged);
            // 
            // _tbDBPassword
            // 
            this._tbDBPassword.Location = new System.Drawing.Point(131, 202);
            this._tbDBPassword.Name = "_tbDBPassword";
            this._tbDBPassword.Size = new System.Drawing.Size(279, 21);
            this._tbDBPassword.TabIndex = 12;
            this._tbDBPassword.TextChanged += new System.EventHandler(this.TbPasswordTextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(25, 280);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Hinweis";
            // 
            // _labelHints
            // 
            this._labelHints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelHints.Location = new System.Drawing.Point(25, 303);
            this._labelHints.Name = "_labelHints";
            this._labelHints.Size = new System.Drawing.Size(577, 31);
            this._labelHints.TabIndex = 14;
            this._labelHints.Text = "Um die evmevio CLOUD SERVICES nutzen zu können, benötigen Sie einen Zugang. Di" +
                "eser wird Ihnen von evmevio entsprechend Ihrer Vertragsdaten zur Verfügung ge" +
                "stellt. ";
            // 
            // _tbDBName
            // 
            this._tbDBName.Location = new System.Drawing.Point(131, 229);
            this._tbDBName.Name = "_tbDBName";
            this._tbDBName.Size = new System.Drawing.Size(279, 21);
            this._tbDBName.TabIndex = 16;
            this._tbDBName.TextChanged += new System.EventHandler(this.TbDbNameTextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(25, 227);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "DB-Name:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbWorkstationNumber
            // 
            this._tbWorkstationNumber.Enabled = false;
            this._tbWorkstationNumber.Location = new System.Drawing.Point(131, 256);
            this._tbWorkstationNumber.Name = "_tbWorkstationNumber";
            this._tbWorkstationNumber.Size = new System.Drawing.Size(279, 21);
            this._tbWorkstationNumber.TabIndex = 19;
            this._tbWorkstationNumber.TextChanged += new System.EventHandler(this.TbWorkstationNumberTextChanged);
            // 
            // labelWorkstationNumber
            // 
            this.labelWorkstationNumber.Location = new System.Drawing.Point(25, 254);
            this.labelWorkstationNumber.Name = "labelWorkstationNumber";
            this.labelWorkstationNumber.Size = new System.Drawing.Size(100, 23);
            this.labelWorkstationNumber.TabIndex = 18;
            this.labelWorkstationNumber.Text = "Arbeitsplatz:";
            this.labelWorkstationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabelOpenVPNHelp
            // 
            this.linkLabelOpenVPNHelp.AutoSize = true;
            this.linkLabelOpenVPNHelp.Location = new System.Drawing.Point(131, 334);
            this.linkLabelOpenVPNHelp.Name = "linkLabelOpenVPNHelp";
            this.linkLabelOpenVPNHelp.Size = new System.Drawing.Size(74, 13);
            this.linkLabelOpenVPNHelp.TabIndex = 20;
            this.linkLabelOpenVPNHelp.TabStop = true;
            this.linkLabelOpenVPNHelp.Text = "OpenVPN.htm";
            this.linkLabelOpenVPNHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabelOpenVPNHelpClicked);
            // 
            // labelOpenVPNHelp
            // 
            this.labelOpenVPNHelp.AutoSize = true;
            this.labelOpenVPNHelp.Location = new System.Drawing.Point(25, 334);
            this.labelOpenVPNHelp.Name = "labelOpenVPNHelp";
            this.labelOpenVPNHelp.Size = new System.Drawing.Size(106, 13);
            this.labelOpenVPNHelp.TabIndex = 21;
            this.labelOpenVPNHelp.Text = "Weitere Infos unter:";
            // 
            // WizzardPageCloud
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelOpenVPNHelp);
            this.Controls.Add(this.linkLabelOpenVPNHelp);
            this.Controls.Add(this._tbWorkstationNumber);
            this.Controls.Add(this.labelWorkstationNumber);
            this.Controls.Add(this._tbDBName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._labelHints);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._tbDBPassword);
            this.Controls.Add(this._tbDBUsername);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._labelUsername);
            this.Controls.Add(this._labelOpenVPN);
            this.Controls.Add(this.buttonInstallOpenVPN);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WizzardPageCloud";
            this.Size = new System.Drawing.Size(620, 359);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
