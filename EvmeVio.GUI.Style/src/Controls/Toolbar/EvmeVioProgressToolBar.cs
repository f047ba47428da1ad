using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.Toolbar
{
    /// <summary>
    /// Toolbar, die auch einen Fortschrittsbalken haben kann. Dafür muss <see cref="DrawProgress"/> auf true gesetzt werden 
    /// und dann kann mit <see cref="Percent"/> der Fortschritt festgelegt werden
    /// </summary>
    public class EvmeVioProgressToolBar : EvmeVioToolBar
    {
        public EvmeVioProgressToolBar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// _factor holds progress as a fraction; 0.45 shows as Percent 45.
        /// </summary>
        private bool _drawProgress = false;
        private double _factor = 0.0;

        public bool DrawProgress
        {
            get { return this._drawProgress; }
            set
            {
                this._drawProgress = value;
                if (!this._drawProgress)
                {
                    // Switching progress off also resets it to zero.
                    this._factor = 0.0;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Values are not clamped: 150 gives a factor of 1.5, a bar wider than the control. Reading
        /// truncates, for example 0.999 gives 99.
        /// </summary>
        public int Percent { get { return (int)(this._factor * 100.0); } set { this._factor = value / 100.0; this.Invalidate(); } }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(EvmeVioStyle.Background);
            // Drawn before the bar with the background always on, and without the DPI scaling of
            // the base toolbar.
            EvmeVioRenderer.ToolbarRenderer.RenderToolbar(pe.Graphics, new Rectangle(0, 0, this.Width, this.Height), this.DrawBottomLine, true);
            if (DrawProgress)
            {
                // A 5-pixel-high strip along the top, at least 1 pixel wide so the gradient brush
                // never gets an empty rectangle; at factor 0 it is still 1 pixel wide.
                var rectFill = new Rectangle(0, 0, (int)Math.Max(1.0, Width * _factor), 5);
                using (var linBrush = new LinearGradientBrush(rectFill, EvmeVioStyle.Background,
                    EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull),
                    LinearGradientMode.Horizontal))
                {
                    pe.Graphics.FillRectangle(linBrush, rectFill);
                }
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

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
        }

        #endregion
    }
}
