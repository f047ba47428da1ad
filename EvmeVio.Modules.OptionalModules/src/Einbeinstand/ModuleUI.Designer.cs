namespace EvmeVio.Modules.OptionalModules.Einbeinstand
{
    partial class ModuleUI
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._pictureScaleTaille = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._rb0 = new System.Windows.Forms.RadioButton();
            this._rb1 = new System.Windows.Forms.RadioButton();
            this._rb2 = new System.Windows.Forms.RadioButton();
            this._rb3 = new System.Windows.Forms.RadioButton();
            this._rb4 = new System.Windows.Forms.RadioButton();
            this._textBeurteilung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelBeurteilung = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _pictureScaleTaille
            // 
            this._pictureScaleTaille.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScaleTaille.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScaleTaille.CustomStructure = scaleStructure1;
            this._pictureScaleTaille.Location = new System.Drawing.Point(324, 206);
            this._pictureScaleTaille.Name = "_pictureScaleTaille";
            this._pictureScaleTaille.RenderValue = true;
            this._pictureScaleTaille.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenDarkgreenDarkdarkgreen;
            this._pictureScaleTaille.Size = new System.Drawing.Size(273, 21);
            this._pictureScaleTaille.TabIndex = 66;
            this._pictureScaleTaille.TabStop = false;
            this._pictureScaleTaille.Value = -1;
            // 
            // _rb0
            // 
            this._rb0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rb0.AutoSize = true;
            this._rb0.Location = new System.Drawing.Point(101, 51);
            this._rb0.Name = "_rb0";
            this._rb0.Size = new System.Drawing.Size(407, 17);
            this._rb0.TabIndex = 67;
            this._rb0.TabStop = true;
            this._rb0.Text = "Der Einbeinstand kann nicht oder weniger als 5 Sekunden ausbalanciert werden.";
            this._rb0.UseVisualStyleBackColor = true;
            this._rb0.CheckedChanged += new System.EventHandler(this.Rb0CheckedChanged);
            // 
            // _rb1
            // 
            this._rb1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rb1.AutoSize = true;
            this._rb1.Location = new System.Drawing.Point(101, 74);
            this._rb1.Name = "_rb1";
            this._rb1.Size = new System.Drawing.Size(357, 17);
            this._rb1.TabIndex = 68;
            this._rb1.TabStop = true;
            this._rb1.Text = "Der Einbeinstand kann mindestens 5 Sekunden ausbalanciert werden.";
            this._rb1.UseVisualStyleBackColor = true;
            this._rb1.CheckedChanged += new System.EventHandler(this.Rb1CheckedChanged);
            // 
            // _rb2
            // 
            this._rb2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rb2.AutoSize = true;
            this._rb2.Location = new System.Drawing.Point(101, 97);
            this._rb2.Name = "_rb2";
            this._rb2.Size = new System.Drawing.Size(363, 17);
            this._rb2.TabIndex = 69;
            this._rb2.TabStop = true;
            this._rb2.Text = "Der Einbeinstand kann mindestens 10 Sekunden ausbalanciert werden.";
            this._rb2.UseVisualStyleBackColor = true;
            this._rb2.CheckedChanged += new System.EventHandler(this.Rb2CheckedChanged);
            // 
            // _rb3
            // 
            this._rb3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rb3.AutoSize = true;
            this._rb3.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._rb3.Location = new System.Drawing.Point(101, 120);
            this._rb3.Name = "_rb3";
            this._rb3.Size = new System.Drawing.Size(343, 30);
            this._rb3.TabIndex = 70;
            this._rb3.TabStop = true;
            this._rb3.Text = "Der Einbeinstand kann mindestens 5 Sekunden mit geschlossenen \r\nAugen ausbalancie" +
    "rt werden.";
            this._rb3.UseVisualStyleBackColor = true;
            this._rb3.CheckedChanged += new System.EventHandler(this.Rb3CheckedChanged);
            // 
            // _rb4
            // 
            this._rb4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rb4.AutoSize = true;
            this._rb4.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._rb4.Location = new System.Drawing.Point(101, 156);
            this._rb4.Name = "_rb4";
            this._rb4.Size = new System.Drawing.Size(343, 30);
            this._rb4.TabIndex = 71;
            this._rb4.TabStop = true;
            this._rb4.Text = "Der Einbeinstand kann mindestens 5 Sekunden mit geschlossenen \r\nAugen und dem Kop" +
    "f im Nacken ausbalanciert werden.";
            this._rb4.UseVisualStyleBackColor = true;
            this._rb4.CheckedChanged += new System.EventHandler(this.Rb4CheckedChanged);
            // 
            // _textBeurteilung
            // 
            this._textBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBeurteilung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBeurteilung.Location = new System.Drawing.Point(187, 204);
            this._textBeurteilung.Name = "_textBeurteilung";
            this._textBeurteilung.ReadOnly = true;
            this._textBeurteilung.Size = new System.Drawing.Size(116, 23);
            this._textBeurteilung.TabIndex = 72;
            // 
            // _labelBeurteilung
            // 
            this._labelBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBeurteilung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBeurteilung.Location = new System.Drawing.Point(77, 204);
            this._labelBeurteilung.Name = "_labelBeurteilung";
            this._labelBeurteilung.Size = new System.Drawing.Size(104, 23);
            this._labelBeurteilung.TabIndex = 73;
            this._labelBeurteilung.Text = "Beurteilung:";
            this._labelBeurteilung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textBeurteilung);
            this.Controls.Add(this._labelBeurteilung);
            this.Controls.Add(this._rb4);
            this.Controls.Add(this._rb3);
            this.Controls.Add(this._rb2);
            this.Controls.Add(this._rb1);
            this.Controls.Add(this._rb0);
            this.Controls.Add(this._pictureScaleTaille);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 244);
            this.Controls.SetChildIndex(this._pictureScaleTaille, 0);
            this.Controls.SetChildIndex(this._rb0, 0);
            this.Controls.SetChildIndex(this._rb1, 0);
            this.Controls.SetChildIndex(this._rb2, 0);
            this.Controls.SetChildIndex(this._rb3, 0);
            this.Controls.SetChildIndex(this._rb4, 0);
            this.Controls.SetChildIndex(this._labelBeurteilung, 0);
            this.Controls.SetChildIndex(this._textBeurteilung, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GUI.Controls.Common.ScaleControl _pictureScaleTaille;
        private System.Windows.Forms.RadioButton _rb0;
        private System.Windows.Forms.RadioButton _rb1;
        private System.Windows.Forms.RadioButton _rb2;
        private System.Windows.Forms.RadioButton _rb3;
        private System.Windows.Forms.RadioButton _rb4;
        private GUI.Controls.TouchControls.OskTextBox _textBeurteilung;
        private System.Windows.Forms.Label _labelBeurteilung;
    }
}
