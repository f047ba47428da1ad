namespace EvmeVio.GUI.Controls.Dialogs
{
    partial class DialogQuery
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _labelText;
        private System.Windows.Forms.PictureBox _picture;
        private TouchControls.OskTextBox _text;
        private EvmeVio.GUI.Style.Controls.BottomPanel bottomPanel1;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogQuery));
            this._labelText = new System.Windows.Forms.Label();
            this._picture = new System.Windows.Forms.PictureBox();
            this._text = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.bottomPanel1 = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.bottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(140, 20);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(420, 83);
            this._labelText.TabIndex = 1;
            this._labelText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _picture
            // 
            this._picture.Location = new System.Drawing.Point(10, 10);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(90, 90);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._picture.TabIndex = 38;
            this._picture.TabStop = false;
            // 
            // _text
            // 
            this._text.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._text.Location = new System.Drawing.Point(140, 120);
            this._text.Name = "_text";
            this._text.Size = new System.Drawing.Size(420, 23);
            this._text.TabIndex = 1;
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Controls.Add(this._buttonOk);
            this.bottomPanel1.Location = new System.Drawing.Point(120, 160);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(460, 50);
            this.bottomPanel1.TabIndex = 42;
            // 
            // _buttonOk
            // 
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.RectangleHighlighted;
            this._buttonOk.CenterText = false;
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(360, 10);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(80, 30);
            this._buttonOk.TabIndex = 0;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Location = new System.Drawing.Point(110, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 210);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Index;
            this.verticalControlSpace1.TabIndex = 40;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // DialogQuery
            // 
            this.AcceptButton = this._buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 211);
            this.Controls.Add(this._labelText);
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this.bottomPanel1);
            this.Controls.Add(this._text);
            this.Controls.Add(this._picture);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frage";
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.bottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
