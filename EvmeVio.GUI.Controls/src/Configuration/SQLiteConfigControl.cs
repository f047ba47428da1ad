/*
 * Shows database output in a read-only text box and lets the user write a dump of the SQLite
 * database, either as one file or split into table files, through two toolbar buttons. Lines from
 * AppendOutput and AppendError collect in a shared StringBuilder and reach the text box only when
 * RefreshText copies the whole buffer over it. Both button handlers follow the same path: ask for
 * a target file, show the wait animation, call DumpDatabase on the application's connector, append
 * the returned text to the box and confirm completion.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database.MySqlConnection;
using EvmeVio.Application.Database.SQLite;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration
{
    ///<summary>
    /// Configuration control for the SQLite database
    ///</summary>
    public partial class SQLiteConfigControl : Application.Configuration.UserConfigurationControl,
        IMySqlConfigUIInterface
    {
        private delegate void AppendDataDelegate(string data);

        readonly StringBuilder sb = new StringBuilder();

        ///<summary>
        /// Constructor for initializing a <see cref="SQLiteConfigControl"/>
        ///</summary>
        public SQLiteConfigControl()
        {
            // Must run first because the controls whose texts are replaced below are created
            // there; the localized strings override the designer's fixed texts.
            InitializeComponent();

            _groupServer.Text = Localization.Application.UserConfig_SQLiteReportHeadline;
            _buttonDump.Text = Localization.Application.UserConfig_MySQLButtonDump;
            _buttonDumpMultiFile.Text = Localization.Application.UserConfig_MySQLButtonDumpMultifile;
            _waitanimation.Text = Localization.Common.WaitAnimation;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance the designer colors stay in place.
            if (EvmeVioApplication.Instance != null)
            {
                //Farben holen
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _tbLog.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _groupServer.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _groupServer.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
            }


            base.OnLoad(e);
        }

        ///<summary>
        /// Appending an log output
        ///</summary>
        ///<param name="data"></param>
        public void AppendOutput(string data)
        {
            // Only buffered, so nothing shows until RefreshText; the buffer is never cleared and
            // keeps every line appended over the control's lifetime.
            sb.AppendLine(data);
        }

        ///<summary>
        /// Appending an log error
        ///</summary>
        ///<param name="data"></param>
        public void AppendError(string data)
        {
            // Errors go into the same buffer as normal output, with nothing that tells them apart.
            sb.AppendLine(data);
        }

        ///<summary>
        /// Refreshing shown text
        ///</summary>
        public void RefreshText()
        {
            // Replaces the whole text box content with the buffer, so text the dump handlers wrote
            // straight into the box is replaced on the next refresh.
            _tbLog.Text = sb.ToString();
        }

        private void _buttonDump_Click(object sender, EventArgs e)
        {
            var savefile = new SaveFileDialog();
            savefile.DefaultExt = ".sql";
            savefile.FileName = string.Concat("evmevio_SQLiteDatabase_Dump_", DateTime.Now.ToShortDateString());
            savefile.Filter = "SQL-Dateien (*.sql)|*.sql";

            // Cancelling the dialog starts no dump and leaves the wait animation hidden.
            if (savefile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            _waitanimation.Visible = true;

            // The cast throws InvalidCastException if the application's connector is not an
            // SQLiteDataConnector; false selects the single-file dump, while the multi-file
            // handler passes true.
            var result = (((SQLiteDataConnector) EvmeVioApplication.Instance.Datalayer.Connector).
                DumpDatabase(savefile.FileName, false));

            if (!string.IsNullOrEmpty(result))
                _tbLog.Text += ("\r\n" + result);

            _waitanimation.Visible = false;

            EvmeVioUI.Instance.ShowConfirm(this, Localization.Application.UserConfig_MySQLDumpDone);
        }

        private void _buttonDumpMultiFile_Click(object sender, EventArgs e)
        {
            var savefile = new SaveFileDialog();
            savefile.DefaultExt = ".sql";
            savefile.FileName = string.Concat("evmevio_SQLiteDatabase_Dump_", DateTime.Now.ToShortDateString());
            savefile.Filter = "SQL-Dateien (*.sql)|*.sql";

            if (savefile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            //Datenbankdump erstellen
            _waitanimation.Visible = true;

            var result = (((SQLiteDataConnector) EvmeVioApplication.Instance.Datalayer.Connector).
                DumpDatabase(savefile.FileName, true));

            if (!string.IsNullOrEmpty(result))
                _tbLog.Text += ("\r\n" + result);

            _waitanimation.Visible = false;

            EvmeVioUI.Instance.ShowConfirm(this, Localization.Application.UserConfig_MySQLDumpDone);
        }
    }
}
