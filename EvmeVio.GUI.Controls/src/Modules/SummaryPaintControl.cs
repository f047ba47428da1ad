/*
 * Drawing surface that clears itself to its back color, lets the owning SummaryControl paint the
 * summary, and then sizes itself to the height that painting used.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Modules
{
	public partial class SummaryPaintControl : Control
	{
        private readonly SummaryControl _control;

		/// <summary>
		/// Without an owner nothing is drawn, and the first paint shrinks the control to height 0.
		/// </summary>
		public SummaryPaintControl()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

        public SummaryPaintControl(SummaryControl control)
        {
            InitializeComponent();
            _control = control;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var y = 0;
            if (_control != null)
            {
                y = _control.Paint(g);
            }
            // Changing Height inside OnPaint causes another paint through ResizeRedraw. This
            // comparison stops that cycle once the height equals the painted content.
            if (y != Height)
            {
                Height = y;
            }
        }
	}
}
