using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Dialogs
{
    /// <summary>
    /// A message the user confirms with OK (no question, no error report).
    /// </summary>
    public class DialogConfirm : Form
    {
        private readonly Label _labelText;
        private readonly EvmeVioToolbarButton _buttonOk;

        public DialogConfirm()
        {
            Text = "evmevio";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(450, 160);

            _labelText = new Label { Location = new Point(12, 12), Size = new Size(426, 96) };
            _buttonOk = new EvmeVioToolbarButton
            {
                Text = EvmeVio.Localization.Common.Ok,
                ImageId = "icon_okay",
                ButtonStyle = EvmeVioButtonStyle.Accept,
                Location = new Point(358, 118),
                Size = new Size(80, 30),
                DialogResult = DialogResult.OK
            };
            Controls.Add(_labelText);
            Controls.Add(_buttonOk);
            AcceptButton = _buttonOk;
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            using (var dialog = new DialogConfirm())
            {
                dialog._labelText.Text = text;
                return dialog.ShowDialog(owner);
            }
        }
    }
}
