namespace EvmeVio.Modules.RequiredModules.Konstitution
{
    partial class ModuleUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._rbNormal = new System.Windows.Forms.RadioButton();
            this._rbAdipositas = new System.Windows.Forms.RadioButton();
            this._rbAthletic = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _rbNormal
            // 
            this._rbNormal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbNormal.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._rbNormal.Checked = true;
            this._rbNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNormal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbNormal.ForeColor = System.Drawing.Color.White;
            this._rbNormal.Image = ((System.Drawing.Image)(resources.GetObject("_rbNormal.Image")));
            this._rbNormal.Location = new System.Drawing.Point(139, 43);
            this._rbNormal.Name = "_rbNormal";
            this._rbNormal.Size = new System.Drawing.Size(111, 171);
            this._rbNormal.TabIndex = 7;
            this._rbNormal.TabStop = true;
            this._rbNormal.Text = "Normal";
            this._rbNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._rbNormal.UseVisualStyleBackColor = false;
            this._rbNormal.CheckedChanged += new System.EventHandler(this.RbNormalCheckedChanged);
            // 
            // _rbAdipositas
            // 
            this._rbAdipositas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbAdipositas.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAdipositas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._rbAdipositas.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAdipositas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbAdipositas.ForeColor = System.Drawing.Color.White;
            this._rbAdipositas.Image = ((System.Drawing.Image)(resources.GetObject("_rbAdipositas.Image")));
            this._rbAdipositas.Location = new System.Drawing.Point(425, 43);
            this._rbAdipositas.Name = "_rbAdipositas";
            this._rbAdipositas.Size = new System.Drawing.Size(111, 171);
            this._rbAdipositas.TabIndex = 6;
            this._rbAdipositas.Text = "Übergewichtig";
            this._rbAdipositas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAdipositas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._rbAdipositas.UseVisualStyleBackColor = false;
            this._rbAdipositas.CheckedChanged += new System.EventHandler(this.RbAdipositasCheckedChanged);
            // 
            // _rbAthletic
            // 
            this._rbAthletic.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbAthletic.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAthletic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._rbAthletic.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAthletic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbAthletic.ForeColor = System.Drawing.Color.White;
            this._rbAthletic.Image = ((System.Drawing.Image)(resources.GetObject("_rbAthletic.Image")));
            this._rbAthletic.Location = new System.Drawing.Point(283, 43);
            this._rbAthletic.Name = "_rbAthletic";
            this._rbAthletic.Size = new System.Drawing.Size(111, 171);
            this._rbAthletic.TabIndex = 5;
            this._rbAthletic.Text = "Athletisch";
            this._rbAthletic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAthletic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._rbAthletic.UseVisualStyleBackColor = false;
            this._rbAthletic.CheckedChanged += new System.EventHandler(this.RbAthleticCheckedChanged);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rbNormal);
            this.Controls.Add(this._rbAdipositas);
            this.Controls.Add(this._rbAthletic);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 228);
            this.Controls.SetChildIndex(this._rbAthletic, 0);
            this.Controls.SetChildIndex(this._rbAdipositas, 0);
            this.Controls.SetChildIndex(this._rbNormal, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton _rbAthletic;
        private System.Windows.Forms.RadioButton _rbAdipositas;
        private System.Windows.Forms.RadioButton _rbNormal;
    }
}
