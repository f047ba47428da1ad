namespace EvmeVio.Modules.VisualFindings.Main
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
            this._tabContainer = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._tabSchoulder = new System.Windows.Forms.TabPage();
            this._tabHip = new System.Windows.Forms.TabPage();
            this._tabLeg = new System.Windows.Forms.TabPage();
            this._tabFeet = new System.Windows.Forms.TabPage();
            this._tabBack = new System.Windows.Forms.TabPage();
            this._tabScoliosis = new System.Windows.Forms.TabPage();
            this._shoulder = new EvmeVio.Modules.VisualFindings.Shoulder.ModuleUI();
            this._hip = new EvmeVio.Modules.VisualFindings.Hip.ModuleUI();
            this._legs = new EvmeVio.Modules.VisualFindings.Legs.ModuleUI();
            this._feet = new EvmeVio.Modules.VisualFindings.Feet.ModuleUI();
            this._back = new EvmeVio.Modules.VisualFindings.Back.ModuleUI();
            this._scoliosis = new EvmeVio.Modules.VisualFindings.Scoliosis.ModuleUI();
            this._tabContainer.SuspendLayout();
            this._tabSchoulder.SuspendLayout();
            this._tabHip.SuspendLayout();
            this._tabLeg.SuspendLayout();
            this._tabFeet.SuspendLayout();
            this._tabBack.SuspendLayout();
            this._tabScoliosis.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabContainer
            // 
            this._tabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this._tabContainer.Controls.Add(this._tabSchoulder);
            this._tabContainer.Controls.Add(this._tabHip);
            this._tabContainer.Controls.Add(this._tabLeg);
            this._tabContainer.Controls.Add(this._tabFeet);
            this._tabContainer.Controls.Add(this._tabBack);
            this._tabContainer.Controls.Add(this._tabScoliosis);
            this._tabContainer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tabContainer.ItemSize = new System.Drawing.Size(51, 35);
            this._tabContainer.Location = new System.Drawing.Point(46, 42);
            this._tabContainer.Name = "_tabContainer";
            this._tabContainer.SelectedIndex = 0;
            this._tabContainer.Size = new System.Drawing.Size(595, 398);
            this._tabContainer.TabIndex = 1;
            // 
            // _tabSchoulder
            // 
            this._tabSchoulder.Controls.Add(this._shoulder);
            this._tabSchoulder.Location = new System.Drawing.Point(4, 39);
            this._tabSchoulder.Name = "_tabSchoulder";
            this._tabSchoulder.Padding = new System.Windows.Forms.Padding(3);
            this._tabSchoulder.Size = new System.Drawing.Size(587, 355);
            this._tabSchoulder.TabIndex = 0;
            this._tabSchoulder.Text = "Frontal - Schulterachse";
            this._tabSchoulder.UseVisualStyleBackColor = true;
            // 
            // _tabHip
            // 
            this._tabHip.Controls.Add(this._hip);
            this._tabHip.Location = new System.Drawing.Point(4, 39);
            this._tabHip.Name = "_tabHip";
            this._tabHip.Padding = new System.Windows.Forms.Padding(3);
            this._tabHip.Size = new System.Drawing.Size(587, 355);
            this._tabHip.TabIndex = 1;
            this._tabHip.Text = "Frontal - Beckenstellung";
            this._tabHip.UseVisualStyleBackColor = true;
            // 
            // _tabLeg
            // 
            this._tabLeg.Controls.Add(this._legs);
            this._tabLeg.Location = new System.Drawing.Point(4, 39);
            this._tabLeg.Name = "_tabLeg";
            this._tabLeg.Padding = new System.Windows.Forms.Padding(3);
            this._tabLeg.Size = new System.Drawing.Size(587, 355);
            this._tabLeg.TabIndex = 2;
            this._tabLeg.Text = "Frontal - Beinachsen";
            this._tabLeg.UseVisualStyleBackColor = true;
            // 
            // _tabFeet
            // 
            this._tabFeet.Controls.Add(this._feet);
            this._tabFeet.Location = new System.Drawing.Point(4, 39);
            this._tabFeet.Name = "_tabFeet";
            this._tabFeet.Padding = new System.Windows.Forms.Padding(3);
            this._tabFeet.Size = new System.Drawing.Size(587, 355);
            this._tabFeet.TabIndex = 3;
            this._tabFeet.Text = "Fußstellung";
            this._tabFeet.UseVisualStyleBackColor = true;
            // 
            // _tabBack
            // 
            this._tabBack.Controls.Add(this._back);
            this._tabBack.Location = new System.Drawing.Point(4, 39);
            this._tabBack.Name = "_tabBack";
            this._tabBack.Padding = new System.Windows.Forms.Padding(3);
            this._tabBack.Size = new System.Drawing.Size(587, 355);
            this._tabBack.TabIndex = 4;
            this._tabBack.Text = "Seitenansicht";
            this._tabBack.UseVisualStyleBackColor = true;
            // 
            // _tabScoliosis
            // 
            this._tabScoliosis.Controls.Add(this._scoliosis);
            this._tabScoliosis.Location = new System.Drawing.Point(4, 39);
            this._tabScoliosis.Name = "_tabScoliosis";
            this._tabScoliosis.Padding = new System.Windows.Forms.Padding(3);
            this._tabScoliosis.Size = new System.Drawing.Size(587, 355);
            this._tabScoliosis.TabIndex = 5;
            this._tabScoliosis.Text = "Skoliose";
            this._tabScoliosis.UseVisualStyleBackColor = true;
            // 
            // _shoulder
            // 
            this._shoulder.Dock = System.Windows.Forms.DockStyle.Fill;
            this._shoulder.Location = new System.Drawing.Point(3, 3);
            this._shoulder.Name = "_shoulder";
            this._shoulder.Size = new System.Drawing.Size(581, 349);
            this._shoulder.TabIndex = 0;
            this._shoulder.FocusGot += new System.EventHandler(this._back_FocusGot);
            // 
            // _hip
            // 
            this._hip.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hip.Location = new System.Drawing.Point(3, 3);
            this._hip.Name = "_hip";
            this._hip.Size = new System.Drawing.Size(581, 349);
            this._hip.TabIndex = 2;
            this._hip.FocusGot += new System.EventHandler(this._back_FocusGot);
            this._hip.Load += new System.EventHandler(this._hip_Load);
            // 
            // _legs
            // 
            this._legs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._legs.Location = new System.Drawing.Point(3, 3);
            this._legs.Name = "_legs";
            this._legs.Size = new System.Drawing.Size(581, 349);
            this._legs.TabIndex = 2;
            this._legs.FocusGot += new System.EventHandler(this._back_FocusGot);
            // 
            // _feet
            // 
            this._feet.Dock = System.Windows.Forms.DockStyle.Fill;
            this._feet.Location = new System.Drawing.Point(3, 3);
            this._feet.Name = "_feet";
            this._feet.Size = new System.Drawing.Size(581, 349);
            this._feet.TabIndex = 1;
            this._feet.FocusGot += new System.EventHandler(this._back_FocusGot);
            // 
            // _back
            // 
            this._back.Dock = System.Windows.Forms.DockStyle.Fill;
            this._back.Location = new System.Drawing.Point(3, 3);
            this._back.Name = "_back";
            this._back.Size = new System.Drawing.Size(581, 349);
            this._back.TabIndex = 1;
            this._back.FocusGot += new System.EventHandler(this._back_FocusGot);
            // 
            // _scoliosis
            // 
            this._scoliosis.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scoliosis.Location = new System.Drawing.Point(3, 3);
            this._scoliosis.Name = "_scoliosis";
            this._scoliosis.Size = new System.Drawing.Size(581, 349);
            this._scoliosis.TabIndex = 1;
            this._scoliosis.FocusGot += new System.EventHandler(this._back_FocusGot);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tabContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 462);
            this.Controls.SetChildIndex(this._tabContainer, 0);
            this._tabContainer.ResumeLayout(false);
            this._tabSchoulder.ResumeLayout(false);
            this._tabHip.ResumeLayout(false);
            this._tabLeg.ResumeLayout(false);
            this._tabFeet.ResumeLayout(false);
            this._tabBack.ResumeLayout(false);
            this._tabScoliosis.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabContainer;
        private System.Windows.Forms.TabPage _tabSchoulder;
        private System.Windows.Forms.TabPage _tabHip;
        private System.Windows.Forms.TabPage _tabLeg;
        private System.Windows.Forms.TabPage _tabFeet;
        private System.Windows.Forms.TabPage _tabBack;
        private System.Windows.Forms.TabPage _tabScoliosis;
        private EvmeVio.Modules.VisualFindings.Shoulder.ModuleUI _shoulder;
        private EvmeVio.Modules.VisualFindings.Back.ModuleUI _back;
        private EvmeVio.Modules.VisualFindings.Hip.ModuleUI _hip;
        private EvmeVio.Modules.VisualFindings.Legs.ModuleUI _legs;
        private EvmeVio.Modules.VisualFindings.Scoliosis.ModuleUI _scoliosis;
        private EvmeVio.Modules.VisualFindings.Feet.ModuleUI _feet;
    }
}
