/*
 * Paints a horizontal divider that fades from the background colour at both ends to GrayLightLight
 * in the middle, and takes the application's background colour when loaded.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using EvmeVio.Application;
	using EvmeVio.GUI.Style;

	public class SpacerLine : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public SpacerLine()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// The colour is applied only when an EvmeVioApplication instance exists; otherwise
			// BackColor keeps its designer value.
			if(EvmeVioApplication.Instance != null)
			{
				this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
			}

			base.OnLoad(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Below a width of 2 the gradient points coincide and the brush throws.
			if (this.Width < 2)
			{
				base.OnPaint(e);
				return;
			}

			Rectangle r1 = new Rectangle(0, 0, this.Width, this.Height);

			// All three points share one y, Height / 2 - 1. Example for 522×88: p1 is (0, 43), p3
			// is (261, 43) and p2 is (522, 43).
			Point p1 = new Point(r1.X, r1.Y + r1.Height / 2 - 1);
			Point p2 = new Point(r1.X + r1.Width, r1.Y + r1.Height / 2 - 1);
			Point p3 = new Point(r1.X + r1.Width / 2, r1.Y + r1.Height / 2 - 1);

			// Each half gets its own gradient: the left one ends in the lighter colour at the
			// centre and the right one starts from it, so the line is brightest at p3.
			Brush b1 = new LinearGradientBrush(p1, p3, GUITools.GetColor(EvmeVioColors.Background), GUITools.GetColor(EvmeVioColors.GrayLightLight));
			Brush b2 = new LinearGradientBrush(p3, p2, GUITools.GetColor(EvmeVioColors.GrayLightLight), GUITools.GetColor(EvmeVioColors.Background));

			e.Graphics.DrawLine(new Pen(b1), p1, p3);
			e.Graphics.DrawLine(new Pen(b2), p3, p2);

			b1.Dispose();
			b2.Dispose();

			base.OnPaint (e);
		}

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
			this.SuspendLayout();
			// 
			// SpacerLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "SpacerLine";
			this.Size = new System.Drawing.Size(522, 88);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
