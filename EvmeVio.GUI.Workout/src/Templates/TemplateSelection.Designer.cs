namespace EvmeVio.GUI.Workout.Templates
{
    partial class TemplateSelection
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox _comboZiele;
        private System.Windows.Forms.ComboBox _comboLevel;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listBox;
        private System.Windows.Forms.Label _labelZiele;
        private System.Windows.Forms.Label _labelLevel;
        private System.Windows.Forms.Label _labelVorlagen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._comboZiele = new System.Windows.Forms.ComboBox();
            this._comboLevel = new System.Windows.Forms.ComboBox();
            this._listBox = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._labelZiele = new System.Windows.Forms.Label();
            this._labelLevel = new System.Windows.Forms.Label();
            this._labelVorlagen = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _comboZiele
            // 
            this._comboZiele.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._comboZiele.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboZiele.FormattingEnabled = true;
            this._comboZiele.Location = new System.Drawing.Point(10, 34);
            this._comboZiele.Name = "_comboZiele";
            this._comboZiele.Size = new System.Drawing.Size(308, 21);
            this._comboZiele.TabIndex = 0;
            this._comboZiele.SelectedIndexChanged += new System.EventHandler(this.ComboZieleSelectedIndexChanged);
            // 
            // _comboLevel
            // 
            this._comboLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboLevel.FormattingEnabled = true;
            this._comboLevel.Location = new System.Drawing.Point(330, 34);
            this._comboLevel.Name = "_comboLevel";
            this._comboLevel.Size = new System.Drawing.Size(160, 21);
            this._comboLevel.TabIndex = 1;
            this._comboLevel.SelectedIndexChanged += new System.EventHandler(this.ComboLevelSelectedIndexChanged);
            // 
            // _listBox
            // 
            this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBox.FocusOnMouseOver = false;
            this._listBox.FormattingEnabled = true;
            this._listBox.IntegralHeight = false;
            this._listBox.Location = new System.Drawing.Point(10, 79);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(480, 260);
            this._listBox.TabIndex = 2;
            this._listBox.SelectedIndexChanged += new System.EventHandler(this._listBox_SelectedIndexChanged);
            // 
            // _labelZiele
            // 
            this._labelZiele.AutoSize = true;
            this._labelZiele.Location = new System.Drawing.Point(10, 18);
            this._labelZiele.Name = "_labelZiele";
            this._labelZiele.Size = new System.Drawing.Size(65, 13);
            this._labelZiele.TabIndex = 3;
            this._labelZiele.Text = "Trainingsziel";
            // 
            // _labelLevel
            // 
            this._labelLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelLevel.AutoSize = true;
            this._labelLevel.Location = new System.Drawing.Point(328, 18);
            this._labelLevel.Name = "_labelLevel";
            this._labelLevel.Size = new System.Drawing.Size(96, 13);
            this._labelLevel.TabIndex = 4;
            this._labelLevel.Text = "Schwierigkeitsgrad";
            // 
            // _labelVorlagen
            // 
            this._labelVorlagen.AutoSize = true;
            this._labelVorlagen.Location = new System.Drawing.Point(10, 63);
            this._labelVorlagen.Name = "_labelVorlagen";
            this._labelVorlagen.Size = new System.Drawing.Size(112, 13);
            this._labelVorlagen.TabIndex = 5;
            this._labelVorlagen.Text = "vorhandene Vorlagen:";
            // 
            // TemplateSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelVorlagen);
            this.Controls.Add(this._labelLevel);
            this.Controls.Add(this._labelZiele);
            this.Controls.Add(this._listBox);
            this.Controls.Add(this._comboLevel);
            this.Controls.Add(this._comboZiele);
            this.Name = "TemplateSelection";
            this.Size = new System.Drawing.Size(500, 350);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
