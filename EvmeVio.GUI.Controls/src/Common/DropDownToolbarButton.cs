/*
 * A toolbar button with a down-arrow icon that opens PopupControl in a popup when clicked and
 * closes it on the next click. Clicking while the button is selected closes the popup; clicking
 * while it is not selected opens a new one. WillShowPopup is raised before the popup opens and
 * PopupClosed after it closes. When closing starts, a flag and a 250 ms timer make the button
 * ignore clicks for that short window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Common
{
    public class DropDownToolbarButton : EvmeVioToolbarButton
    {
        private Control _control;
        private Popup _popup;
        /// <summary>
        /// Set by the popup's Closing handler and cleared by the timer tick, so clicks are ignored
        /// from the moment closing begins until 250 ms later.
        /// </summary>
        private bool _popupIsClosing;
        private IContainer components;
        private Timer _popupTimer;

        public DropDownToolbarButton()
        {
            InitializeComponent();
            ImageId = "icon_arrow_down";
        }

        public Control PopupControl
        {
            get { return _control; }
            set { _control = value; }
        }

        public event EventHandler WillShowPopup;
        public event EventHandler PopupClosed;

        protected override void OnClick(EventArgs e)
        {
            // Without this guard, a click that arrives just as the popup closes would see
            // IsSelected already false and open the popup again.
            if (_popupIsClosing)
                return;

            // IsSelected tracks whether a popup is open, so its inverse decides between opening
            // and closing.
            bool shouldShow = !IsSelected;

            if (PopupControl != null)
                ShowPopupView(shouldShow);
        }

        private void ShowPopupView(bool showPopup)
        {
            if (showPopup)
            {
                IsSelected = true;
                if (WillShowPopup != null)
                    WillShowPopup(this, EventArgs.Empty);

                _popup = new Popup(_control);
                _popup.Show(this);
                _popup.Closed += (sender, args) =>
                                     {
                                         // Clearing the field lets ClosePopup tell that nothing is
                                         // open anymore.
                                         _popup = null;
                                         IsSelected = false;
                                         if (PopupClosed != null)
                                             PopupClosed(this, EventArgs.Empty);
                                     };

                _popup.Closing += (sender, args) =>
                                     {
                                         _popupIsClosing = true;
                                         _popupTimer.Start();
                                     };
            }
            else
                _popup.Close();
        }

        /// <summary>
        /// Runs once per closing, because it stops itself before clearing the flag.
        /// </summary>
        private void _popupTimer_Tick(object sender, EventArgs e)
        {
            _popupTimer.Stop();
            _popupIsClosing = false;
        }

        public void ClosePopup()
        {
            if (_popup != null)
                ShowPopupView(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            _popupTimer = new Timer(components);
            SuspendLayout();
            _popupTimer.Interval = 250;
            _popupTimer.Tick += _popupTimer_Tick;
            ResumeLayout(false);
        }
    }
}
