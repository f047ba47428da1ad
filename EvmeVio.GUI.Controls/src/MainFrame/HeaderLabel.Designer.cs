namespace EvmeVio.GUI.Controls.MainFrame {
	partial class HeaderLabel {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			SuspendLayout();
			Name = "HeaderLabel";
			Size = new System.Drawing.Size(916, 150);
			ResumeLayout(false);
		}
	}
}
