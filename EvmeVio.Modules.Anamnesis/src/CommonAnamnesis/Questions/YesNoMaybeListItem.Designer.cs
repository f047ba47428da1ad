namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class YesNoMaybeListItem
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbYes;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.RadioButton rbMaybe;
        private System.Windows.Forms.Label labelDescription;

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbYes = new System.Windows.Forms.RadioButton();
            this.labelText = new System.Windows.Forms.Label();
            this.rbMaybe = new System.Windows.Forms.RadioButton();
            this.labelDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rbNo
            // 
            this.rbNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbNo.BackColor = System.Drawing.Color.Transparent;
            this.rbNo.Location = new System.Drawing.Point(409, 4);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(70, 17);
            this.rbNo.TabIndex = 5;
            this.rbNo.TabStop = true;
            this.rbNo.Text = "Nein";
            this.rbNo.UseVisualStyleBackColor = false;
            this.rbNo.CheckedChanged += new System.EventHandler(this.RbNoCheckedChanged);
            this.rbNo.Enter += new System.EventHandler(this.LabelTextEnter);
            this.rbNo.MouseEnter += new System.EventHandler(this.labelText_MouseEnter);
            this.rbNo.MouseLeave += new System.EventHandler(this.labelText_MouseLeave);
            // 
            // rbYes
            // 
            this.rbYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbYes.BackColor = System.Drawing.Color.Transparent;
            this.rbYes.Location = new System.Drawing.Point(336, 4);
            this.rbYes.Name = "rbYes";
            this.rbYes.Size = new System.Drawing.Size(70, 17);
            this.rbYes.TabIndex = 4;
            this.rbYes.TabStop = true;
            this.rbYes.Text = "Ja";
            this.rbYes.UseVisualStyleBackColor = false;
            this.rbYes.CheckedChanged += new System.EventHandler(this.RbYesCheckedChanged);
            this.rbYes.Enter += new System.EventHandler(this.LabelTextEnter);
            this.rbYes.MouseEnter += new System.EventHandler(this.labelText_MouseEnter);
            this.rbYes.MouseLeave += new System.EventHandler(this.labelText_MouseLeave);
            // 
            // labelText
            // 
            this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelText.BackColor = System.Drawing.Color.Transparent;
            this.labelText.Location = new System.Drawing.Point(3, 5);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(327, 16);
            this.labelText.TabIndex = 3;
            this.labelText.Enter += new System.EventHandler(this.LabelTextEnter);
            this.labelText.MouseEnter += new System.EventHandler(this.labelText_MouseEnter);
            this.labelText.MouseLeave += new System.EventHandler(this.labelText_MouseLeave);
            // 
            // rbMaybe
            // 
            this.rbMaybe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbMaybe.BackColor = System.Drawing.Color.Transparent;
            this.rbMaybe.Location = new System.Drawing.Point(484, 4);
            this.rbMaybe.Name = "rbMaybe";
            this.rbMaybe.Size = new System.Drawing.Size(68, 17);
            this.rbMaybe.TabIndex = 6;
            this.rbMaybe.TabStop = true;
            this.rbMaybe.Text = "Vielleicht";
            this.rbMaybe.UseVisualStyleBackColor = false;
            this.rbMaybe.CheckedChanged += new System.EventHandler(this.RbMaybeCheckedChanged);
            this.rbMaybe.Enter += new System.EventHandler(this.LabelTextEnter);
            this.rbMaybe.MouseEnter += new System.EventHandler(this.labelText_MouseEnter);
            this.rbMaybe.MouseLeave += new System.EventHandler(this.labelText_MouseLeave);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Location = new System.Drawing.Point(3, 23);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(327, 0);
            this.labelDescription.TabIndex = 7;
            this.labelDescription.Text = "Test";
            this.labelDescription.Enter += new System.EventHandler(this.LabelTextEnter);
            this.labelDescription.MouseEnter += new System.EventHandler(this.labelText_MouseEnter);
            this.labelDescription.MouseLeave += new System.EventHandler(this.labelText_MouseLeave);
            // 
            // YesNoMaybeListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.rbMaybe);
            this.Controls.Add(this.rbNo);
            this.Controls.Add(this.rbYes);
            this.Controls.Add(this.labelText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "YesNoMaybeListItem";
            this.Size = new System.Drawing.Size(556, 26);
            this.ResumeLayout(false);
        }
    }
}
