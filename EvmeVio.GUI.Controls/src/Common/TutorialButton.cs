/*
 * A FAQ-image button that opens the application's current tutorial when clicked. It follows the
 * application's TutorialButtonStateChanged event to show or hide itself. Configure reads the
 * tutorial settings into a static field once for all buttons, processes the source path, and then
 * sets visibility from ButtonVisible. The subscription made in the constructor is removed in
 * Dispose.
 */
using System;
using System.ComponentModel;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Tools.Tutorial;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Common
{
    public class TutorialButton : EvmeVioButton
    {
        /// <summary>
        /// Shared by every instance. _wasConfigured makes sure the source path is processed only
        /// once, even when Configure runs on several buttons.
        /// </summary>
        private static TutorialConfiguration _config;
        private static bool _wasConfigured;
        private IContainer components;

        public TutorialButton()
        {
            InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.TutorialButtonStateChanged += ChangeButtonState;

                Image = Resources.faq;
                MouseOverImage = Resources.faq;
                Size = Image.Size;
            }
            // Only this constructor starts the button hidden. The container constructor leaves the
            // default visibility.
            Visible = false;
        }

        public TutorialButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.TutorialButtonStateChanged += ChangeButtonState;

                Image = Resources.faq;
                MouseOverImage = Resources.faq;
                Size = Image.Size;
            }
        }

        public void ChangeButtonState(object sender, TutorialButtonEventArgs eventArgs)
        {
            // Refreshes only when the requested visibility actually differs, so repeated events
            // cost nothing.
            if (Visible != eventArgs.Show)
            {
                Visible = eventArgs.Show;
                Refresh();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            EvmeVioUI.Instance.ShowTutorial(EvmeVioApplication.Instance.TutorialId);
            base.OnClick(e);
        }

        internal void Configure()
        {
            // Configuration is taken only once and only if the whole chain down to TutorialConfig
            // exists. Until then, later calls retry.
            if (!_wasConfigured && EvmeVioApplication.Instance != null &&
                EvmeVioApplication.Instance.Configuration != null &&
                (EvmeVioApplication.Instance.Configuration.CommonConfig != null &&
                 EvmeVioApplication.Instance.Configuration.CommonConfig.TutorialConfig != null))
            {
                _config = EvmeVioApplication.Instance.Configuration.CommonConfig.TutorialConfig;
                _config.TutorialSourcePath = ApplicationHelperTools.ProcessPath(_config.TutorialSourcePath);
                _wasConfigured = true;
            }

            // Runs on every call, so each button picks up the shared ButtonVisible setting.
            // Without a configuration, the button stays hidden.
            if (_config != null)
                Visible = _config.ButtonVisible;
            else
                Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Unsubscribing keeps the long-lived application instance from holding and calling
            // into a disposed button.
            if (disposing && EvmeVioApplication.Instance != null)
                EvmeVioApplication.Instance.TutorialButtonStateChanged -= ChangeButtonState;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
