using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Renderer;

namespace EvmeVio.GUI.Style.Controls.ActionBar
{
	/// <summary>
	/// An action button for the action bar.
	/// </summary>
	public class EvmeVioActionBarButton : GlobalKeyEventListenerButton
	{
		#region Fields

		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="EvmeVioActionBarButton"/> class.
		/// </summary>
		public EvmeVioActionBarButton()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the method to run.
		/// </summary>
		/// <value>The run action.</value>
		public Action RunAction { get; set; }

		/// <summary>
		/// Gets or sets the icon.
		/// </summary>
		/// <value>The icon.</value>
		public Image Icon { get; set; }

		/// <summary>
		/// Gets or sets the graduation of the colors.
		/// </summary>
		/// <value>The graduation.</value>
		public ColorGraduations Graduation { get; set; }

		/// <summary>
		/// Gets or sets the cursor that is displayed when the mouse pointer is over the control.
		/// </summary>
		/// <value>Hand</value>
		public override Cursor Cursor
		{
			get
			{
				// The getter always returns the hand cursor, whatever value was set.
				return Cursors.Hand;
			}
			set
			{
				base.Cursor = value;
			}
		}

		#endregion

		#region Internal Events
		/// <summary>
		/// Raises the <see cref="E:Paint" /> event.
		/// </summary>
		/// <param name="pe">The pe.</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Fully painted by the renderer, so no base painting is used.
			EvmeVioRenderer.ButtonRenderer.RenderActionButton(pe.Graphics,
			                                                    new Rectangle(0, 0, Width, Height), Graduation, Icon, Enabled);
		}

		/// <summary>
		/// Raises the <see cref="E:Click" /> event.
		/// </summary>
		/// <param name="e">A <see cref="EventArgs" /> that contains the event data.</param>
		protected override void OnClick(EventArgs e)
		{
			if (RunAction != null)
			{
				// RunAction runs before the Click event is raised to other handlers.
				RunAction();
			}

			base.OnClick(e);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EvmeVioActionBarButton
			// 
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
