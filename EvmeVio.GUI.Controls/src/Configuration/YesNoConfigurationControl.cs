/*
 * Two-state yes/no editor on a pair of toolbar-style radio buttons, kept mutually exclusive by the
 * Value setter, which raises ValueChanged only on a real change.
 */
using System;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration {
    using Common = EvmeVio.Localization.Common;
    public partial class YesNoConfigurationControl : ConfigurationItemControl {

        public YesNoConfigurationControl() {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Starts false to match the designer's checked No button; reference for deciding whether
        /// ValueChanged fires.
        /// </summary>
        private bool _currentValue = false;

        public bool HasValue { get { return _rbNo.Checked || _rbYes.Checked; } }

        public bool Value {
            get { return _rbYes.Checked; }
            set {
                // Prevents the CheckedChanged handlers from re-entering this setter while both
                // buttons are set.
                _processEvent = false;
                bool valueChanged = _currentValue != value;
                _currentValue = value;
                _rbYes.Checked = value;
                _rbNo.Checked = !value;
                if(valueChanged && ValueChanged != null) {
                    ValueChanged.Invoke(this, EventArgs.Empty);
                }
                _processEvent = true;
            }
        }

        private bool _processEvent = true;

        private void Init() {
            _rbYes.Text = Common.Yes;
            _rbNo.Text = Common.No;
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Only the button becoming checked sets Value; its partner's uncheck is ignored.
        /// </summary>
        private void _rbYes_CheckedChanged(object sender, EventArgs e) {
            if(!_processEvent) {
                return;
            }
            if(_rbYes.Checked) {
                Value = true;
            }
        }

        private void _rbNo_CheckedChanged(object sender, EventArgs e) {
            if(!_processEvent) {
                return;
            }
            if(_rbNo.Checked) {
                Value = false;
            }
        }

        /// <summary>
        /// Hides rather than overrides the base Dispose, so these child disposals run only when
        /// called through this type.
        /// </summary>
        public new void Dispose() {
            _rbNo.Dispose();
            _rbYes.Dispose();
            _buttonPanel.Dispose();
            base.Dispose();
        }
    }
}
