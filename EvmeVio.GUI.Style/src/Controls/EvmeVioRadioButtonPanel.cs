/*
 * Lays out an array of EvmeVioRadioButton controls side by side in equal-width columns that fill
 * the panel's height, and reads or sets which one is checked by its position. Setting Buttons
 * replaces every child control, places each button, copies the panel's style to it and hooks its
 * TextChanged. In Toolbar style each button also gets a tooltip showing its own text. Setting
 * RadioButtonStyle later restyles the children and rebuilds the tooltips, and OnResize recomputes
 * the columns. Both constructors run InitializeComponent first, which creates the tooltip
 * component the property setters rely on.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls
{
    public class EvmeVioRadioButtonPanel : System.Windows.Forms.Control
    {
        /// <summary>
        /// Null means no buttons; SelectedIndex and OnResize check for it before touching the
        /// array.
        /// </summary>
        private EvmeVioRadioButton[] _buttons;
        private EvmeVioRadioButtonStyle _radioButtonStyle;
        private EvmeVioRadioButton _selectedButton;


        #region Properties

        public EvmeVioRadioButtonStyle RadioButtonStyle
        {
            get
            {
                return this._radioButtonStyle;
            }
            set
            {
                this._radioButtonStyle = value;
                // Clearing every tooltip first means that switching away from Toolbar leaves none
                // behind. The loop adds them back only when the new style is Toolbar.
                this._toolTip.RemoveAll();
                // foreach casts each child to EvmeVioRadioButton. Buttons only ever adds such
                // controls, so adding any other control to this panel would make this loop throw.
                foreach (EvmeVioRadioButton control in this.Controls)
                {
                    control.RadioButtonStyle = this._radioButtonStyle;
                    if (this._radioButtonStyle == EvmeVioRadioButtonStyle.Toolbar)
                    {
                        this._toolTip.SetToolTip(control, control.Text);
                    }
                }
            }
        }
        #endregion
        public EvmeVioRadioButtonPanel()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Registering with the container ties the panel's disposal to the designer container's.
        /// </summary>
        public EvmeVioRadioButtonPanel(IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public EvmeVioRadioButton[] Buttons
        {
            get { return _buttons; }
            set
            {
                _buttons = value;
                // The previous buttons are removed before the new array is placed, so the panel
                // never shows both sets.
                this.Controls.Clear();
                this._toolTip.RemoveAll();
                if (_buttons == null)
                {
                    return;
                }

                var left = 0;
                // Integer division: a 100-pixel panel with 3 buttons gives widths of 33 at lefts
                // 0, 33 and 66, leaving 1 pixel spare. For an empty array the width of 1 only
                // avoids dividing by zero, because the loop then adds nothing.
                var width = _buttons.Length == 0 ? 1 : this.Width / _buttons.Length;

                foreach (var button in _buttons)
                {
                    button.Top = 0;
                    button.Height = this.Height;
                    button.Width = width;
                    button.Left = left;
                    button.RadioButtonStyle = RadioButtonStyle;
                    left += width;
                    this.Controls.Add(button);
                    if (_radioButtonStyle == EvmeVioRadioButtonStyle.Toolbar)
                    {
                        this._toolTip.SetToolTip(button, button.Text);
                    }
                    button.TextChanged += button_TextChanged;
                    button.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first checked button, or -1 when nothing is checked or there is
        /// no array. An out-of-range value or -1 is ignored, so the setter cannot clear the
        /// selection.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (_buttons == null) return -1;
                for (var i = 0; i < _buttons.Length; i++)
                {
                    if (_buttons[i].Checked)
                    {
                        return i;
                    }
                }
                return -1;
            }

            set
            {
                if (_buttons != null && value >= 0 && value < _buttons.Length)
                {
                    _buttons[value].Checked = true;
                }
            }
        }
        private void button_TextChanged(object sender, System.EventArgs e)
        {
            if(this._radioButtonStyle == EvmeVioRadioButtonStyle.Toolbar)
            {
            // The sender is one of the panel's buttons, hooked in Buttons, and is read as a
            // RadioButton to refresh its tooltip text.
            this._toolTip.SetToolTip(((System.Windows.Forms.RadioButton)sender), ((System.Windows.Forms.RadioButton)sender).Text);
            }
         }

        protected override void OnResize(System.EventArgs e)
        {
          if (_buttons != null)
            {
            
                int left = 0;
                // Uses the same width rule as Buttons. Top is not reset here; only height, width
                // and left follow the new size.
                var width = _buttons.Length == 0 ? 1 : this.Width / _buttons.Length;

                foreach (var button in _buttons)
                {
                    button.Height = this.Height;
                    button.Width = width;
                    button.Left = left;
                    left += width;
                }
            }
        // Passing true repaints the child buttons as well as the panel.
        this.Invalidate(true);
        base.OnResize(e);
        }

        #region Designer

        private IContainer components = null;
        private ToolTip _toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
