/*
 * Wraps a text box as a configuration item with a read-only mode, an optional red asterisk whose
 * tooltip holds an error text, and optional uppercase input; every text change, typed or assigned,
 * is reported through ValueChanged.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Controls.Configuration
{
    public partial class TextConfigurationControl : ConfigurationItemControl
    {
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged = delegate {};

        private bool _isReadOnly;
        private readonly ToolTip _toolTipError = new ToolTip();

        public TextConfigurationControl()
        {
            InitializeComponent();

            _textBox.TextChanged += (sender, args) => ValueChanged(this, new EventArgs());
        }
        
        public string Value
        {
            get { return _textBox.Text; }
            set 
            { 
                _textBox.Text = value;
                // Assigning the text already raises ValueChanged through the TextChanged handler
                // wired in the constructor; this call raises it once more.
                ValueChanged(this, new EventArgs());
            }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                UpdateGui();
            }
        }

        public bool ShowError
        {
            get { return _labelError.Visible; }
            set { _labelError.Visible = value; }
        }

        public string ErrorText
        {
            get { return _toolTipError.GetToolTip(_labelError); }
            set { _toolTipError.SetToolTip(_labelError, value); }
        }

        public bool IsUppercaseOnly
        {
            get;
            set; 
        }

        private void UpdateGui()
        {
            _textBox.ReadOnly = _isReadOnly;
            // A read-only box loses its border and takes the control's background so it reads as
            // plain text.
            _textBox.BorderStyle = _isReadOnly ? BorderStyle.None : BorderStyle.Fixed3D;
            _textBox.BackColor = BackColor;
        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsUppercaseOnly)
            {
                return;
            }

            // Only typed characters are converted; text set through Value or pasted keeps its
            // case.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
    }
}
