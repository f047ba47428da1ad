namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    partial class SelectGroupControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._checkBoxSelectGroup = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _checkBoxSelectGroup
            // 
            this._checkBoxSelectGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._checkBoxSelectGroup.Location = new System.Drawing.Point(3, 3);
            this._checkBoxSelectGroup.Name = "_checkBoxSelectGroup";
            this._checkBoxSelectGroup.Size = new System.Drawing.Size(290, 24);
            this._checkBoxSelectGroup.TabIndex = 0;
            this._checkBoxSelectGroup.Text = "Gruppenbezeichner";
            this._checkBoxSelectGroup.UseVisualStyleBackColor = true;
            // 
            // SelectGroupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._checkBoxSelectGroup);
            this.Name = "SelectGroupControl";
            this.Size = new System.Drawing.Size(296, 30);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox _checkBoxSelectGroup;
    }
}
