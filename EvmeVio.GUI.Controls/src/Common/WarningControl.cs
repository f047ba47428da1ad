/*
 * Shows a single warning as a text label next to an icon picked by the warning's level. Every
 * assignment to the Warning property goes through DoSetWarning, which updates the stored warning,
 * the label and the picture box together. When the setter runs off the control's UI thread, the
 * call is marshalled there with Invoke, so worker threads can set a warning directly. Assigning
 * null clears both the text and the icon.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// Represents a control for the warning messages.
    /// </summary>
    public class WarningControl : UserControl
    {
        #region Init

        #region delegate 
        /// <summary>
        /// Control.Invoke needs a delegate instance, so this type wraps DoSetWarning for the
        /// cross-thread path in the Warning setter.
        /// </summary>
        private delegate void SetWarningDelegate(Warning warning);
       #endregion

        #region fields
        private EvmeVio.GUI.Controls.BodyView.Warning _warning;
        private System.ComponentModel.IContainer components;
        private PictureBox _warnimage;
        private Label _labelText;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the warning of this <see cref="WarningControl"/>.
        /// A <see cref="WarningControl"/> can only hold one warning.
        /// When setting a new warning the existing warning is being replaced.
        /// </summary>
        public Warning Warning
        {
            get { return _warning; }
            set
            {
                if (InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run DoSetWarning, so the getter
                    // returns the new warning as soon as the setter returns.
                    Invoke(new SetWarningDelegate(DoSetWarning), value);
                }
                else
                {
                    DoSetWarning(value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="WarningControl"/>.
        /// </summary>
        public WarningControl()
        {
            InitializeComponent();
        }

        #endregion

        #region implement
        private void DoSetWarning(Warning warning)
        {
            _warning = warning;
            if (_warning == null)
            {
                _labelText.Text = "";
                _warnimage.Image = null;
            }
            else
            {

                _labelText.Text = _warning.Text;
                // Only the three listed levels change the icon. For any other level the default
                // case keeps whatever image was shown before, while the text is still replaced.
                switch (_warning.Level)
                {
                    case Warning.WarningLevel.Normal:
                        _warnimage.Image = GUITools.GetImageById("WarningLevelNormal", false);
                        break;
                    case Warning.WarningLevel.High:
                        _warnimage.Image = GUITools.GetImageById("WarningLevelHigh", false);
                        break;

                    case Warning.WarningLevel.VeryHigh:
                        _warnimage.Image = GUITools.GetImageById("WarningLevelVeryHigh", false);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The 20x20 icon sits at the top left. The label is anchored on all four sides, so it
        /// grows and shrinks with the control.
        /// </summary>
        private void InitializeComponent()
        {
            _warnimage = new PictureBox();
            _labelText = new Label();
            ((System.ComponentModel.ISupportInitialize)_warnimage).BeginInit();
            SuspendLayout();
            // 
            // _warnimage
            // 
            _warnimage.Location = new Point(3, 3);
            _warnimage.Name = "_warnimage";
            _warnimage.Size = new Size(20, 20);
            _warnimage.TabIndex = 0;
            _warnimage.TabStop = false;
            // 
            // _labelText
            // 
            _labelText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _labelText.Location = new Point(24, 3);
            _labelText.Name = "_labelText";
            _labelText.Size = new Size(366, 146);
            _labelText.TabIndex = 1;
            // 
            // WarningControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_labelText);
            Controls.Add(_warnimage);
            Name = "WarningControl";
            Size = new Size(391, 150);
            ((System.ComponentModel.ISupportInitialize)_warnimage).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
