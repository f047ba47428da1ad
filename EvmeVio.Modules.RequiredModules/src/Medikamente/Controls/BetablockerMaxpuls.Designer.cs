using EvmeVio.GUI.Controls.TouchControls;
namespace EvmeVio.Modules.RequiredModules.Medikamente.Controls
{
    partial class BetablockerMaxpuls
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tbMaxPuls = new OskTextBox();
            this._lMaxpuls = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _tbMaxPuls
            // 
            this._tbMaxPuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbMaxPuls.Location = new System.Drawing.Point(128, 87);
            this._tbMaxPuls.Name = "_tbMaxPuls";
            this._tbMaxPuls.Size = new System.Drawing.Size(78, 22);
            this._tbMaxPuls.TabIndex = 3;
            this._tbMaxPuls.TextChanged += new System.EventHandler(this._tbMaxPuls_TextChanged);
            // 
            // _lMaxpuls
            // 
            this._lMaxpuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lMaxpuls.Location = new System.Drawing.Point(16, 14);
            this._lMaxpuls.Name = "_lMaxpuls";
            this._lMaxpuls.Size = new System.Drawing.Size(305, 70);
            this._lMaxpuls.TabIndex = 2;
            this._lMaxpuls.Text = "Bei dem eingegebenen Medikament handelt es sich um einen Betablocker.\r\nBitte gebe" +
                "n Sie den dazugehörigen Maximalpuls ein!\r\n";
            this._lMaxpuls.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BetablockerMaxpuls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tbMaxPuls);
            this.Controls.Add(this._lMaxpuls);
            this.Name = "BetablockerMaxpuls";
            this.Size = new System.Drawing.Size(343, 133);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OskTextBox _tbMaxPuls;
        private System.Windows.Forms.Label _lMaxpuls;
    }
}
