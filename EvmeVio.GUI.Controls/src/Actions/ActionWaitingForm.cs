using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Actions
{
    /// <summary>
    /// Shown over a screen while it waits (for example for a device): headline, description under a
    /// wait animation, and, when a listener can cancel the wait, a cancel button that raises
    /// CancelRequestet.
    /// </summary>
    public sealed class ActionWaitingForm : ActionForm
    {
        private readonly Label _labelHeadline;
        private readonly Common.WaitAnimation _waitAnimation;
        private readonly EvmeVioToolBar _toolbar;
        private readonly Button _buttonCancel;

        public event EventHandler CancelRequestet;

        public ActionWaitingForm()
        {
            _labelHeadline = new Label
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = new Font("Tahoma", 12F),
                Location = new Point(20, 30),
                ForeColor = GUITools.GetColor(EvmeVioColors.LightText)
            };
            _buttonCancel = new Button
            {
                Text = EvmeVio.Localization.Common.Cancel,
                Dock = DockStyle.Right,
                Width = 120,
                Visible = false
            };
            _buttonCancel.Click += (sender, args) => CancelRequestet?.Invoke(this, EventArgs.Empty);
            _toolbar = new EvmeVioToolBar { Dock = DockStyle.Top, Height = 60, DrawBottomLine = false };
            _toolbar.Controls.Add(_labelHeadline);
            _toolbar.Controls.Add(_buttonCancel);
            _waitAnimation = new Common.WaitAnimation { Dock = DockStyle.Fill, Bordered = false, IsSmallAnimation = false };

            BackgroundImageLayout = ImageLayout.Zoom;
            BackColor = GUITools.GetColor(EvmeVioColors.Background);
            Controls.Add(_waitAnimation);
            Controls.Add(_toolbar);
            Cursor = Cursors.WaitCursor;
        }

        public ActionWaitingForm(string headline, string description)
            : this()
        {
            Headline = headline;
            Description = description;
        }

        public string Headline
        {
            get { return _labelHeadline.Text; }
            set { _labelHeadline.Text = value; }
        }

        public string Description
        {
            get { return _waitAnimation.Text; }
            set { _waitAnimation.Text = value; }
        }

        public bool ShowCancelButton
        {
            get { return _buttonCancel.Visible; }
            set
            {
                _buttonCancel.Visible = value;
                Cursor = value ? Cursors.Default : Cursors.WaitCursor;
            }
        }
    }
}
