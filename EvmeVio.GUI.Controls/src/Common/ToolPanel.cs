/*
 * A Panel that paints a two-part vertical gradient between FillColor and BackColor, with optional
 * one-pixel lines in LineColor along the top and bottom edges. Every property setter and every
 * resize invalidates the panel, so the drawing follows the current size and colours.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	public class ToolPanel : Panel
	{
		private System.ComponentModel.Container components = null;

		public ToolPanel()
		{
			InitializeComponent();
		}

		#region Declarations

		private bool _bottomLine = true;
		private Color _fillColor = Color.Blue;
		private Color _lineColor = Color.Black;
		private bool _topLine = true;

		public Color LineColor
		{
			get { return _lineColor; }
			set 
			{
				_lineColor = value;
				this.Invalidate();
			}
		}
		public Color FillColor
		{
			get { return _fillColor; }
			set 
			{
				_fillColor = value;
				this.Invalidate();
			}
		}
		public bool TopLine
		{
			get { return _topLine; }
			set 
			{
				_topLine = value;
				this.Invalidate();
			}
		}
		public bool BottomLine
		{
			get { return _bottomLine; }
			set 
			{
				_bottomLine = value;
				this.Invalidate();
			}
		}
		#endregion

		#region Custom Overrides

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The base pass fills with BackColor first, so rows outside the two gradient halves,
			// such as the last row of an odd height, show BackColor.
			base.OnPaintBackground (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Example: Height 40 gives gapY 20, with r1 on rows 0–19 and r2 on rows 20–39; Height
			// 41 leaves row 40 to the background.
			int gapY = this.Height / 2;

			Rectangle r1 = new Rectangle(0, 0, this.Width, gapY);
			Rectangle r2 = new Rectangle(0, gapY, this.Width, gapY);

			// Skipped when a half would be empty, because LinearGradientBrush cannot be built on a
			// zero-size rectangle.
			if (gapY > 0 && this.Width > 0)
			{
				Brush b1 = new LinearGradientBrush(r1, _fillColor, this.BackColor, 90);
				// b2 is defined over r1 but fills r2. The gradient repeats every gapY rows, so r2
				// runs from BackColor at its top to FillColor at its bottom, mirroring r1.
				Brush b2 = new LinearGradientBrush(r1, this.BackColor, _fillColor, 90);

				e.Graphics.FillRectangle(b1, r1);
				e.Graphics.FillRectangle(b2, r2);

				b2.Dispose();
				b1.Dispose();
			}

			Pen p1 = new Pen(_lineColor);

			if(_topLine)
			{
				e.Graphics.DrawLine(p1, new Point(0, 0), new Point(this.Width, 0));
			}

			if(_bottomLine)
			{
				// The bottom line sits on row Height - 1, the last visible row.
				e.Graphics.DrawLine(p1, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
			}

			p1.Dispose();
		}

		protected override void OnResize(EventArgs e)
		{
			this.Invalidate();
			base.OnResize (e);
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
