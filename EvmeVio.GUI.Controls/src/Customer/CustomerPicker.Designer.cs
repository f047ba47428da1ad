using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
	partial class CustomerPicker
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Panel _flowPanel;
        private System.ComponentModel.BackgroundWorker _loadDataWorker;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this._flowPanel = new System.Windows.Forms.Panel();
            this._loadDataWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // _flowPanel
            // 
            this._flowPanel.AutoSize = true;
            this._flowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._flowPanel.Location = new System.Drawing.Point(0, 0);
            this._flowPanel.Margin = new System.Windows.Forms.Padding(0);
            this._flowPanel.Name = "_flowPanel";
            this._flowPanel.Size = new System.Drawing.Size(750, 0);
            this._flowPanel.TabIndex = 0;
            // 
            // _loadDataWorker
            // 
            this._loadDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadDataWorkerDoWork);
            this._loadDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadDataWorkerRunWorkerCompleted);
            // 
            // CustomerPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this._flowPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerPicker";
            this.Size = new System.Drawing.Size(750, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
