/*
 * Presents one score row as five radio buttons tagged -1 (_radioButtonNa, checked by default) and
 * 0 to 3 points, and exposes the selected tag through Value. The Option properties show or hide
 * single score buttons. CheckedChanged from every button is funnelled into one ValueChanged event,
 * and Enter and Leave from the buttons are raised again as focus events of the whole control.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
    public partial class FMSInputControl : UserControl
    {
        /// <summary>
        /// Set on a child Enter and cleared on a child Leave, so the control's GotFocus and
        /// LostFocus alternate and neither is raised twice in a row.
        /// </summary>
        private bool _focus;

        public FMSInputControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the buttons have to exist before their Tag
            // values can be set.
            Init();
        }

        #region "Window Events"

        private void Init()
        {
            // Value reads and matches these tags as boxed ints, so they alone decide which score
            // each button stands for.
            _radioButtonNa.Tag = -1;
            _radioButtonZeroPoint.Tag = 0;
            _radioButtonOnePoint.Tag = 1;
            _radioButtonTwoPoints.Tag = 2;
            _radioButtonThreePoints.Tag = 3;
        }

        #endregion

        #region "Public Properties"

        /// <summary>
        /// Each Option property shows or hides one score button: Pain the 0-point, Red the 1-point,
        /// Yellow the 2-point and Green the 3-point button. A hidden button stays in Controls, so
        /// the Value setter can still check it.
        /// </summary>
        public bool OptionPainEnabled
        {
            get { return _radioButtonZeroPoint.Visible; }
            set { _radioButtonZeroPoint.Visible = value; }
        }

        public bool OptionYellowEnabled
        {
            get { return _radioButtonTwoPoints.Visible; }
            set { _radioButtonTwoPoints.Visible = value; }
        }

        public bool OptionRedEnabled
        {
            get { return _radioButtonOnePoint.Visible; }
            set { _radioButtonOnePoint.Visible = value; }
        }

        public bool OptionGreenEnabled
        {
            get { return _radioButtonThreePoints.Visible; }
            set { _radioButtonThreePoints.Visible = value; }
        }

        /// <summary>
        /// The getter returns the tag of the first checked radio button in Controls, or -1 when
        /// none is checked, the same value as the _radioButtonNa tag.
        /// </summary>
        public int Value
        {
            get
            {
                foreach (Control control in Controls)
                {
                    if (control.GetType() == typeof (RadioButton) && ((RadioButton) control).Checked)
                        return (int) ((RadioButton) control).Tag;
                }
                return -1;
            }
            // An unmatched number such as 5 checks nothing and clears every button, after which
            // the getter returns -1. Checking a button raises CheckedChanged, so a set that
            // changes the selection also raises ValueChanged.
            set
            {
                foreach (Control control in Controls)
                {
                    if (control.GetType() == typeof (RadioButton) && (int) ((RadioButton) control).Tag == value)
                    {
                        ((RadioButton) control).Checked = true;
                        return;
                    }
                }
                _radioButtonNa.Checked = _radioButtonOnePoint.Checked = _radioButtonThreePoints.Checked = _radioButtonTwoPoints.Checked = _radioButtonZeroPoint.Checked = false;
            }
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Raised with this control as sender each time a new button becomes checked; read Value
        /// for the new score.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region "Event Handler"

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // In a radio group a change raises CheckedChanged on the button losing its check and
            // again on the one gaining it; skipping the unchecked one keeps ValueChanged to one
            // raise per change.
            if ((sender is RadioButton) && !((RadioButton) sender).Checked)
                return;

            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }


        private void RadioButtonEnter(object sender, EventArgs e)
        {
            if (_focus)
                return;

            _focus = true;
            // Raises the user control's own GotFocus, so listeners see focus entering the control
            // when any of its buttons is entered.
            base.OnGotFocus(e);
        }

        private void RadioButtonLeave(object sender, EventArgs e)
        {
            if (!_focus)
                return;

            _focus = false;
            base.OnLostFocus(e);
        }

        #endregion
    }
}
