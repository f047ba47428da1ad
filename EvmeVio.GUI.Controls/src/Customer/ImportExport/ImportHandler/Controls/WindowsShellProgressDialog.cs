using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls
{
    /// <summary>
    /// The progress window of the customer import: a title, three lines of text and a progress bar
    /// (in the manner of the Windows shell progress dialog). Pause and Resume keep the window open
    /// while a question is asked; State tells which of the three states it is in.
    /// </summary>
    public class WindowsShellProgressDialog
    {
        private Form _form;
        private Label _line1;
        private Label _line2;
        private Label _line3;
        private ProgressBar _progressBar;
        private string _title;
        private int _maximum = 100;
        private int _value;
        private string[] _lines = new string[3];

        public bool AutoClose { get; set; }
        public bool CancelButton { get; set; }
        public bool MinimizeButton { get; set; }
        public bool Modal { get; set; }
        public bool ProgressBar { get; set; } = true;
        public bool ShowTimeRemaining { get; set; }
        public bool Marquee { get; set; }

        public ProgressDialogState State { get; private set; } = ProgressDialogState.Stopped;

        public string Title
        {
            get { return _title; }
            set { _title = value; if (_form != null) _form.Text = value; }
        }

        public string Line1 { get { return _lines[0]; } set { SetLine(0, value); } }
        public string Line2 { get { return _lines[1]; } set { SetLine(1, value); } }
        public string Line3 { get { return _lines[2]; } set { SetLine(2, value); } }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; if (_progressBar != null) _progressBar.Maximum = value; }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                if (_progressBar != null)
                    _progressBar.Value = value < 0 ? 0 : value > _progressBar.Maximum ? _progressBar.Maximum : value;
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public void Show()
        {
            if (_form == null)
            {
                _form = new Form
                {
                    Text = _title,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    MinimizeBox = MinimizeButton,
                    MaximizeBox = false,
                    ControlBox = CancelButton,
                    StartPosition = FormStartPosition.CenterScreen,
                    ClientSize = new Size(420, 130),
                    ShowInTaskbar = false
                };
                _line1 = new Label { Location = new Point(12, 10), Size = new Size(396, 20) };
                _line2 = new Label { Location = new Point(12, 32), Size = new Size(396, 20) };
                _line3 = new Label { Location = new Point(12, 54), Size = new Size(396, 20) };
                _progressBar = new ProgressBar
                {
                    Location = new Point(12, 88),
                    Size = new Size(396, 22),
                    Maximum = _maximum,
                    Visible = ProgressBar,
                    Style = Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous
                };
                _form.Controls.AddRange(new Control[] { _line1, _line2, _line3, _progressBar });
                for (int i = 0; i < 3; i++)
                    SetLine(i, _lines[i]);
            }
            _form.Show();
            State = ProgressDialogState.Running;
            System.Windows.Forms.Application.DoEvents();
        }

        public void Pause()
        {
            State = ProgressDialogState.Paused;
            _form?.Hide();
        }

        public void Resume()
        {
            if (State != ProgressDialogState.Paused)
                return;
            _form?.Show();
            State = ProgressDialogState.Running;
        }

        public void Close()
        {
            State = ProgressDialogState.Stopped;
            if (_form != null)
            {
                _form.Close();
                _form.Dispose();
                _form = null;
            }
        }

        private void SetLine(int index, string text)
        {
            _lines[index] = text;
            Label label = index == 0 ? _line1 : index == 1 ? _line2 : _line3;
            if (label != null)
            {
                label.Text = text;
                label.Refresh();
            }
        }
    }
}
