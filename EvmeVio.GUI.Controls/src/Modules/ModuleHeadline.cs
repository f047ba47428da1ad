using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Modules {
	/// <summary>
	/// Headline for module areas
	/// </summary>
	public class ModuleHeadline : Panel {

		#region Fields

		private bool _isActive;
		private System.ComponentModel.IContainer components;
		private string _headline = "";

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public ModuleHeadline() {
			InitializeComponent();
		}

		#endregion

		#region Accessors

		/// <summary>
		/// Gets or sets the current active state.
		/// </summary>
		public bool IsActive {
			get {
				return _isActive;
			}

			set {
				_isActive = value;
				// Children are invalidated as well, so the whole headline is drawn again in its
				// active or inactive color.
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets the headline.
		/// </summary>
		public string Headline {
			get {
				return _headline;
			}

			set {
				_headline = value;
				Invalidate();
			}
		}

		#endregion

		#region Graphics

		/// <summary>
		/// Paints on the control.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.Clear(EvmeVioStyle.Background);

			Color lineColor;
			try {
				// If the style colors cannot be read, black is used for the headline text and no
				// line is drawn.
				lineColor = IsActive ? EvmeVioStyle.GetProductColor(ColorGraduations.NinetySix) : EvmeVioStyle.Gray_40;
				using(Pen pen = new Pen(lineColor)) {
					e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
				}
			}
			catch(Exception) {
				lineColor = Color.Black;
			}

			// The headline is drawn in a fixed 400 pixel wide area, so longer text is cut off
			// whatever the control's width.
			EvmeVioRenderer.RenderHeadlineElement(e.Graphics, new Rectangle(0, 0, 400, this.Height), Headline, lineColor);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
