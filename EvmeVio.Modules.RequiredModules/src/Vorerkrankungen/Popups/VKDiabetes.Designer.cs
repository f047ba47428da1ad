using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    partial class VKDiabetes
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
            this._lbTyp = new System.Windows.Forms.ListBox();
            this._lbAlter = new System.Windows.Forms.ListBox();
            this._lbBehandlungsart = new System.Windows.Forms.ListBox();
            this._lDynamicTitle = new System.Windows.Forms.Label();
            this._lEmpfehlungen = new System.Windows.Forms.Label();
            this._tbEmpfehlungen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lbTyp
            // 
            this._lbTyp.FormattingEnabled = true;
            this._lbTyp.HorizontalScrollbar = true;
            this._lbTyp.Items.AddRange(new object[] {
            "Typ I",
            "Typ II",
            "- keine Angabe"});
            this._lbTyp.Location = new System.Drawing.Point(256, 35);
            this._lbTyp.Name = "_lbTyp";
            this._lbTyp.Size = new System.Drawing.Size(96, 160);
            this._lbTyp.TabIndex = 13;
            this._lbTyp.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lbAlter
            // 
            this._lbAlter.FormattingEnabled = true;
            this._lbAlter.HorizontalScrollbar = true;
            this._lbAlter.Items.AddRange(new object[] {
            "weniger als 3 Monate",
            "weniger als 6 Monate",
            "weniger als 1 Jahr",
            "weniger als 3 Jahre",
            "älter als 3 Jahre",
            "- keine Angabe"});
            this._lbAlter.Location = new System.Drawing.Point(358, 35);
            this._lbAlter.Name = "_lbAlter";
            this._lbAlter.Size = new System.Drawing.Size(127, 160);
            this._lbAlter.TabIndex = 12;
            this._lbAlter.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lbBehandlungsart
            // 
            this._lbBehandlungsart.FormattingEnabled = true;
            this._lbBehandlungsart.HorizontalScrollbar = true;
            this._lbBehandlungsart.Items.AddRange(new object[] {
            "operativ",
            "konventionell",
            "- keine Angabe"});
            this._lbBehandlungsart.Location = new System.Drawing.Point(491, 35);
            this._lbBehandlungsart.Name = "_lbBehandlungsart";
            this._lbBehandlungsart.Size = new System.Drawing.Size(103, 160);
            this._lbBehandlungsart.TabIndex = 11;
            this._lbBehandlungsart.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lDynamicTitle
            // 
            this._lDynamicTitle.AutoSize = true;
            this._lDynamicTitle.Location = new System.Drawing.Point(3, 0);
            this._lDynamicTitle.Name = "_lDynamicTitle";
            this._lDynamicTitle.Size = new System.Drawing.Size(49, 13);
            this._lDynamicTitle.TabIndex = 10;
            this._lDynamicTitle.Text = "Diabetes";
            // 
            // _lEmpfehlungen
            // 
            this._lEmpfehlungen.AutoSize = true;
            this._lEmpfehlungen.Location = new System.Drawing.Point(3, 202);
            this._lEmpfehlungen.Name = "_lEmpfehlungen";
            this._lEmpfehlungen.Size = new System.Drawing.Size(75, 13);
            this._lEmpfehlungen.TabIndex = 25;
            this._lEmpfehlungen.Text = "Empfehlungen";
            // 
            // _tbEmpfehlungen
            // 
            this._tbEmpfehlungen.Location = new System.Drawing.Point(6, 218);
            this._tbEmpfehlungen.Multiline = true;
            this._tbEmpfehlungen.Name = "_tbEmpfehlungen";
            this._tbEmpfehlungen.Size = new System.Drawing.Size(588, 64);
            this._tbEmpfehlungen.TabIndex = 24;
            this._tbEmpfehlungen.TextChanged += new System.EventHandler(this._tbEmpfehlungen_TextChanged);
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new System.Drawing.Point(491, 218);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(104, 37);
            this._buttonNetDoctor.TabIndex = 26;
            this._buttonNetDoctor.Text = "Suche online...";
            this._buttonNetDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this._buttonNetDoctor_Click);
            // 
            // VKDiabetes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonNetDoctor);
            this.Controls.Add(this._lEmpfehlungen);
            this.Controls.Add(this._tbEmpfehlungen);
            this.Controls.Add(this._lbTyp);
            this.Controls.Add(this._lbAlter);
            this.Controls.Add(this._lbBehandlungsart);
            this.Controls.Add(this._lDynamicTitle);
            this.Name = "VKDiabetes";
            this.Size = new System.Drawing.Size(601, 290);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox _lbTyp;
        private ListBox _lbAlter;
        private ListBox _lbBehandlungsart;
        private Label _lDynamicTitle;
        private Label _lEmpfehlungen;
        private OskTextBox _tbEmpfehlungen;
        private Button _buttonNetDoctor;
    }
}
