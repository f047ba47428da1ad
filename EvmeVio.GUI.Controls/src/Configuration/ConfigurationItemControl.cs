using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Basisklasse für alle Konfigurationselement
    /// </summary>
    public partial class ConfigurationItemControl : UserControl {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ConfigurationItemControl() {
            this.InitializeComponent();
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Zeichnet Trennlinie
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            // Base painting runs first, so the divider is drawn on top of the background.
            base.OnPaint(e);
            using(Pen pen = new Pen(EvmeVioStyle.Gray_20)) {
                // Drawn on the last pixel row: with the default height of 70 the line sits at y =
                // 69.
                e.Graphics.DrawLine(pen, 0, this.Height-1, this.Width, this.Height-1);
            }                 
        }
        #endregion

        #region Private Access
        /// <summary>
        /// Kurzbeschreibung der Einstellung ablesen oder setzen
        /// </summary>
        public string Label {
            // Caption shown in the bold label on the left of the row.
            get { return this._text.Text; }
            set { this._text.Text = value; }
        }
        #endregion
    }
}
