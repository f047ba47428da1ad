using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Dialogs
{
    public partial class DialogError : Form
    {
        private Exception _exception;
        /// <summary>
        /// Write-only; hides the report button for callers that pass false, and only the overloads
        /// taking allowSupportEmail set it.
        /// </summary>
        public bool AllowSupportEmail
        {
            set
            {
                btnSendErrorReport.Visible = value;
            }
        }

        /// <summary>
        /// Write-only; only the overload with allowSearchUpdate hides the update button, so every
        /// other overload always shows it.
        /// </summary>
        public bool AllowSearchUpdate
        {
            set
            {
                AutoUpdateButton.Visible = value;
            }
        }

        public DialogError()
        {
            InitializeComponent();
            // Without an application instance the dialog keeps the designer icon, and Initialize
            // never runs, so button texts and colours stay as designed.
            if (EvmeVioApplication.Instance == null)
                return;
            if (EvmeVioApplication.Instance.UserManager != null)
            {
                // The icon name carries the current license's product identifier whenever a user
                // manager exists.
                _picture.Image = GUITools.GetImage("internal::icon_circleexclamationmark_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier, false);
                Initialize();
                return;
            }
            _picture.Image = GUITools.GetImage("internal::icon_circleexclamationmark", false);
            Initialize();
        }

        private void Initialize()
        {
            _buttonOk.Text = EvmeVio.Localization.Common.Ok;
            Text = "evmevio";
            btnSendErrorReport.Text = EvmeVio.Localization.Application.SendError_SendErrorButton;
            _groupDescription.Text = EvmeVio.Localization.Common.Description;
            _groupWarning.Text = EvmeVio.Localization.Common.Error;
            // move curser around as error messages could be really large and
            // the text area is scrolled to the bottom when setting text ...
            _textDescription.SelectionStart = 0;
            _textDescription.SelectionLength = 0;

            // Colours are applied only with a data layer present; otherwise the designer's white
            // background is kept.
            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.Datalayer != null)
            {
                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _buttonOk.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonOk.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
            }
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public static DialogResult Show(IWin32Window owner, string text, string description)
        {
            var form = new DialogError();
            form._labelText.Text = text;
            form._textDescription.Text = description;
            form.TopMost = true;
            form.TopLevel = true;
            // move curser around as error messages could be really large and
            // the text area is scrolled to the bottom when setting text ...
            form._textDescription.SelectionStart = 0;
            form._textDescription.SelectionLength = 0;
            form.BringToFront();
            return form.ShowDialog(owner);
        }

        public static DialogResult Show(IWin32Window owner, Exception ex)
        {
            var form = new DialogError();
            form._labelText.Text = ex.Message;
            form._textDescription.Text = ex.ToString();
            form._exception = ex;
            form.TopMost = true;
            form.TopLevel = true;
            // move curser around as error messages could be really large and
            // the text area is scrolled to the bottom when setting text ...
            form._textDescription.SelectionStart = 0;
            form._textDescription.SelectionLength = 0;
            form.BringToFront();
            return form.ShowDialog(owner);
        }

        public static DialogResult Show(Exception ex)
        {
            var form = new DialogError();
            form._labelText.Text = ex.Message;
            form._textDescription.Text = ex.ToString();
            form._exception = ex;
            form.TopMost = true;
            form.TopLevel = true;
            // move curser around as error messages could be really large and
            // the text area is scrolled to the bottom when setting text ...
            form._textDescription.SelectionStart = 0;
            form._textDescription.SelectionLength = 0;
            form.BringToFront();
            // This overload has no owner, and any exception from ShowDialog is swallowed and
            // reported as OK, so callers cannot tell a dialog that failed to open from one that
            // was acknowledged.
            try
            {
                return form.ShowDialog();
            }
            catch
            {
                return DialogResult.OK;
            }
        }

        public static DialogResult Show(Exception error, string text, string description, bool allowSupportEmail = true)
        {
            var form = new DialogError();
            form._labelText.Text = text;
            form._textDescription.Text = description;
            form._exception = error;
            form.TopMost = true;
            form.TopLevel = true;
            form.AllowSupportEmail = allowSupportEmail;
            // move curser around as error messages could be really large and
            // the text area is scrolled to the bottom when setting text ...
            form._textDescription.SelectionStart = 0;
            form._textDescription.SelectionLength = 0;
            form.BringToFront();
            return form.ShowDialog();
        }

        /// <summary>
        /// Calls that pass only the first three or four arguments match both this overload and the
        /// one above, so naming allowSearchUpdate is the reliable way to reach this one.
        /// </summary>
        public static DialogResult Show(Exception error, string text, string description, bool allowSupportEmail = true, bool allowSearchUpdate = true)
        {
            // A null error is replaced by one built from the texts, so the report dialog always
            // receives an exception; for example "Save failed" and "disk full" become "Save
            // failed: disk full".
            if (error == null)
            {
                error = new Exception(text + ": " + description);
            }
            var form = new DialogError();
            form._labelText.Text = text;
            form._textDescription.Text = description;
            form._exception = error;
            form.TopMost = true;
            form.TopLevel = true;
            form.AllowSupportEmail = allowSupportEmail;
            form.AllowSearchUpdate = allowSearchUpdate;
            // move curser around as error messages could be really large and
            // the text area is scrolled to the bottom when setting text ...
            form._textDescription.SelectionStart = 0;
            form._textDescription.SelectionLength = 0;
            form.BringToFront();
            return form.ShowDialog();
        }

        private void BtnSendErrorReportClick(object sender, EventArgs e)
        {
            var form = new SendErrorReportDialog(_labelText.Text, _exception);

            // The wait cursor is reset on both outcomes, and this dialog closes only when the
            // report dialog returns OK.
            this.UseWaitCursor = true;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.UseWaitCursor = false;
                Close();
            }
            else
            {
                this.UseWaitCursor = false;
            }
        }

        private void AutoUpdateButton_Click(object sender, EventArgs e)
        {
            // Closing first drops the modal loop before the updater runs; TopMost is cleared so a
            // confirmation shown afterwards is not hidden behind this window.
            this.Close();
            TopMost = false;
            // A failed update leaves the dialog closed and only shows a notice; the error itself
            // is not shown again.
            if (!EvmeVioUI.TryAutoUpdate())
                DialogConfirm.Show(this, "Der Autoupdater konnte keine neue evmevio-Version installieren. " +
                    "Um die aktuelle Version zu erneuern, können Sie das aktuelle Update-Paket im Bereich Service && Support unter www.evmevio.example laden und installieren.");
        }
    }
}
