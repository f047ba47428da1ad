/*
 * A ToolStrip subclass that only adds a component container, which InitializeComponent creates and
 * Dispose releases when disposing is true.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System.Windows.Forms;
	using System.ComponentModel;

	public class EvmeVioToolStrip : ToolStrip
	{
		private System.ComponentModel.IContainer components;
		
		public EvmeVioToolStrip()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
