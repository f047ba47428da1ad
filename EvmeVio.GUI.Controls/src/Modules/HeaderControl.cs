/*
 * Paints the application header by hand: a themed background image tiled across the width, a
 * one-pixel bottom border, the logo, and the Text value after a dash to the right of the logo. The
 * background image is loaded only when an application instance exists at construction, so without
 * one only the background color is filled. Setting Text or resizing invalidates the panel, and
 * every paint redraws everything over the cleared surface.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using EvmeVio.Application;


#pragma warning disable 0169 // Never used warning dismissed. The components variable is used by the Designer.

namespace EvmeVio.GUI.Controls.Modules
{
	/// <summary>
	/// Panel to display the application header.
	/// </summary>
	public class HeaderControl : Panel
	{
		private readonly Image headerbg;
		private readonly Image logo;
		private string _text = "";

		/// <summary>
		/// Default constructor.
		/// </summary>
		public HeaderControl()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
            
			logo = Properties.Resources.logo;			
			
			if (EvmeVioApplication.Instance != null)
			{
				// The themed header is read once here and is not reloaded later, so later theme
				// changes do not reach an existing header.
				headerbg = EvmeVioImages.GetThemedHeader();
			}
		}

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Don't paint background, or it will flicker
        }

		protected override void OnResize(System.EventArgs eventargs)
		{
			this.Invalidate();
			base.OnResize(eventargs);
		}

		#region -- drawing --

		protected override void OnPaint(PaintEventArgs pevent)
		{
			// Rectangle
			Rectangle rect = new Rectangle(0, 0, pevent.ClipRectangle.Width, pevent.ClipRectangle.Height);

			// Vars
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			// Clearing the whole surface replaces the background painting that is suppressed in
			// OnPaintBackground.
			g.Clear(GUITools.GetColor(EvmeVioColors.Background));

			// Draw bg
			if (headerbg != null)
			{
                // Each tile keeps its own width and is stretched to the full panel height. With a
                // tile 100 wide and a panel 761 wide, eight tiles are drawn and the last one is
                // clipped at the edge.
                for (int i = 0; i < Width; i += headerbg.Width)
                {
                    g.DrawImage(headerbg, new Rectangle(i, 0, headerbg.Width, Height), new Rectangle(0, 0, headerbg.Width, headerbg.Height), GraphicsUnit.Pixel);
                }
			}

			// Draw bottom border
			Pen borderPen = new Pen(GUITools.GetColor(EvmeVioColors.EvmeVioCI));
			// The border is drawn on the last pixel row, so it stays visible at the bottom edge.
			g.DrawLine(borderPen, new Point(0, this.Height - 1), new Point(this.Width - 1, this.Height - 1));

			// Logo
			DrawLogo(g, rect);

			// Text
			DrawText(g, rect);
			borderPen.Dispose();
		}

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				this.Invalidate();
			}
		}

		private void DrawText(Graphics g, Rectangle clip)
		{
			// The text starts at the logo's right edge (10 + logo width) and on the same top line
			// as the logo, y 13.
			g.DrawString(" - " + Text, new Font(this.Font.FontFamily, 12, FontStyle.Regular), new SolidBrush(Color.FromArgb(66, 66, 66)), clip.X + logo.Width + 10, clip.Y + 13);
		}

		private void DrawLogo(Graphics g, Rectangle clip)
		{
			g.DrawImage(logo, new Rectangle(clip.X + 10, clip.Y + 13, logo.Width, logo.Height), new Rectangle(0, 0, logo.Width, logo.Height), GraphicsUnit.Pixel);
		}

		#endregion

		/// <summary>
		/// See <see cref="Control.Dispose"/>.
		/// </summary>
		/// <param name="disposing">See base class.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// HeaderControl
			// 
			this.Name = "HeaderControl";
			this.Size = new System.Drawing.Size(761, 150);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
