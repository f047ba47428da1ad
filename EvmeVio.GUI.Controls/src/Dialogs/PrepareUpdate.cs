using System;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Dialogs
{
    /// <summary>
    ///   Dialog to download the update
    /// </summary>
    public partial class PrepareUpdate : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrepareUpdate"/> class.
        /// </summary>
        public PrepareUpdate()
        {
            InitializeComponent();
            // Must run after InitializeComponent: it overwrites the designer's fixed German texts
            // with localized ones, and the controls do not exist before that call.
            Init();

            // Range 0–100 so the percentage passed to UpdateProgress maps directly onto the bar.
            _progressBar.Minimum = 0;
            _progressBar.Maximum = 100;
        }

        /// <summary>
        /// Gets or sets the new version.
        /// </summary>
        /// <value>
        /// The new version.
        /// </value>
        public Version NewVersion { get; set; }

        public Version CurrentVersion { get; set; }

        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            _labelUpdate.Text = Localization.Application.PrepareUpdate_PrepareMessage;
            Text = Localization.Application.PrepareUpdate_Headline;
        }

        /// <summary>
        /// Updates the progress.
        /// </summary>
        /// <param name="received">The received bytes.</param>
        /// <param name="total">The total bytes.</param>
        /// <param name="percentage">The progress percentage.</param>
        public void UpdateProgress(long received, long total, int percentage)
        {
            // Percentage must lie within 0–100; otherwise ProgressBar.Value throws
            // ArgumentOutOfRangeException.
            _progressBar.Value = percentage;
        }
    }
}
