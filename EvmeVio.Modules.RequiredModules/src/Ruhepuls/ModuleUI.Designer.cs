namespace EvmeVio.Modules.RequiredModules.Ruhepuls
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ModuleUI ) );
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._labelPuls = new System.Windows.Forms.Label();
            this._textRuhepuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureErrorPuls = new System.Windows.Forms.PictureBox();
            this._labelPulsUnit = new System.Windows.Forms.Label();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._cb15SekundenMessung = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._textTagespuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelTagesPuls = new System.Windows.Forms.Label();
            this._labelTPulsUnit = new System.Windows.Forms.Label();
            this._pictureErrorTagesPuls = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorPuls)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTagesPuls)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelPuls
            // 
            this._labelPuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPuls.BackColor = System.Drawing.Color.Transparent;
            this._labelPuls.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPuls.Location = new System.Drawing.Point(10, 22);
            this._labelPuls.Name = "_labelPuls";
            this._labelPuls.Size = new System.Drawing.Size(104, 20);
            this._labelPuls.TabIndex = 2;
            this._labelPuls.Text = "Ruhepuls:";
            this._labelPuls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textRuhepuls
            // 
            this._textRuhepuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textRuhepuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textRuhepuls.Location = new System.Drawing.Point(120, 21);
            this._textRuhepuls.Name = "_textRuhepuls";
            this._textRuhepuls.Size = new System.Drawing.Size(73, 23);
            this._textRuhepuls.TabIndex = 4;
            this._textRuhepuls.TextChanged += new System.EventHandler(this._textRuhepuls_TextChanged);
            this._textRuhepuls.Enter += new System.EventHandler(this._textRuhepuls_Enter);
            this._textRuhepuls.Leave += new System.EventHandler(this._textRuhepuls_Leave);
            // 
            // _pictureErrorPuls
            // 
            this._pictureErrorPuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorPuls.BackColor = System.Drawing.Color.Transparent;
            this._pictureErrorPuls.Image = ((System.Drawing.Image)(resources.GetObject( "_pictureErrorPuls.Image" )));
            this._pictureErrorPuls.Location = new System.Drawing.Point(244, 22);
            this._pictureErrorPuls.Name = "_pictureErrorPuls";
            this._pictureErrorPuls.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorPuls.TabIndex = 19;
            this._pictureErrorPuls.TabStop = false;
            this._pictureErrorPuls.Visible = false;
            // 
            // _labelPulsUnit
            // 
            this._labelPulsUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPulsUnit.AutoSize = true;
            this._labelPulsUnit.BackColor = System.Drawing.Color.Transparent;
            this._labelPulsUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPulsUnit.Location = new System.Drawing.Point(199, 25);
            this._labelPulsUnit.Name = "_labelPulsUnit";
            this._labelPulsUnit.Size = new System.Drawing.Size(30, 13);
            this._labelPulsUnit.TabIndex = 18;
            this._labelPulsUnit.Text = "/ min";
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(273, 21);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkgreenGreenYellowOrangeRedDarkRed;
            this._pictureScale.Size = new System.Drawing.Size(309, 21);
            this._pictureScale.TabIndex = 20;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _cb15SekundenMessung
            // 
            this._cb15SekundenMessung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._cb15SekundenMessung.AutoSize = true;
            this._cb15SekundenMessung.BackColor = System.Drawing.Color.Transparent;
            this._cb15SekundenMessung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cb15SekundenMessung.Location = new System.Drawing.Point(120, 67);
            this._cb15SekundenMessung.Name = "_cb15SekundenMessung";
            this._cb15SekundenMessung.Size = new System.Drawing.Size(133, 17);
            this._cb15SekundenMessung.TabIndex = 21;
            this._cb15SekundenMessung.Text = "15 Sekunden Messung";
            this._cb15SekundenMessung.UseVisualStyleBackColor = false;
            this._cb15SekundenMessung.CheckedChanged += new System.EventHandler(this._cb15SekundenMessung_CheckedChanged);
            this._cb15SekundenMessung.Enter += new System.EventHandler(this._textRuhepuls_Enter);
            this._cb15SekundenMessung.Leave += new System.EventHandler(this._textRuhepuls_Leave);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this._textTagespuls);
            this.panel1.Controls.Add(this._labelTagesPuls);
            this.panel1.Controls.Add(this._labelTPulsUnit);
            this.panel1.Controls.Add(this._pictureErrorTagesPuls);
            this.panel1.Controls.Add(this._textRuhepuls);
            this.panel1.Controls.Add(this._labelPuls);
            this.panel1.Controls.Add(this._labelPulsUnit);
            this.panel1.Controls.Add(this._cb15SekundenMessung);
            this.panel1.Controls.Add(this._pictureErrorPuls);
            this.panel1.Controls.Add(this._pictureScale);
            this.panel1.Location = new System.Drawing.Point(50, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 154);
            this.panel1.TabIndex = 32;
            // 
            // _textTagespuls
            // 
            this._textTagespuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textTagespuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textTagespuls.Location = new System.Drawing.Point(120, 110);
            this._textTagespuls.Name = "_textTagespuls";
            this._textTagespuls.Size = new System.Drawing.Size(73, 23);
            this._textTagespuls.TabIndex = 25;
            this._textTagespuls.TextChanged += new System.EventHandler(this._textRuhepuls_TextChanged);
            this._textTagespuls.Enter += new System.EventHandler(this._tbTagesPuls_Enter);
            this._textTagespuls.Leave += new System.EventHandler(this._tbTagesPuls_Leave);
            // 
            // _labelTagesPuls
            // 
            this._labelTagesPuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelTagesPuls.BackColor = System.Drawing.Color.Transparent;
            this._labelTagesPuls.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTagesPuls.Location = new System.Drawing.Point(10, 111);
            this._labelTagesPuls.Name = "_labelTagesPuls";
            this._labelTagesPuls.Size = new System.Drawing.Size(104, 22);
            this._labelTagesPuls.TabIndex = 24;
            this._labelTagesPuls.Text = "Tagespuls:";
            this._labelTagesPuls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelTPulsUnit
            // 
            this._labelTPulsUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelTPulsUnit.AutoSize = true;
            this._labelTPulsUnit.BackColor = System.Drawing.Color.Transparent;
            this._labelTPulsUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTPulsUnit.Location = new System.Drawing.Point(199, 114);
            this._labelTPulsUnit.Name = "_labelTPulsUnit";
            this._labelTPulsUnit.Size = new System.Drawing.Size(30, 13);
            this._labelTPulsUnit.TabIndex = 26;
            this._labelTPulsUnit.Text = "/ min";
            // 
            // _pictureErrorTagesPuls
            // 
            this._pictureErrorTagesPuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorTagesPuls.BackColor = System.Drawing.Color.Transparent;
            this._pictureErrorTagesPuls.Image = ((System.Drawing.Image)(resources.GetObject( "_pictureErrorTagesPuls.Image" )));
            this._pictureErrorTagesPuls.Location = new System.Drawing.Point(244, 111);
            this._pictureErrorTagesPuls.Name = "_pictureErrorTagesPuls";
            this._pictureErrorTagesPuls.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorTagesPuls.TabIndex = 27;
            this._pictureErrorTagesPuls.TabStop = false;
            this._pictureErrorTagesPuls.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.panel1 );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size( 691, 214 );
            this.Enter += new System.EventHandler( this._textRuhepuls_Enter );
            this.Leave += new System.EventHandler( this._textRuhepuls_Leave );
            this.Controls.SetChildIndex( this.panel1, 0 );
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorPuls)).EndInit();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTagesPuls)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textRuhepuls;
        private System.Windows.Forms.Label _labelPuls;
        private System.Windows.Forms.PictureBox _pictureErrorPuls;
        private System.Windows.Forms.Label _labelPulsUnit;
        private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.CheckBox _cb15SekundenMessung;
        private System.Windows.Forms.Panel panel1;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textTagespuls;
        private System.Windows.Forms.Label _labelTagesPuls;
        private System.Windows.Forms.Label _labelTPulsUnit;
        private System.Windows.Forms.PictureBox _pictureErrorTagesPuls;

    }
}
