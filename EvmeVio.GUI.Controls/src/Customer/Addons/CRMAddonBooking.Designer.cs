namespace EvmeVio.GUI.Controls.Customer.Addons
{
    using System.Windows.Forms;

    partial class CRMAddonBooking
    {
        #region Methods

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
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._comboTypes = new System.Windows.Forms.ComboBox();
            this._comboUnits = new System.Windows.Forms.ComboBox();
            this._buttonGo = new Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._comboTypes);
            this.flowLayoutPanel1.Controls.Add(this._comboUnits);
            this.flowLayoutPanel1.Controls.Add(this._buttonGo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(881, 69);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // _comboTypes
            // 
            this._comboTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboTypes.FormattingEnabled = true;
            this._comboTypes.Location = new System.Drawing.Point(0, 10);
            this._comboTypes.Margin = new System.Windows.Forms.Padding(0, 10, 10, 3);
            this._comboTypes.Name = "_comboTypes";
            this._comboTypes.Size = new System.Drawing.Size(217, 21);
            this._comboTypes.TabIndex = 0;
            this._comboTypes.SelectedIndexChanged += this._comboTypes_SelectedIndexChanged;
            // 
            // _comboUnits
            // 
            this._comboUnits.FormattingEnabled = true;
            this._comboUnits.Location = new System.Drawing.Point(227, 10);
            this._comboUnits.Margin = new System.Windows.Forms.Padding(0, 10, 10, 3);
            this._comboUnits.Name = "_comboUnits";
            this._comboUnits.Size = new System.Drawing.Size(94, 21);
            this._comboUnits.TabIndex = 1;
            // 
            // _buttonGo
            // 
            this._buttonGo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.flowLayoutPanel1.SetFlowBreak(this._buttonGo, true);
            this._buttonGo.ImageId = "icon_okay";
            this._buttonGo.IsSelected = true;
            this._buttonGo.Location = new System.Drawing.Point(331, 3);
            this._buttonGo.Margin = new System.Windows.Forms.Padding(0, 3, 10, 3);
            this._buttonGo.Name = "_buttonGo";
            this._buttonGo.Size = new System.Drawing.Size(99, 37);
            this._buttonGo.TabIndex = 2;
            this._buttonGo.Text = "Buchen";
            this._buttonGo.UseVisualStyleBackColor = true;
            this._buttonGo.Click += this._buttonGo_Click;
            // 
            // CRMAddonBooking
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CRMAddonBooking";
            this.Size = new System.Drawing.Size(881, 69);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion
        #endregion

        #region Variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox _comboTypes;
        private System.Windows.Forms.ComboBox _comboUnits;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonGo;
        #endregion
    }
}
