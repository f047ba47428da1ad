/*
 * Provides dialog content for entering one answer. Its properties expose the answer text, whether
 * an optional input field is shown and whether that checkbox is visible at all. They also expose a
 * report scale colour, which the user picks by clicking the colour panel.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI {
    public partial class TextBoxAnswerEditor : UserControl {
        public TextBoxAnswerEditor() {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e) {
            // Focus and localized labels are applied only when the application instance exists;
            // otherwise the designer-set texts remain.
            if(EvmeVioApplication.Instance != null) {
                _text.Focus();
                _labelText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelText");
                _cbShowTextBox.Text = GlobalizationManager.Instance.GetUIString(GetType(), "showTextBox");
            }
            base.OnLoad(e);
        }

        public string AnswerText {
            get {
                return _text.Text;
            }
            set {
                _text.Text = value;
            }
        }
        public bool ShowTextField {
            get {
                return _cbShowTextBox.Checked;
            }
            set {
                _cbShowTextBox.Checked = value;
            }
        }
        public bool ShowTextFieldChooser {
            get {
                return _cbShowTextBox.Visible;
            }
            set {
                _cbShowTextBox.Visible = value;
            }
        }

        /// <summary>
        /// Stored directly as the panel's BackColor, which the designer sets to black.
        /// </summary>
        public Color ReportScaleColor {
            get { return _colorPanel.BackColor; }
            set { _colorPanel.BackColor = value; }
        }

        public bool ShowReportScaleColor {
            get { return _colorPanel.Visible; }
            set { _colorPanel.Visible = value; }
        }

        /// <summary>
        /// The dialog opens on the panel's current colour, and cancelling keeps that colour
        /// unchanged.
        /// </summary>
        private void ColorPanelMouseUp(object sender, MouseEventArgs e) {
            colorDialog1.Color = _colorPanel.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                _colorPanel.BackColor = colorDialog1.Color;
        }
    }
}
