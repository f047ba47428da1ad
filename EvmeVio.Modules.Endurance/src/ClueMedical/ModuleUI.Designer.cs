using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.Endurance.ClueMedical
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
            ScaleStructure scaleStructure1 = new ScaleStructure();
            DefaultScaleBlock defaultScaleBlock1 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock2 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock3 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock4 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock5 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock6 = new DefaultScaleBlock();
            ScaleStructure scaleStructure2 = new ScaleStructure();
            DefaultScaleBlock defaultScaleBlock7 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock8 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock9 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock10 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock11 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock12 = new DefaultScaleBlock();
            ScaleStructure scaleStructure3 = new ScaleStructure();
            DefaultScaleBlock defaultScaleBlock13 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock14 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock15 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock16 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock17 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock18 = new DefaultScaleBlock();
            ScaleStructure scaleStructure4 = new ScaleStructure();
            DefaultScaleBlock defaultScaleBlock19 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock20 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock21 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock22 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock23 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock24 = new DefaultScaleBlock();
            ScaleStructure scaleStructure5 = new ScaleStructure();
            DefaultScaleBlock defaultScaleBlock25 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock26 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock27 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock28 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock29 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock30 = new DefaultScaleBlock();
            this._scaleVhf = new ScaleControl();
            this._scaleHRVCV = new ScaleControl();
            this._scaleStress = new ScaleControl();
            this._scaleBalance = new ScaleControl();
            this._scaleGesamt = new ScaleControl();
            this._labelVHF = new System.Windows.Forms.Label();
            this._textVHF = new OskTextBox();
            this._textCV = new OskTextBox();
            this.labelHRVCV = new System.Windows.Forms.Label();
            this._textStress = new OskTextBox();
            this.labelStressbelastung = new System.Windows.Forms.Label();
            this._textBalance = new OskTextBox();
            this.labelBalance = new System.Windows.Forms.Label();
            this._textGesamt = new OskTextBox();
            this.labelGesamt = new System.Windows.Forms.Label();
            this._pictureMessung = new System.Windows.Forms.PictureBox();
            this._groupInterfaces = new FilledGroupBox();
            this._textDatum = new OskTextBox();
            this.labelAufnahmezeit = new System.Windows.Forms.Label();
            this._textNr = new OskTextBox();
            this.labelJournalNr = new System.Windows.Forms.Label();
            this._butClueMedical = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._textVHFDescription = new OskTextBox();
            this._textCVDescription = new OskTextBox();
            this._groupMessung = new FilledGroupBox();
            this._textBalanceData = new OskTextBox();
            this._worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this._pictureMessung)).BeginInit();
            this._groupInterfaces.SuspendLayout();
            this._groupMessung.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scaleVhf
            // 
            this._scaleVhf.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleVhf.Animate = true;
            scaleStructure1.Blocks = new ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._scaleVhf.CustomStructure = scaleStructure1;
            this._scaleVhf.Location = new System.Drawing.Point(354, 150);
            this._scaleVhf.Name = "_scaleVhf";
            this._scaleVhf.RenderValue = true;
            this._scaleVhf.ScaleStructureType = ScaleType.DarkredRedOrangeYellowGreen;
            this._scaleVhf.Size = new System.Drawing.Size(277, 21);
            this._scaleVhf.TabIndex = 28;
            this._scaleVhf.TabStop = false;
            this._scaleVhf.Value = -1;
            // 
            // _scaleHRVCV
            // 
            this._scaleHRVCV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleHRVCV.Animate = true;
            scaleStructure2.Blocks = new ScaleBlock[] {
                defaultScaleBlock7,
                defaultScaleBlock8,
                defaultScaleBlock9,
                defaultScaleBlock10,
                defaultScaleBlock11,
                defaultScaleBlock12};
            scaleStructure2.Id = null;
            this._scaleHRVCV.CustomStructure = scaleStructure2;
            this._scaleHRVCV.Location = new System.Drawing.Point(354, 225);
            this._scaleHRVCV.Name = "_scaleHRVCV";
            this._scaleHRVCV.RenderValue = true;
            this._scaleHRVCV.ScaleStructureType = ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
            this._scaleHRVCV.Size = new System.Drawing.Size(277, 21);
            this._scaleHRVCV.TabIndex = 29;
            this._scaleHRVCV.TabStop = false;
            this._scaleHRVCV.Value = -1;
            // 
            // _scaleStress
            // 
            this._scaleStress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleStress.Animate = true;
            scaleStructure3.Blocks = new ScaleBlock[] {
                defaultScaleBlock13,
                defaultScaleBlock14,
                defaultScaleBlock15,
                defaultScaleBlock16,
                defaultScaleBlock17,
                defaultScaleBlock18};
            scaleStructure3.Id = null;
            this._scaleStress.CustomStructure = scaleStructure3;
            this._scaleStress.Location = new System.Drawing.Point(351, 297);
            this._scaleStress.Name = "_scaleStress";
            this._scaleStress.RenderValue = true;
            this._scaleStress.ScaleStructureType = ScaleType.DarkredRedOrangeYellowGreen;
            this._scaleStress.Size = new System.Drawing.Size(277, 21);
            this._scaleStress.TabIndex = 30;
            this._scaleStress.TabStop = false;
            this._scaleStress.Value = -1;
            // 
            // _scaleBalance
            // 
            this._scaleBalance.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleBalance.Animate = true;
            scaleStructure4.Blocks = new ScaleBlock[] {
                defaultScaleBlock19,
                defaultScaleBlock20,
                defaultScaleBlock21,
                defaultScaleBlock22,
                defaultScaleBlock23,
                defaultScaleBlock24};
            scaleStructure4.Id = null;
            this._scaleBalance.CustomStructure = scaleStructure4;
            this._scaleBalance.Location = new System.Drawing.Point(351, 368);
            this._scaleBalance.Name = "_scaleBalance";
            this._scaleBalance.RenderValue = true;
            this._scaleBalance.ScaleStructureType = ScaleType.RedYellowGreen;
            this._scaleBalance.Size = new System.Drawing.Size(277, 22);
            this._scaleBalance.TabIndex = 31;
            this._scaleBalance.TabStop = false;
            this._scaleBalance.Value = -1;
            // 
            // _scaleGesamt
            // 
            this._scaleGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleGesamt.Animate = true;
            scaleStructure5.Blocks = new ScaleBlock[] {
                defaultScaleBlock25,
                defaultScaleBlock26,
                defaultScaleBlock27,
                defaultScaleBlock28,
                defaultScaleBlock29,
                defaultScaleBlock30};
            scaleStructure5.Id = null;
            this._scaleGesamt.CustomStructure = scaleStructure5;
            this._scaleGesamt.Location = new System.Drawing.Point(351, 439);
            this._scaleGesamt.Name = "_scaleGesamt";
            this._scaleGesamt.RenderValue = true;
            this._scaleGesamt.ScaleStructureType = ScaleType.DarkredRedOrangeYellowGreen;
            this._scaleGesamt.Size = new System.Drawing.Size(277, 22);
            this._scaleGesamt.TabIndex = 32;
            this._scaleGesamt.TabStop = false;
            this._scaleGesamt.Value = -1;
            // 
            // _labelVHF
            // 
            this._labelVHF.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelVHF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelVHF.Location = new System.Drawing.Point(63, 149);
            this._labelVHF.Name = "_labelVHF";
            this._labelVHF.Size = new System.Drawing.Size(122, 23);
            this._labelVHF.TabIndex = 33;
            this._labelVHF.Text = "Herzstress (VHF):";
            this._labelVHF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textVHF
            // 
            this._textVHF.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textVHF.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textVHF.Location = new System.Drawing.Point(191, 149);
            this._textVHF.Name = "_textVHF";
            this._textVHF.ReadOnly = true;
            this._textVHF.Size = new System.Drawing.Size(91, 23);
            this._textVHF.TabIndex = 34;
            // 
            // _textCV
            // 
            this._textCV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textCV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCV.Location = new System.Drawing.Point(191, 223);
            this._textCV.Name = "_textCV";
            this._textCV.ReadOnly = true;
            this._textCV.Size = new System.Drawing.Size(91, 23);
            this._textCV.TabIndex = 36;
            // 
            // labelHRVCV
            // 
            this.labelHRVCV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelHRVCV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHRVCV.Location = new System.Drawing.Point(81, 223);
            this.labelHRVCV.Name = "labelHRVCV";
            this.labelHRVCV.Size = new System.Drawing.Size(104, 22);
            this.labelHRVCV.TabIndex = 35;
            this.labelHRVCV.Text = "HRV-CV:";
            this.labelHRVCV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textStress
            // 
            this._textStress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textStress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textStress.Location = new System.Drawing.Point(193, 324);
            this._textStress.Name = "_textStress";
            this._textStress.ReadOnly = true;
            this._textStress.Size = new System.Drawing.Size(438, 23);
            this._textStress.TabIndex = 38;
            // 
            // labelStressbelastung
            // 
            this.labelStressbelastung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelStressbelastung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStressbelastung.Location = new System.Drawing.Point(71, 296);
            this.labelStressbelastung.Name = "labelStressbelastung";
            this.labelStressbelastung.Size = new System.Drawing.Size(114, 24);
            this.labelStressbelastung.TabIndex = 37;
            this.labelStressbelastung.Text = "Stressbelastung:";
            this.labelStressbelastung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBalance
            // 
            this._textBalance.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBalance.Location = new System.Drawing.Point(193, 398);
            this._textBalance.Name = "_textBalance";
            this._textBalance.ReadOnly = true;
            this._textBalance.Size = new System.Drawing.Size(438, 23);
            this._textBalance.TabIndex = 40;
            // 
            // labelBalance
            // 
            this.labelBalance.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBalance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBalance.Location = new System.Drawing.Point(81, 366);
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Size = new System.Drawing.Size(104, 23);
            this.labelBalance.TabIndex = 39;
            this.labelBalance.Text = "Balance:";
            this.labelBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textGesamt
            // 
            this._textGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textGesamt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textGesamt.Location = new System.Drawing.Point(193, 467);
            this._textGesamt.Name = "_textGesamt";
            this._textGesamt.ReadOnly = true;
            this._textGesamt.Size = new System.Drawing.Size(438, 23);
            this._textGesamt.TabIndex = 42;
            // 
            // labelGesamt
            // 
            this.labelGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelGesamt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGesamt.Location = new System.Drawing.Point(81, 435);
            this.labelGesamt.Name = "labelGesamt";
            this.labelGesamt.Size = new System.Drawing.Size(104, 24);
            this.labelGesamt.TabIndex = 41;
            this.labelGesamt.Text = "Gesamturteil:";
            this.labelGesamt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureMessung
            // 
            this._pictureMessung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pictureMessung.BackColor = System.Drawing.Color.White;
            this._pictureMessung.Location = new System.Drawing.Point(6, 22);
            this._pictureMessung.Name = "_pictureMessung";
            this._pictureMessung.Size = new System.Drawing.Size(569, 250);
            this._pictureMessung.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureMessung.TabIndex = 43;
            this._pictureMessung.TabStop = false;
            // 
            // _groupInterfaces
            // 
            this._groupInterfaces.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupInterfaces.Controls.Add(this._textDatum);
            this._groupInterfaces.Controls.Add(this.labelAufnahmezeit);
            this._groupInterfaces.Controls.Add(this._textNr);
            this._groupInterfaces.Controls.Add(this.labelJournalNr);
            this._groupInterfaces.Controls.Add(this._butClueMedical);
            this._groupInterfaces.FillWidth = -1;
            this._groupInterfaces.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupInterfaces.GroupBackColor = System.Drawing.Color.White;
            this._groupInterfaces.GroupBackColorLight = System.Drawing.Color.White;
            this._groupInterfaces.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupInterfaces.Location = new System.Drawing.Point(50, 39);
            this._groupInterfaces.Name = "_groupInterfaces";
            this._groupInterfaces.Size = new System.Drawing.Size(581, 89);
            this._groupInterfaces.TabIndex = 45;
            this._groupInterfaces.TabStop = false;
            this._groupInterfaces.Text = "Messung holen";
            // 
            // _textDatum
            // 
            this._textDatum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textDatum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textDatum.Location = new System.Drawing.Point(141, 56);
            this._textDatum.Name = "_textDatum";
            this._textDatum.ReadOnly = true;
            this._textDatum.Size = new System.Drawing.Size(247, 23);
            this._textDatum.TabIndex = 37;
            // 
            // labelAufnahmezeit
            // 
            this.labelAufnahmezeit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAufnahmezeit.BackColor = System.Drawing.Color.White;
            this.labelAufnahmezeit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAufnahmezeit.Location = new System.Drawing.Point(13, 56);
            this.labelAufnahmezeit.Name = "labelAufnahmezeit";
            this.labelAufnahmezeit.Size = new System.Drawing.Size(122, 23);
            this.labelAufnahmezeit.TabIndex = 36;
            this.labelAufnahmezeit.Text = "Aufnahmezeit:";
            this.labelAufnahmezeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textNr
            // 
            this._textNr.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textNr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textNr.Location = new System.Drawing.Point(141, 24);
            this._textNr.Name = "_textNr";
            this._textNr.ReadOnly = true;
            this._textNr.Size = new System.Drawing.Size(247, 23);
            this._textNr.TabIndex = 35;
            // 
            // labelJournalNr
            // 
            this.labelJournalNr.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelJournalNr.BackColor = System.Drawing.Color.White;
            this.labelJournalNr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJournalNr.Location = new System.Drawing.Point(13, 24);
            this.labelJournalNr.Name = "labelJournalNr";
            this.labelJournalNr.Size = new System.Drawing.Size(122, 23);
            this.labelJournalNr.TabIndex = 34;
            this.labelJournalNr.Text = "Journal Nr.:";
            this.labelJournalNr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _butClueMedical
            // 
            this._butClueMedical.BackColor = System.Drawing.Color.White;
            this._butClueMedical.Cursor = System.Windows.Forms.Cursors.Hand;
            this._butClueMedical.Enabled = false;
            this._butClueMedical.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.ClueMedical;
            this._butClueMedical.Location = new System.Drawing.Point(419, 24);
            this._butClueMedical.Name = "_butClueMedical";
            this._butClueMedical.Size = new System.Drawing.Size(159, 58);
            this._butClueMedical.TabIndex = 15;
            this._butClueMedical.UseVisualStyleBackColor = false;
            this._butClueMedical.Click += new System.EventHandler(this.ButClueMedicalClick);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(288, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 26);
            this.label6.TabIndex = 46;
            this.label6.Text = "ms";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(288, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 26);
            this.label7.TabIndex = 47;
            this.label7.Text = "%";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textVHFDescription
            // 
            this._textVHFDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textVHFDescription.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textVHFDescription.Location = new System.Drawing.Point(191, 181);
            this._textVHFDescription.Name = "_textVHFDescription";
            this._textVHFDescription.ReadOnly = true;
            this._textVHFDescription.Size = new System.Drawing.Size(435, 23);
            this._textVHFDescription.TabIndex = 49;
            // 
            // _textCVDescription
            // 
            this._textCVDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textCVDescription.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCVDescription.Location = new System.Drawing.Point(191, 255);
            this._textCVDescription.Name = "_textCVDescription";
            this._textCVDescription.ReadOnly = true;
            this._textCVDescription.Size = new System.Drawing.Size(437, 23);
            this._textCVDescription.TabIndex = 50;
            // 
            // _groupMessung
            // 
            this._groupMessung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupMessung.Controls.Add(this._pictureMessung);
            this._groupMessung.FillWidth = -1;
            this._groupMessung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupMessung.GroupBackColor = System.Drawing.Color.White;
            this._groupMessung.GroupBackColorLight = System.Drawing.Color.White;
            this._groupMessung.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupMessung.Location = new System.Drawing.Point(50, 506);
            this._groupMessung.Name = "_groupMessung";
            this._groupMessung.Size = new System.Drawing.Size(581, 277);
            this._groupMessung.TabIndex = 51;
            this._groupMessung.TabStop = false;
            this._groupMessung.Text = "Messung";
            // 
            // _textBalanceData
            // 
            this._textBalanceData.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBalanceData.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBalanceData.Location = new System.Drawing.Point(193, 366);
            this._textBalanceData.Name = "_textBalanceData";
            this._textBalanceData.ReadOnly = true;
            this._textBalanceData.Size = new System.Drawing.Size(91, 23);
            this._textBalanceData.TabIndex = 52;
            // 
            // _worker
            // 
            this._worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WorkerDoWork);
            this._worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WorkerRunWorkerCompleted);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textBalanceData);
            this.Controls.Add(this._groupMessung);
            this.Controls.Add(this._textCVDescription);
            this.Controls.Add(this._textVHFDescription);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._groupInterfaces);
            this.Controls.Add(this._textGesamt);
            this.Controls.Add(this.labelGesamt);
            this.Controls.Add(this._textBalance);
            this.Controls.Add(this.labelBalance);
            this.Controls.Add(this._textStress);
            this.Controls.Add(this.labelStressbelastung);
            this.Controls.Add(this._textCV);
            this.Controls.Add(this.labelHRVCV);
            this.Controls.Add(this._textVHF);
            this.Controls.Add(this._labelVHF);
            this.Controls.Add(this._scaleGesamt);
            this.Controls.Add(this._scaleBalance);
            this.Controls.Add(this._scaleStress);
            this.Controls.Add(this._scaleHRVCV);
            this.Controls.Add(this._scaleVhf);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 794);
            this.Controls.SetChildIndex(this._scaleVhf, 0);
            this.Controls.SetChildIndex(this._scaleHRVCV, 0);
            this.Controls.SetChildIndex(this._scaleStress, 0);
            this.Controls.SetChildIndex(this._scaleBalance, 0);
            this.Controls.SetChildIndex(this._scaleGesamt, 0);
            this.Controls.SetChildIndex(this._labelVHF, 0);
            this.Controls.SetChildIndex(this._textVHF, 0);
            this.Controls.SetChildIndex(this.labelHRVCV, 0);
            this.Controls.SetChildIndex(this._textCV, 0);
            this.Controls.SetChildIndex(this.labelStressbelastung, 0);
            this.Controls.SetChildIndex(this._textStress, 0);
            this.Controls.SetChildIndex(this.labelBalance, 0);
            this.Controls.SetChildIndex(this._textBalance, 0);
            this.Controls.SetChildIndex(this.labelGesamt, 0);
            this.Controls.SetChildIndex(this._textGesamt, 0);
            this.Controls.SetChildIndex(this._groupInterfaces, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this._textVHFDescription, 0);
            this.Controls.SetChildIndex(this._textCVDescription, 0);
            this.Controls.SetChildIndex(this._groupMessung, 0);
            this.Controls.SetChildIndex(this._textBalanceData, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pictureMessung)).EndInit();
            this._groupInterfaces.ResumeLayout(false);
            this._groupInterfaces.PerformLayout();
            this._groupMessung.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ScaleControl _scaleVhf;
        private ScaleControl _scaleHRVCV;
        private ScaleControl _scaleStress;
        private ScaleControl _scaleBalance;
        private ScaleControl _scaleGesamt;
        private System.Windows.Forms.Label _labelVHF;
        private OskTextBox _textVHF;
        private OskTextBox _textCV;
        private System.Windows.Forms.Label labelHRVCV;
        private OskTextBox _textStress;
        private System.Windows.Forms.Label labelStressbelastung;
        private OskTextBox _textBalance;
        private System.Windows.Forms.Label labelBalance;
        private OskTextBox _textGesamt;
        private System.Windows.Forms.Label labelGesamt;
        private System.Windows.Forms.PictureBox _pictureMessung;
        private FilledGroupBox _groupInterfaces;
        private System.Windows.Forms.Button _butClueMedical;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private OskTextBox _textDatum;
        private System.Windows.Forms.Label labelAufnahmezeit;
        private OskTextBox _textNr;
        private System.Windows.Forms.Label labelJournalNr;
        private OskTextBox _textVHFDescription;
        private OskTextBox _textCVDescription;
        private FilledGroupBox _groupMessung;
        private OskTextBox _textBalanceData;
        private System.ComponentModel.BackgroundWorker _worker;
    }
}
