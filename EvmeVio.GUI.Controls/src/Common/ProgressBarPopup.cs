using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common.PopupControls;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// Content of a popup that shows a progress bar (GUITools.ShowProgressBarPopup). The popup that
    /// hosts it is kept in PopupReference so the content can close it; CloseWindow is raised then.
    /// </summary>
    public class ProgressBarPopup : UserControl
    {
        private readonly ProgressBar _progressBar;

        public ProgressBarPopup()
        {
            _progressBar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee };
            Controls.Add(_progressBar);
            Size = new System.Drawing.Size(240, 24);
        }

        /// <summary>
        /// The popup that shows this content.
        /// </summary>
        public Popup PopupReference { get; set; }

        /// <summary>
        /// Raised when the popup is closed through this content.
        /// </summary>
        public event EventHandler CloseWindow;

        /// <summary>
        /// Closes the hosting popup.
        /// </summary>
        public void Close()
        {
            CloseWindow?.Invoke(this, EventArgs.Empty);
            PopupReference?.Close();
        }
    }
}
