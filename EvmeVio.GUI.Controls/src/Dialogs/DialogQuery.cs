/*
 * Asks the user for one line of text in a modal dialog, with a prompt label above it. The
 * constructor picks a question icon and then Initialize sets the title, button text and colors.
 * Show returns the edited text only when the dialog closes with OK; otherwise the caller gets back
 * the query it passed in.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Dialogs
{
    public partial class DialogQuery : Form
    {
        public string Query
        {
            get { return _text.Text; }
        }

        public DialogQuery()
        {
            InitializeComponent();
            // With an application instance, the icon id gets "_" plus the current license's
            // product identifier; without one, the plain id is used.
            _picture.Image = GUITools.GetImage("internal::icon_circlequestionmark" + (EvmeVioApplication.Instance == null ? String.Empty : "_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier), false);
            Initialize();
        }


        private void Initialize()
        {
            _buttonOk.Text = EvmeVio.Localization.Common.Ok;
            Text = EvmeVio.Localization.Common.Question;


            // Outside design mode, the globalized strings replace the localized title and button
            // text set just above.
            if (!DesignMode)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("dialogs", EvmeVio.Application.Globalization.DictionaryType.UI, "query.dialogTitle");
                _buttonOk.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", EvmeVio.Application.Globalization.DictionaryType.UI, "common.buttons.ok");
                _buttonOk.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonOk.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
            }
        }

        public static string Show(IWin32Window owner, string text, string query)
        {
            var form = new DialogQuery();
            form.StartPosition = FormStartPosition.CenterScreen;
            form._labelText.Text = text;
            form._text.Text = query;
            form._text.Focus();
            // Any close other than OK, such as the window's close box, leaves query unchanged.
            if (form.ShowDialog(owner) == DialogResult.OK)
                query = form._text.Text;

            return query;
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            // Setting DialogResult before Close is what makes ShowDialog return OK; Enter triggers
            // this too, because the designer sets this button as AcceptButton.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
