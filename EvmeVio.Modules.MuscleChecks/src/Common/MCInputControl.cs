/*
 * A single-row input lets the user pick one test result and exposes it as an integer through
 * Value. The choices are fixed steps from 20 to 120, a custom number typed into a three-digit
 * masked box, a pain marker (-2), or not tested (-1). Setting Value or Locked changes the radio
 * buttons without raising ValueChanged, so only user edits raise it. While locked, the control
 * shows not tested plus a warning label and unlock button. It keeps the last assigned value so
 * that unlocking restores it.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
namespace EvmeVio.Modules.MuscleChecks.Common {
    /// <summary>
    /// Class MCInputControl
    /// </summary>
    public partial class MCInputControl : UserControl {
        /// <summary>
        /// The control and every child share the same Enter and Leave handlers, so this flag stops
        /// a second OnGotFocus before the matching OnLostFocus.
        /// </summary>
        private Boolean _focus;
        /// <summary>
        /// Cleared while the setters change buttons or text in code, so the change handlers stay
        /// silent until it is set back to true.
        /// </summary>
        private Boolean _fireChangeEvent = true;
        private Boolean _locked;
        /// <summary>
        /// Holds the last value given to the Value setter, even while locked, so the Locked setter
        /// can restore it; -1 means not tested.
        /// </summary>
        private Int32 _tempValue = -1;

        /// <summary>
        /// Class MCInputControl
        /// </summary>
        public MCInputControl ( ) {
            InitializeComponent();

            // set static UI strings
            if ( EvmeVioApplication.Instance == null )
                return;
            // Without an application instance the texts set in InitializeComponent stay unchanged.
            _labelLock.Text = GlobalizationManager.Instance.GetUIString ( GetType(), "lock" );
            _buttonUnlock.Text = GlobalizationManager.Instance.GetUIString ( GetType(), "unlock" );
        }

        /// <summary>
        /// Raises the <see cref="E:Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad ( EventArgs e ) {
            if ( !DesignMode )
                _labelLock.ForeColor = GUITools.GetColor ( EvmeVioColors.EvmeVioCI );
            base.OnLoad ( e );
        }

        delegate void SetTextValue ( String text );

        private void SetValueText ( String text ) {
            // Marshals the text update onto the thread that owns the control when called from
            // another thread.
            if ( InvokeRequired )
                Invoke ( new SetTextValue ( DoSetValueText ), text );
            else
                DoSetValueText ( text );
        }

        private void DoSetValueText ( String text ) {
            _textValue.Text = text;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public Int32 Value {
            get {
                if ( _rbNA.Checked )
                    return -1;
                if ( _rb20.Checked )
                    return 20;
                if ( _rb40.Checked )
                    return 40;
                if ( _rb60.Checked )
                    return 60;
                if ( _rb80.Checked )
                    return 80;
                if ( _rb100.Checked )
                    return 100;
                if ( _rb120.Checked )
                    return 120;
                // An empty custom field reads as -1, not tested. A partly filled mask may still
                // hold space characters in its gaps, which are dropped before parsing.
                if ( _rbCustom.Checked ) {
                    String customText = _textValue.Text.Replace ( " ", String.Empty );
                    // For example, a mask showing "4 5" becomes "45" and reads as 45.
                    return customText == String.Empty ? -1 : Int32.Parse ( customText );
                }
                if ( _rbSchmerz.Checked )
                    return -2;
                // Reached only if no radio button is checked, which is read as not tested.
                return -1;
            }
            set {
                _fireChangeEvent = false;
                // Clears any earlier custom number so it does not linger when a fixed step or a
                // marker is chosen.
                SetValueText ( "" );
                _tempValue = value;
                // While locked the value is only remembered in _tempValue and the display stays at
                // not tested.
                if ( !_locked ) {
                    switch ( value ) {
                        case -1:
                            _rbNA.Checked = true;
                            break;
                        case -2:
                            _rbSchmerz.Checked = true;
                            break;
                        case 20:
                            _rb20.Checked = true;
                            break;
                        case 40:
                            _rb40.Checked = true;
                            break;
                        case 60:
                            _rb60.Checked = true;
                            break;
                        case 80:
                            _rb80.Checked = true;
                            break;
                        case 100:
                            _rb100.Checked = true;
                            break;
                        case 120:
                            _rb120.Checked = true;
                            break;
                        // Any other number, such as 35 or 0, selects the custom choice and writes
                        // its digits into the box, for example "35".
                        default:
                            _rbCustom.Checked = true;
                            SetValueText ( value.ToString() );
                            break;
                    }
                } else
                    _rbNA.Checked = true;
                _fireChangeEvent = true;
            }
        }

        private void RbNaCheckedChanged ( object sender, EventArgs e ) {
            // This runs even during changes made in code, so the text box is editable exactly
            // while the custom choice is checked.
            _textValue.Enabled = _rbCustom.Checked;
            if ( !_fireChangeEvent )
                return;
            // Moves the cursor into the box so the user can type the custom number right after
            // choosing it.
            if ( sender == _rbCustom )
                _textValue.Focus();
            // CheckedChanged fires for both the button turning off and the one turning on, so one
            // click can raise ValueChanged twice.
            if ( ValueChanged != null )
                ValueChanged ( this, new EventArgs() );
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MCInputControl" /> is locked.
        /// </summary>
        /// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
        public Boolean Locked {
            get {
                return _locked;
            }
            set {
                _fireChangeEvent = false;
                _locked = value;
                // The warning label and the unlock button are shown or hidden together with the
                // lock state.
                _labelLock.Visible = _buttonUnlock.Visible = value;
                // Unlocking passes the remembered value back through the Value setter, which
                // checks its radio button again.
                if ( _locked )
                    _rbNA.Checked = true;
                else
                    Value = _tempValue;
                _fireChangeEvent = true;
            }
        }

        private void Radio0Enter ( object sender, EventArgs e ) {
            if ( _focus )
                return;
            _focus = true;
            OnGotFocus( e );
        }

        private void Radio0Leave ( object sender, EventArgs e ) {
            if ( !_focus )
                return;
            _focus = false;
            OnLostFocus( e );
        }

        private void TextValueTextChanged ( object sender, EventArgs e ) {
            if ( !_fireChangeEvent )
                return;
            if ( ValueChanged != null )
                ValueChanged ( this, new EventArgs() );
        }

        private void ButtonUnlockClick ( object sender, EventArgs e ) {
            // Only a Yes answer to the confirmation unlocks the control; any other answer leaves
            // it locked.
            String question = GlobalizationManager.Instance.GetUIString ( GetType(), "unlockquestion" );
            if ( EvmeVioUI.Instance.ShowQuestion ( question ) == DialogResult.Yes )
                Locked = false;
        }

        /// <summary>
        /// Occurs when [value changed].
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Gets or sets a value indicating whether [show other value].
        /// </summary>
        /// <value><c>true</c> if [show other value]; otherwise, <c>false</c>.</value>
        public Boolean ShowOtherValue {
            get {
                return _rbCustom.Visible;
            }
            set {
                // Hides or shows the custom radio button and its text box together.
                _rbCustom.Visible = _textValue.Visible = value;
            }
        }
    }
}
