namespace EvmeVio.GUI.Controls.Reminder
{
    partial class JournalContactDocumentation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolBat;
        private System.Windows.Forms.Panel _panelTop;        
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnNachricht;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnNichtErreicht;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnErreicht; 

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalContactDocumentation));
            this._toolBat = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._panelTop = new System.Windows.Forms.Panel();
            this._btnNachricht = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._btnNichtErreicht = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._btnErreicht = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.SuspendLayout();
            // 
            // _toolBat
            // 
            this._toolBat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBat.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolBat.DrawBackground = true;
            this._toolBat.DrawBottomLine = false;
            this._toolBat.Location = new System.Drawing.Point(0, 10);
            this._toolBat.Name = "_toolBat";
            this._toolBat.Size = new System.Drawing.Size(345, 70);
            this._toolBat.TabIndex = 0;
            // 
            // _panelTop
            // 
            this._panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(345, 10);
            this._panelTop.TabIndex = 1;
            // 
            // _btnNachricht
            // 
            this._btnNachricht.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnNachricht.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._btnNachricht.ButtonStyle = Style.Controls.Toolbar.EvmeVioButtonStyle.styleWhite;
            this._btnNachricht.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnNachricht.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._btnNachricht.ImageId = null;
            this._btnNachricht.IsSelected = false;
            this._btnNachricht.Location = new System.Drawing.Point(20, 160);
            this._btnNachricht.Name = "_btnNachricht";
            this._btnNachricht.ProcessGlobalKeyEvents = true;
            this._btnNachricht.Size = new System.Drawing.Size(307, 45);
            this._btnNachricht.TabIndex = 5;
            this._btnNachricht.Text = "Nachricht hinterlassen";
            this._btnNachricht.UseVisualStyleBackColor = true;
            this._btnNachricht.Click += new System.EventHandler(this._btnNachricht_Click);
            // 
            // _btnNichtErreicht
            // 
            this._btnNichtErreicht.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnNichtErreicht.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._btnNichtErreicht.ButtonStyle = Style.Controls.Toolbar.EvmeVioButtonStyle.styleRed;
            this._btnNichtErreicht.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnNichtErreicht.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._btnNichtErreicht.Image = ((System.Drawing.Image)(resources.GetObject("_btnNichtErreicht.Image")));
            this._btnNichtErreicht.ImageId = "icon_cancel";
            this._btnNichtErreicht.IsSelected = false;
            this._btnNichtErreicht.Location = new System.Drawing.Point(20, 100);
            this._btnNichtErreicht.Name = "_btnNichtErreicht";
            this._btnNichtErreicht.ProcessGlobalKeyEvents = true;
            this._btnNichtErreicht.Size = new System.Drawing.Size(307, 45);
            this._btnNichtErreicht.TabIndex = 4;
            this._btnNichtErreicht.Text = "Nicht erreicht";
            this._btnNichtErreicht.UseVisualStyleBackColor = true;
            this._btnNichtErreicht.Click += new System.EventHandler(this._btnNichtErreicht_Click);
            // 
            // _btnErreicht
            // 
            this._btnErreicht.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnErreicht.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._btnErreicht.ButtonStyle = Style.Controls.Toolbar.EvmeVioButtonStyle.styleGreen;
            this._btnErreicht.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnErreicht.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._btnErreicht.Image = ((System.Drawing.Image)(resources.GetObject("_btnErreicht.Image")));
            this._btnErreicht.ImageId = "icon_okay";
            this._btnErreicht.IsSelected = false;
            this._btnErreicht.Location = new System.Drawing.Point(20, 38);
            this._btnErreicht.Name = "_btnErreicht";
            this._btnErreicht.ProcessGlobalKeyEvents = true;
            this._btnErreicht.Size = new System.Drawing.Size(307, 45);
            this._btnErreicht.TabIndex = 3;
            this._btnErreicht.Text = "Erreicht";
            this._btnErreicht.UseVisualStyleBackColor = true;
            this._btnErreicht.Click += new System.EventHandler(this._btnErreicht_Click);
            // 
            // JournalContactDocumentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._btnNachricht);
            this.Controls.Add(this._btnNichtErreicht);
            this.Controls.Add(this._panelTop);
            this.Controls.Add(this._btnErreicht);
            this.Controls.Add(this._toolBat);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "JournalContactDocumentation";
            this.Size = new System.Drawing.Size(345, 231);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
