using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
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
        /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private VorerkrankungInputControl _VorerkrankungenInput;
        private System.Windows.Forms.ListBox _lvPossibleAilments;
        private System.Windows.Forms.ListBox _lvPossibleICD;
        private EvmeVioListBox _lvAilments;
        private ContentGroupBox _group;
        private System.Windows.Forms.Button _buttonDelete;
        private System.Windows.Forms.Panel backgroundPanel;
        private System.Windows.Forms.Button _buttonNetDoctor;
        private System.Windows.Forms.Button _buttonNetDoctorSymptome;
        private System.Windows.Forms.Label _labelHeaderText;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._lvPossibleAilments = new System.Windows.Forms.ListBox();
            this._lvPossibleICD = new System.Windows.Forms.ListBox();
            this._group = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.backgroundPanel = new System.Windows.Forms.Panel();
            this._labelHeaderText = new System.Windows.Forms.Label();
            this._buttonNetDoctorSymptome = new System.Windows.Forms.Button();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
            this._VorerkrankungenInput = new EvmeVio.Modules.RequiredModules.Vorerkrankungen.VorerkrankungInputControl();
            this._buttonDelete = new System.Windows.Forms.Button();
            this._lvAilments = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this.backgroundPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lvPossibleAilments
            // 
            this._lvPossibleAilments.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lvPossibleAilments.Location = new System.Drawing.Point(69, 136);
            this._lvPossibleAilments.Name = "_lvPossibleAilments";
            this._lvPossibleAilments.Size = new System.Drawing.Size(256, 147);
            this._lvPossibleAilments.TabIndex = 2;
            this._lvPossibleAilments.Visible = false;
            this._lvPossibleAilments.SelectedIndexChanged += new System.EventHandler(this._lvPossibleAilments_SelectedIndexChanged);
            this._lvPossibleAilments.DoubleClick += new System.EventHandler(this.PossibleAilmentSelected);
            this._lvPossibleAilments.Enter += new System.EventHandler(this._VorerkrankungenInput_Enter);
            this._lvPossibleAilments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._lvPossibleAilments_KeyPress);
            // 
            // _lvPossibleICD
            // 
            this._lvPossibleICD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lvPossibleICD.Location = new System.Drawing.Point(333, 136);
            this._lvPossibleICD.Name = "_lvPossibleICD";
            this._lvPossibleICD.Size = new System.Drawing.Size(117, 147);
            this._lvPossibleICD.TabIndex = 3;
            this._lvPossibleICD.Visible = false;
            this._lvPossibleICD.SelectedIndexChanged += new System.EventHandler(this._lvPossibleICD_SelectedIndexChanged);
            this._lvPossibleICD.DoubleClick += new System.EventHandler(this.PossibleICD10Selected);
            this._lvPossibleICD.Enter += new System.EventHandler(this._VorerkrankungenInput_Enter);
            this._lvPossibleICD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._lvPossibleICD_KeyPress);
            // 
            // _group
            // 
            this._group.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._group.Clickable = true;
            this._group.DrawLine = true;
            this._group.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._group.Location = new System.Drawing.Point(50, 171);
            this._group.Name = "_group";
            this._group.Size = new System.Drawing.Size(578, 14);
            this._group.TabIndex = 5;
            this._group.TabStop = false;
            this._group.Text = "Dokumentierte Vorerkrankungen:";
            // 
            // backgroundPanel
            // 
            this.backgroundPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.backgroundPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.backgroundPanel.Controls.Add(this._labelHeaderText);
            this.backgroundPanel.Controls.Add(this._buttonNetDoctorSymptome);
            this.backgroundPanel.Controls.Add(this._buttonNetDoctor);
            this.backgroundPanel.Controls.Add(this._VorerkrankungenInput);
            this.backgroundPanel.Location = new System.Drawing.Point(50, 43);
            this.backgroundPanel.Name = "backgroundPanel";
            this.backgroundPanel.Size = new System.Drawing.Size(581, 122);
            this.backgroundPanel.TabIndex = 7;
            // 
            // _labelHeaderText
            // 
            this._labelHeaderText.Location = new System.Drawing.Point(16, 8);
            this._labelHeaderText.Name = "_labelHeaderText";
            this._labelHeaderText.Size = new System.Drawing.Size(562, 34);
            this._labelHeaderText.TabIndex = 11;
            this._labelHeaderText.Text = "Bitte tragen Sie hier sämtliche bekannten Vorerkrankungen ein.";
            // 
            // _buttonNetDoctorSymptome
            // 
            this._buttonNetDoctorSymptome.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctorSymptome.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonNetDoctorSymptome.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctorSymptome.Location = new System.Drawing.Point(422, 61);
            this._buttonNetDoctorSymptome.Name = "_buttonNetDoctorSymptome";
            this._buttonNetDoctorSymptome.Size = new System.Drawing.Size(156, 47);
            this._buttonNetDoctorSymptome.TabIndex = 10;
            this._buttonNetDoctorSymptome.Text = "online nach Symptom suchen...";
            this._buttonNetDoctorSymptome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctorSymptome.UseVisualStyleBackColor = true;
            this._buttonNetDoctorSymptome.Visible = false;
            this._buttonNetDoctorSymptome.Click += new System.EventHandler(this._buttonNetDoctorSymptome_Click);
            this._buttonNetDoctorSymptome.Enter += new System.EventHandler(this._VorerkrankungenInput_Enter);
            this._buttonNetDoctorSymptome.Leave += new System.EventHandler(this._VorerkrankungenInput_Leave);
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonNetDoctor.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new System.Drawing.Point(422, 8);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(156, 47);
            this._buttonNetDoctor.TabIndex = 3;
            this._buttonNetDoctor.Text = "online nach Krankheit suchen...";
            this._buttonNetDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this._buttonNetDoctor_Click);
            this._buttonNetDoctor.Enter += new System.EventHandler(this._VorerkrankungenInput_Enter);
            this._buttonNetDoctor.Leave += new System.EventHandler(this._VorerkrankungenInput_Leave);
            // 
            // _VorerkrankungenInput
            // 
            this._VorerkrankungenInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._VorerkrankungenInput.AutoSize = true;
            this._VorerkrankungenInput.BackColor = System.Drawing.Color.Transparent;
            this._VorerkrankungenInput.Location = new System.Drawing.Point(12, 45);
            this._VorerkrankungenInput.Name = "_VorerkrankungenInput";
            this._VorerkrankungenInput.Size = new System.Drawing.Size(397, 49);
            this._VorerkrankungenInput.TabIndex = 1;
            this._VorerkrankungenInput.Enter += new System.EventHandler(this._VorerkrankungenInput_Enter);
            this._VorerkrankungenInput.Leave += new System.EventHandler(this._VorerkrankungenInput_Leave);
            // 
            // _buttonDelete
            // 
            this._buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonDelete.Enabled = false;
            this._buttonDelete.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.cross;
            this._buttonDelete.Location = new System.Drawing.Point(62, 364);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.Size = new System.Drawing.Size(141, 34);
            this._buttonDelete.TabIndex = 6;
            this._buttonDelete.Text = "Krankheit löschen";
            this._buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Click += new System.EventHandler(this._buttonDelete_Click);
            // 
            // _lvAilments
            // 
            this._lvAilments.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lvAilments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lvAilments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._lvAilments.FocusOnMouseOver = false;
            this._lvAilments.ItemHeight = 35;
            this._lvAilments.Location = new System.Drawing.Point(62, 183);
            this._lvAilments.Name = "_lvAilments";
            this._lvAilments.Size = new System.Drawing.Size(566, 175);
            this._lvAilments.TabIndex = 4;
            this._lvAilments.SelectedIndexChanged += new System.EventHandler(this._lvAilments_SelectedIndexChanged);
            this._lvAilments.Enter += new System.EventHandler(this._VorerkrankungenInput_Enter);
            this._lvAilments.Leave += new System.EventHandler(this._lvAilments_Leave);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lvPossibleICD);
            this.Controls.Add(this._lvPossibleAilments);
            this.Controls.Add(this.backgroundPanel);
            this.Controls.Add(this._lvAilments);
            this.Controls.Add(this._group);
            this.Controls.Add(this._buttonDelete);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 413);
            this.Controls.SetChildIndex(this._buttonDelete, 0);
            this.Controls.SetChildIndex(this._group, 0);
            this.Controls.SetChildIndex(this._lvAilments, 0);
            this.Controls.SetChildIndex(this.backgroundPanel, 0);
            this.Controls.SetChildIndex(this._lvPossibleAilments, 0);
            this.Controls.SetChildIndex(this._lvPossibleICD, 0);
            this.backgroundPanel.ResumeLayout(false);
            this.backgroundPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
