namespace EvmeVio.Modules.Endurance.HarvardStep
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components = null;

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
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._labelRuhepuls = new System.Windows.Forms.Label();
            this._textRuhepuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelBelastungspuls = new System.Windows.Forms.Label();
            this._textBelastungspuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelErholungspuls = new System.Windows.Forms.Label();
            this._textErholungspuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelUnit1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._labelIndex = new System.Windows.Forms.Label();
            this._labelBelastungspulsText = new System.Windows.Forms.Label();
            this._labelErholungspulsText = new System.Windows.Forms.Label();
            this._textIndex = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._labelDauer = new System.Windows.Forms.Label();
            this._labelAnzahl = new System.Windows.Forms.Label();
            this._labelDauerText = new System.Windows.Forms.Label();
            this._labelAnzahlText = new System.Windows.Forms.Label();
            this._pictureErrorErholungspuls = new System.Windows.Forms.PictureBox();
            this._pictureErrorBelastungspuls = new System.Windows.Forms.PictureBox();
            this._pictureErrorRuhepuls = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorErholungspuls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorBelastungspuls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorRuhepuls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelRuhepuls
            // 
            this._labelRuhepuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRuhepuls.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRuhepuls.Location = new System.Drawing.Point(13, 127);
            this._labelRuhepuls.Name = "_labelRuhepuls";
            this._labelRuhepuls.Size = new System.Drawing.Size(148, 24);
            this._labelRuhepuls.TabIndex = 4;
            this._labelRuhepuls.Text = "Ausgangspuls:";
            this._labelRuhepuls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelRuhepuls.Click += new System.EventHandler(this._labelRuhepuls_Click);
            // 
            // _textRuhepuls
            // 
            this._textRuhepuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textRuhepuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textRuhepuls.Location = new System.Drawing.Point(168, 128);
            this._textRuhepuls.Name = "_textRuhepuls";
            this._textRuhepuls.Size = new System.Drawing.Size(73, 23);
            this._textRuhepuls.TabIndex = 6;
            this._textRuhepuls.TextChanged += new System.EventHandler(this._textRuhepuls_TextChanged);
            // 
            // _labelBelastungspuls
            // 
            this._labelBelastungspuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBelastungspuls.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBelastungspuls.Location = new System.Drawing.Point(14, 159);
            this._labelBelastungspuls.Name = "_labelBelastungspuls";
            this._labelBelastungspuls.Size = new System.Drawing.Size(148, 26);
            this._labelBelastungspuls.TabIndex = 7;
            this._labelBelastungspuls.Text = "Belastungspuls:";
            this._labelBelastungspuls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelBelastungspuls.Click += new System.EventHandler(this._labelBelastungspuls_Click);
            // 
            // _textBelastungspuls
            // 
            this._textBelastungspuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBelastungspuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBelastungspuls.Location = new System.Drawing.Point(168, 161);
            this._textBelastungspuls.Name = "_textBelastungspuls";
            this._textBelastungspuls.Size = new System.Drawing.Size(73, 23);
            this._textBelastungspuls.TabIndex = 8;
            this._textBelastungspuls.TextChanged += new System.EventHandler(this._textBelastungspuls_TextChanged);
            // 
            // _labelErholungspuls
            // 
            this._labelErholungspuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelErholungspuls.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelErholungspuls.Location = new System.Drawing.Point(12, 205);
            this._labelErholungspuls.Name = "_labelErholungspuls";
            this._labelErholungspuls.Size = new System.Drawing.Size(150, 26);
            this._labelErholungspuls.TabIndex = 9;
            this._labelErholungspuls.Text = "Erholungspuls:";
            this._labelErholungspuls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelErholungspuls.Click += new System.EventHandler(this._labelErholungspuls_Click);
            // 
            // _textErholungspuls
            // 
            this._textErholungspuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textErholungspuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textErholungspuls.Location = new System.Drawing.Point(168, 207);
            this._textErholungspuls.Name = "_textErholungspuls";
            this._textErholungspuls.Size = new System.Drawing.Size(73, 23);
            this._textErholungspuls.TabIndex = 10;
            this._textErholungspuls.TextChanged += new System.EventHandler(this._textErholungspuls_TextChanged);
            // 
            // _labelUnit1
            // 
            this._labelUnit1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelUnit1.AutoSize = true;
            this._labelUnit1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelUnit1.Location = new System.Drawing.Point(241, 132);
            this._labelUnit1.Name = "_labelUnit1";
            this._labelUnit1.Size = new System.Drawing.Size(33, 13);
            this._labelUnit1.TabIndex = 21;
            this._labelUnit1.Text = " / min";
            this._labelUnit1.Click += new System.EventHandler(this._labelUnit1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(244, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = " / min";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(244, 211);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = " / min";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // _labelIndex
            // 
            this._labelIndex.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelIndex.Location = new System.Drawing.Point(36, 273);
            this._labelIndex.Name = "_labelIndex";
            this._labelIndex.Size = new System.Drawing.Size(123, 24);
            this._labelIndex.TabIndex = 27;
            this._labelIndex.Text = "Leistungsindex:";
            this._labelIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelBelastungspulsText
            // 
            this._labelBelastungspulsText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBelastungspulsText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBelastungspulsText.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this._labelBelastungspulsText.Location = new System.Drawing.Point(28, 181);
            this._labelBelastungspulsText.Name = "_labelBelastungspulsText";
            this._labelBelastungspulsText.Size = new System.Drawing.Size(133, 23);
            this._labelBelastungspulsText.TabIndex = 28;
            this._labelBelastungspulsText.Text = "(am Ende der 3 Minuten)";
            this._labelBelastungspulsText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelErholungspulsText
            // 
            this._labelErholungspulsText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelErholungspulsText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelErholungspulsText.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this._labelErholungspulsText.Location = new System.Drawing.Point(26, 227);
            this._labelErholungspulsText.Name = "_labelErholungspulsText";
            this._labelErholungspulsText.Size = new System.Drawing.Size(138, 22);
            this._labelErholungspulsText.TabIndex = 29;
            this._labelErholungspulsText.Text = "(1 Minute nach Testende)";
            this._labelErholungspulsText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textIndex
            // 
            this._textIndex.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textIndex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textIndex.Location = new System.Drawing.Point(168, 274);
            this._textIndex.Name = "_textIndex";
            this._textIndex.ReadOnly = true;
            this._textIndex.Size = new System.Drawing.Size(73, 23);
            this._textIndex.TabIndex = 30;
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
            this._pictureScale.Location = new System.Drawing.Point(310, 276);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreen;
            this._pictureScale.Size = new System.Drawing.Size(314, 21);
            this._pictureScale.TabIndex = 31;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _labelDauer
            // 
            this._labelDauer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDauer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDauer.Location = new System.Drawing.Point(11, 47);
            this._labelDauer.Name = "_labelDauer";
            this._labelDauer.Size = new System.Drawing.Size(148, 24);
            this._labelDauer.TabIndex = 33;
            this._labelDauer.Text = "Dauer:";
            this._labelDauer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelDauer.Click += new System.EventHandler(this._labelDauer_Click);
            // 
            // _labelAnzahl
            // 
            this._labelAnzahl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelAnzahl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAnzahl.Location = new System.Drawing.Point(11, 78);
            this._labelAnzahl.Name = "_labelAnzahl";
            this._labelAnzahl.Size = new System.Drawing.Size(148, 24);
            this._labelAnzahl.TabIndex = 34;
            this._labelAnzahl.Text = "Anzahl:";
            this._labelAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelAnzahl.Click += new System.EventHandler(this._labelAnzahl_Click);
            // 
            // _labelDauerText
            // 
            this._labelDauerText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDauerText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDauerText.Location = new System.Drawing.Point(165, 50);
            this._labelDauerText.Name = "_labelDauerText";
            this._labelDauerText.Size = new System.Drawing.Size(138, 19);
            this._labelDauerText.TabIndex = 35;
            this._labelDauerText.Text = "3 Minuten";
            this._labelDauerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelDauerText.Click += new System.EventHandler(this._labelDauerText_Click);
            // 
            // _labelAnzahlText
            // 
            this._labelAnzahlText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelAnzahlText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAnzahlText.Location = new System.Drawing.Point(165, 81);
            this._labelAnzahlText.Name = "_labelAnzahlText";
            this._labelAnzahlText.Size = new System.Drawing.Size(445, 19);
            this._labelAnzahlText.TabIndex = 36;
            this._labelAnzahlText.Text = "90x mit den Beinen hinauf und herunter, d.h. 1x rauf, rauf, runter, runter (120 BPM)";
            this._labelAnzahlText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelAnzahlText.Click += new System.EventHandler(this._labelAnzahlText_Click);
            // 
            // _pictureErrorErholungspuls
            // 
            this._pictureErrorErholungspuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorErholungspuls.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorErholungspuls.Image")));
            this._pictureErrorErholungspuls.Location = new System.Drawing.Point(295, 207);
            this._pictureErrorErholungspuls.Name = "_pictureErrorErholungspuls";
            this._pictureErrorErholungspuls.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorErholungspuls.TabIndex = 26;
            this._pictureErrorErholungspuls.TabStop = false;
            this._pictureErrorErholungspuls.Visible = false;
            // 
            // _pictureErrorBelastungspuls
            // 
            this._pictureErrorBelastungspuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorBelastungspuls.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorBelastungspuls.Image")));
            this._pictureErrorBelastungspuls.Location = new System.Drawing.Point(295, 162);
            this._pictureErrorBelastungspuls.Name = "_pictureErrorBelastungspuls";
            this._pictureErrorBelastungspuls.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorBelastungspuls.TabIndex = 25;
            this._pictureErrorBelastungspuls.TabStop = false;
            this._pictureErrorBelastungspuls.Visible = false;
            // 
            // _pictureErrorRuhepuls
            // 
            this._pictureErrorRuhepuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorRuhepuls.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorRuhepuls.Image")));
            this._pictureErrorRuhepuls.Location = new System.Drawing.Point(295, 129);
            this._pictureErrorRuhepuls.Name = "_pictureErrorRuhepuls";
            this._pictureErrorRuhepuls.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorRuhepuls.TabIndex = 24;
            this._pictureErrorRuhepuls.TabStop = false;
            this._pictureErrorRuhepuls.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = EvmeVio.Modules.Endurance.Properties.Resources.HarvardStep;
            this.pictureBox1.Location = new System.Drawing.Point(333, 107);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(268, 150);
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelAnzahlText);
            this.Controls.Add(this._labelDauerText);
            this.Controls.Add(this._labelAnzahl);
            this.Controls.Add(this._labelDauer);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this._textIndex);
            this.Controls.Add(this._labelErholungspulsText);
            this.Controls.Add(this._labelBelastungspulsText);
            this.Controls.Add(this._labelIndex);
            this.Controls.Add(this._pictureErrorErholungspuls);
            this.Controls.Add(this._pictureErrorBelastungspuls);
            this.Controls.Add(this._pictureErrorRuhepuls);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._labelUnit1);
            this.Controls.Add(this._textErholungspuls);
            this.Controls.Add(this._labelErholungspuls);
            this.Controls.Add(this._textBelastungspuls);
            this.Controls.Add(this._labelBelastungspuls);
            this.Controls.Add(this._textRuhepuls);
            this.Controls.Add(this._labelRuhepuls);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 317);
            this.Controls.SetChildIndex(this._labelRuhepuls, 0);
            this.Controls.SetChildIndex(this._textRuhepuls, 0);
            this.Controls.SetChildIndex(this._labelBelastungspuls, 0);
            this.Controls.SetChildIndex(this._textBelastungspuls, 0);
            this.Controls.SetChildIndex(this._labelErholungspuls, 0);
            this.Controls.SetChildIndex(this._textErholungspuls, 0);
            this.Controls.SetChildIndex(this._labelUnit1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this._pictureErrorRuhepuls, 0);
            this.Controls.SetChildIndex(this._pictureErrorBelastungspuls, 0);
            this.Controls.SetChildIndex(this._pictureErrorErholungspuls, 0);
            this.Controls.SetChildIndex(this._labelIndex, 0);
            this.Controls.SetChildIndex(this._labelBelastungspulsText, 0);
            this.Controls.SetChildIndex(this._labelErholungspulsText, 0);
            this.Controls.SetChildIndex(this._textIndex, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this._labelDauer, 0);
            this.Controls.SetChildIndex(this._labelAnzahl, 0);
            this.Controls.SetChildIndex(this._labelDauerText, 0);
            this.Controls.SetChildIndex(this._labelAnzahlText, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorErholungspuls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorBelastungspuls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorRuhepuls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _labelRuhepuls;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textRuhepuls;
        private System.Windows.Forms.Label _labelBelastungspuls;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBelastungspuls;
        private System.Windows.Forms.Label _labelErholungspuls;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textErholungspuls;
        private System.Windows.Forms.Label _labelUnit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox _pictureErrorRuhepuls;
        private System.Windows.Forms.PictureBox _pictureErrorBelastungspuls;
        private System.Windows.Forms.PictureBox _pictureErrorErholungspuls;
        private System.Windows.Forms.Label _labelIndex;
        private System.Windows.Forms.Label _labelBelastungspulsText;
        private System.Windows.Forms.Label _labelErholungspulsText;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textIndex;
        private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.Label _labelDauer;
        private System.Windows.Forms.Label _labelAnzahl;
        private System.Windows.Forms.Label _labelDauerText;
        private System.Windows.Forms.Label _labelAnzahlText;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
