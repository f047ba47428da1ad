/*
 * Hosts a CheckUpControl in a window that restores its saved size or maximizes on load, retitles
 * itself when the control's group changes, and closes when the control asks. Closing is refused
 * while the control is working. Otherwise the size and maximized state are saved and, unless the
 * question is turned off or the control already set a dialog result, the user confirms the cancel.
 * Handlers are attached when CheckControl is assigned and detached in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Modules
{
    using Common = EvmeVio.Localization.Common;
    using Application = global::EvmeVio.Localization.Application;

    public class CheckUpForm : Form
    {
        #region Constructors and private Members
        public CheckUpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When false, closing skips the confirmation questions, though size and state are still
        /// saved.
        /// </summary>
        private bool _showClosingQuestion = true;
        private CheckUpControl _control;
        private IContainer components;
        #endregion


        #region Properties
        public bool ShowClosingQuestion
        {
            get
            {
                return _showClosingQuestion;
            }
            set
            {
                _showClosingQuestion = value;
            }
        }

        /// <summary>
        /// Assigning a control attaches both handlers, docks it to fill the form and adds it.
        /// Assigning null only clears the field, and a previously assigned control is neither
        /// detached nor removed.
        /// </summary>
        internal CheckUpControl CheckControl
        { 
            get
            {
                return _control;
            }
            set
            {
                _control = value;
                if (_control != null)
                {
                    _control.OnClosingRequired += _control_OnClosingRequired;
                    _control.GroupChanged += (_control_GroupChanged);
                    _control.Dock = DockStyle.Fill;
                    Controls.Add(_control);
                }
            }
        }
        #endregion

        #region Eventhandler
        private void _control_GroupChanged(object sender, CheckUpControl.GroupChangeEventArgs e)
        {
            // The title is rebuilt from the new group's display name on every group change.
            Text = "evmevio® -" + Common.CheckUpTranslation + " - " + e.Group.DisplayName;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (_control != null)
            {
                // When the dongle is being unplugged, the check is paused before the handlers are
                // detached and the reference dropped.
                if (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
                {
                    _control.PauseCheck(true);
                }
                _control.OnClosingRequired -= _control_OnClosingRequired;
                _control.GroupChanged -= _control_GroupChanged;
                _control = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                var rect = Screen.PrimaryScreen.WorkingArea.Size;
                var width = Properties.Settings.Default.CheckFormWidth;
                var height = Properties.Settings.Default.CheckFormHeight;
                bool fullscreen = Properties.Settings.Default.CheckFormFullscreen;
                // Maximizes when the saved width or height reaches the primary working area, when
                // the configuration asks for fullscreen, or when the form was last closed
                // maximized. For example, a 1920x1040 working area and a saved 1920x1000 gives
                // maximized, because width 1920 ≥ 1920.
                if (width >= rect.Width || height >= rect.Height || EvmeVioApplication.Instance.Configuration.CommonConfig.StartInFullscreen || fullscreen)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // Without an application instance, neither branch runs and the designer size
                    // is kept.
                    Size = new Size(width, height);
                }
            }
            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Without a live control the method returns before base.OnClosing, so the Closing
            // event is not raised and nothing is saved.
            if (_control == null || _control.IsDisposed)
            {
                return;
            }
            // A busy control blocks closing outright; no settings are saved and no question is
            // asked.
            if (_control.IsWorking)
            {
                e.Cancel = true;
            }
            else
            {
                // Size and state are saved before any question, so they are stored even if the
                // user then keeps the form open.
                Properties.Settings.Default.CheckFormWidth = Width;
                Properties.Settings.Default.CheckFormHeight = Height;
                Properties.Settings.Default.CheckFormFullscreen = WindowState == FormWindowState.Maximized;
                Properties.Settings.Default.Save();
                // DialogResult.None means the control has not finished through OnClosingRequired,
                // so the user must confirm.
                if (_showClosingQuestion && _control.DialogResult == DialogResult.None)
                {
                    // Both this branch and the else-if test only Customers[0], so with several
                    // customers the first customer's check alone picks the question.
                    if (_control.Customers.Length == 1)
                    {
                        if (_control.Checks[_control.Customers[0]].IsEmpty)
                        {
                            if (EvmeVioUI.Instance.ShowQuestion(this, Application.CheckUp_CancelCheckupQuestion) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                // Abort marks a cancel with an empty check, while Cancel below
                                // marks one where entered data is discarded; answering No keeps
                                // the form open.
                                DialogResult = DialogResult.Abort;
                            }
                        }
                        else
                        {
                            if (EvmeVioUI.Instance.ShowQuestion(this, Application.CheckUp_CancelCheckupAndDiscardQuestion) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                DialogResult = DialogResult.Cancel;
                            }
                        }
                    }
                    else if (_control.Checks[_control.Customers[0]].IsEmpty)
                    {
                        if (EvmeVioUI.Instance.ShowQuestion(this, Application.CheckUp_CancelCheckupQuestion) == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            DialogResult = DialogResult.Abort;
                        }
                    }
                    else
                    {
                        if (EvmeVioUI.Instance.ShowQuestion(this, Application.CheckUp_CancelCheckupAndDiscardQuestion) == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            }
            base.OnClosing(e);

        }

        private void _control_OnClosingRequired(object sender, EventArgs e)
        {
            // The control's result is copied before Close, so OnClosing sees a result other than
            // None and skips the confirmation.
            DialogResult = _control.DialogResult;
            Close();
        }

        /// <summary>
        /// Designer layout: DPI scaling, a 1008x730 client area, a 1024x600 minimum size, centered
        /// start and the default title.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CheckUpForm));
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1008, 730);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(1024, 600);
            Name = "CheckUpForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "evmevio® - Checkup";
            ResumeLayout(false);
        }
    }
}
