/*
 * Asks for the maximum pulse that goes with a beta blocker, validates the typed value on each
 * change and blocks submission of the surrounding dialog until a valid pulse is entered.
 */
using System;
using EvmeVio.GUI.Controls;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Medikamente.Controls
{
    public partial class BetablockerMaxpuls : UserControl
    {
        private int _maxPulse;
        

        public BetablockerMaxpuls()
        {
            InitializeComponent();
            Initialize();            
        }

        private void Initialize()
        {
            _lMaxpuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "text");
        }

        private void _tbMaxPuls_TextChanged(object sender, EventArgs e)
        {
            // The parsed number lands in _maxPulse even when out of range, and text that does not
            // parse sets it to 0. The accepted range is 25 to 220 inclusive, so "24" turns red and
            // "220" passes.
            if (Int32.TryParse(_tbMaxPuls.Text, out _maxPulse))
            {
                if (_maxPulse < 25 || _maxPulse > 220)
                {
                    _tbMaxPuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                    _maxPulseOK = false;
                }
                else
                {
                    _tbMaxPuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    _maxPulseOK = true;
                }
            }
            else
            {
                _tbMaxPuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _maxPulseOK = false;
            }
        }
        
        /// <summary>
        /// Starts false, so an untouched empty box fails the check in CheckDialogFinished.
        /// </summary>
        private bool _maxPulseOK = false;        

        internal int MaxPulse
        {
            get
            {
                return _maxPulse;
            }
            // Writing the text normally fires TextChanged, which revalidates the value and sets
            // _maxPulseOK.
            set
            {
                _maxPulse = value;
                _tbMaxPuls.Text = _maxPulse.ToString();
            }
        }

        /// <summary>
        /// Cancels the submit and shows the localized "fehler" message while the value is invalid.
        /// </summary>
        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            if (!_maxPulseOK)
            {
                MessageBox.Show(GlobalizationManager.Instance.GetUIString(this.GetType(), "fehler"));
                args.Cancel = true;
            }
        }        
    }
}
