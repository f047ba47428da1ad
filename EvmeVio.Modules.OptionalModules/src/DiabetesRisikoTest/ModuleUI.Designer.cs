namespace EvmeVio.Modules.OptionalModules.DiabetesRisikoTest
{
    partial class ModuleUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure2 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock12 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock13 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock14 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock15 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock16 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this.groupPoints = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._pictureDiabetesGeschwister = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this._tbDiabetesGeschwister = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._comboMeasureType = new System.Windows.Forms.ComboBox();
            this._pictureDiabetesEltern = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbGlukose = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbDiabetesEltern = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._labelBasispunkte = new System.Windows.Forms.Label();
            this._labelBeschreibung = new System.Windows.Forms.Label();
            this._tbAlter = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbBewegung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pbError = new System.Windows.Forms.PictureBox();
            this._tbBluthochdruck = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureTaillenumfang = new System.Windows.Forms.PictureBox();
            this._tbVollkorn = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelFrauen = new System.Windows.Forms.Label();
            this._tbFleischkonsum = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbTaillenumfang = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbKaffee = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureKoerpergroesse = new System.Windows.Forms.PictureBox();
            this._tbRauchen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelCholesterin = new System.Windows.Forms.Label();
            this._labelVorbelastung = new System.Windows.Forms.Label();
            this._tbKoerpergroesse = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelBewegung = new System.Windows.Forms.Label();
            this._pictureRauchen = new System.Windows.Forms.PictureBox();
            this._labelRaucher = new System.Windows.Forms.Label();
            this._pictureKaffee = new System.Windows.Forms.PictureBox();
            this._labelDiabetes = new System.Windows.Forms.Label();
            this._pictureFleischkonsum = new System.Windows.Forms.PictureBox();
            this._labelBMI = new System.Windows.Forms.Label();
            this._pictureVollkorn = new System.Windows.Forms.PictureBox();
            this._labelBlutdruck = new System.Windows.Forms.Label();
            this._pictureBluthochdruck = new System.Windows.Forms.PictureBox();
            this._pictureAlter = new System.Windows.Forms.PictureBox();
            this._pictureBewegung = new System.Windows.Forms.PictureBox();
            this._textPoints = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelMax = new System.Windows.Forms.Label();
            this._labelPunkte = new System.Windows.Forms.Label();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._labelRisc = new System.Windows.Forms.Label();
            this._labelResult = new System.Windows.Forms.Label();
            this._labelHints = new System.Windows.Forms.Label();
            this._groupResult = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._scaleRiscIndex = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._cbNoEvaluation = new System.Windows.Forms.CheckBox();
            this.groupPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDiabetesGeschwister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDiabetesEltern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureTaillenumfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureKoerpergroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureRauchen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureKaffee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureFleischkonsum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureVollkorn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBluthochdruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureAlter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBewegung)).BeginInit();
            this._groupResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPoints
            // 
            this.groupPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupPoints.BackColor = System.Drawing.Color.White;
            this.groupPoints.Collapsible = false;
            this.groupPoints.Controls.Add(this._pictureDiabetesGeschwister);
            this.groupPoints.Controls.Add(this.label2);
            this.groupPoints.Controls.Add(this._tbDiabetesGeschwister);
            this.groupPoints.Controls.Add(this._comboMeasureType);
            this.groupPoints.Controls.Add(this._pictureDiabetesEltern);
            this.groupPoints.Controls.Add(this.label1);
            this.groupPoints.Controls.Add(this._tbGlukose);
            this.groupPoints.Controls.Add(this._tbDiabetesEltern);
            this.groupPoints.Controls.Add(this.label3);
            this.groupPoints.Controls.Add(this._labelBasispunkte);
            this.groupPoints.Controls.Add(this._labelBeschreibung);
            this.groupPoints.Controls.Add(this._tbAlter);
            this.groupPoints.Controls.Add(this._tbBewegung);
            this.groupPoints.Controls.Add(this._pbError);
            this.groupPoints.Controls.Add(this._tbBluthochdruck);
            this.groupPoints.Controls.Add(this._pictureTaillenumfang);
            this.groupPoints.Controls.Add(this._tbVollkorn);
            this.groupPoints.Controls.Add(this._labelFrauen);
            this.groupPoints.Controls.Add(this._tbFleischkonsum);
            this.groupPoints.Controls.Add(this._tbTaillenumfang);
            this.groupPoints.Controls.Add(this._tbKaffee);
            this.groupPoints.Controls.Add(this._pictureKoerpergroesse);
            this.groupPoints.Controls.Add(this._tbRauchen);
            this.groupPoints.Controls.Add(this._labelCholesterin);
            this.groupPoints.Controls.Add(this._labelVorbelastung);
            this.groupPoints.Controls.Add(this._tbKoerpergroesse);
            this.groupPoints.Controls.Add(this._labelBewegung);
            this.groupPoints.Controls.Add(this._pictureRauchen);
            this.groupPoints.Controls.Add(this._labelRaucher);
            this.groupPoints.Controls.Add(this._pictureKaffee);
            this.groupPoints.Controls.Add(this._labelDiabetes);
            this.groupPoints.Controls.Add(this._pictureFleischkonsum);
            this.groupPoints.Controls.Add(this._labelBMI);
            this.groupPoints.Controls.Add(this._pictureVollkorn);
            this.groupPoints.Controls.Add(this._labelBlutdruck);
            this.groupPoints.Controls.Add(this._pictureBluthochdruck);
            this.groupPoints.Controls.Add(this._pictureAlter);
            this.groupPoints.Controls.Add(this._pictureBewegung);
            this.groupPoints.FillWidth = -1;
            this.groupPoints.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupPoints.GroupBackColor = System.Drawing.Color.White;
            this.groupPoints.GroupBackColorLight = System.Drawing.Color.White;
            this.groupPoints.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this.groupPoints.IsCollapsed = false;
            this.groupPoints.Location = new System.Drawing.Point(55, 90);
            this.groupPoints.Name = "groupPoints";
            this.groupPoints.NotCollapsedHeight = 0;
            this.groupPoints.Size = new System.Drawing.Size(581, 318);
            this.groupPoints.TabIndex = 59;
            this.groupPoints.TabStop = false;
            this.groupPoints.Text = "Punkteverteilung";
            // 
            // _pictureDiabetesGeschwister
            // 
            this._pictureDiabetesGeschwister.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDiabetesGeschwister.BackColor = System.Drawing.Color.Transparent;
            this._pictureDiabetesGeschwister.Location = new System.Drawing.Point(466, 156);
            this._pictureDiabetesGeschwister.Name = "_pictureDiabetesGeschwister";
            this._pictureDiabetesGeschwister.Size = new System.Drawing.Size(21, 20);
            this._pictureDiabetesGeschwister.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDiabetesGeschwister.TabIndex = 62;
            this._pictureDiabetesGeschwister.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(266, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 22);
            this.label2.TabIndex = 61;
            this.label2.Text = "Diabetes bei Geschwistern:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbDiabetesGeschwister
            // 
            this._tbDiabetesGeschwister.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDiabetesGeschwister.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbDiabetesGeschwister.Location = new System.Drawing.Point(417, 155);
            this._tbDiabetesGeschwister.Name = "_tbDiabetesGeschwister";
            this._tbDiabetesGeschwister.ReadOnly = true;
            this._tbDiabetesGeschwister.Size = new System.Drawing.Size(40, 21);
            this._tbDiabetesGeschwister.TabIndex = 60;
            // 
            // _comboMeasureType
            // 
            this._comboMeasureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboMeasureType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._comboMeasureType.FormattingEnabled = true;
            this._comboMeasureType.Location = new System.Drawing.Point(225, 279);
            this._comboMeasureType.Name = "_comboMeasureType";
            this._comboMeasureType.Size = new System.Drawing.Size(261, 21);
            this._comboMeasureType.TabIndex = 69;
            this._comboMeasureType.SelectedIndexChanged += new System.EventHandler(this._comboMeasureType_SelectedIndexChanged);
            // 
            // _pictureDiabetesEltern
            // 
            this._pictureDiabetesEltern.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDiabetesEltern.BackColor = System.Drawing.Color.Transparent;
            this._pictureDiabetesEltern.Location = new System.Drawing.Point(466, 126);
            this._pictureDiabetesEltern.Name = "_pictureDiabetesEltern";
            this._pictureDiabetesEltern.Size = new System.Drawing.Size(21, 20);
            this._pictureDiabetesEltern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDiabetesEltern.TabIndex = 59;
            this._pictureDiabetesEltern.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(266, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 22);
            this.label1.TabIndex = 58;
            this.label1.Text = "Diabetes bei den Eltern:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbGlukose
            // 
            this._tbGlukose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbGlukose.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._tbGlukose.Location = new System.Drawing.Point(149, 279);
            this._tbGlukose.Name = "_tbGlukose";
            this._tbGlukose.Size = new System.Drawing.Size(70, 23);
            this._tbGlukose.TabIndex = 68;
            this._tbGlukose.TextChanged += new System.EventHandler(this._tbGlukose_TextChanged);
            // 
            // _tbDiabetesEltern
            // 
            this._tbDiabetesEltern.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDiabetesEltern.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbDiabetesEltern.Location = new System.Drawing.Point(417, 125);
            this._tbDiabetesEltern.Name = "_tbDiabetesEltern";
            this._tbDiabetesEltern.ReadOnly = true;
            this._tbDiabetesEltern.Size = new System.Drawing.Size(40, 21);
            this._tbDiabetesEltern.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label3.Location = new System.Drawing.Point(44, 279);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 23);
            this.label3.TabIndex = 67;
            this.label3.Text = "Blutzuckertest:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelBasispunkte
            // 
            this._labelBasispunkte.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBasispunkte.BackColor = System.Drawing.Color.Transparent;
            this._labelBasispunkte.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelBasispunkte.Location = new System.Drawing.Point(4, 31);
            this._labelBasispunkte.Name = "_labelBasispunkte";
            this._labelBasispunkte.Size = new System.Drawing.Size(136, 23);
            this._labelBasispunkte.TabIndex = 34;
            this._labelBasispunkte.Text = "Alter:";
            this._labelBasispunkte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelBeschreibung
            // 
            this._labelBeschreibung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBeschreibung.BackColor = System.Drawing.Color.Transparent;
            this._labelBeschreibung.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelBeschreibung.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._labelBeschreibung.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelBeschreibung.Location = new System.Drawing.Point(49, 219);
            this._labelBeschreibung.Name = "_labelBeschreibung";
            this._labelBeschreibung.Size = new System.Drawing.Size(510, 44);
            this._labelBeschreibung.TabIndex = 55;
            this._labelBeschreibung.Text = "Um die Risikoauswertung sinnvoll nutzen zu können, benötigen Sie alle Zwischenerg" +
    "ebnisse. Die mit diesem Symbol gekennzeichneten Zwischenergebnisse fehlen noch.";
            // 
            // _tbAlter
            // 
            this._tbAlter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbAlter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbAlter.Location = new System.Drawing.Point(150, 33);
            this._tbAlter.Name = "_tbAlter";
            this._tbAlter.ReadOnly = true;
            this._tbAlter.Size = new System.Drawing.Size(40, 21);
            this._tbAlter.TabIndex = 27;
            // 
            // _tbBewegung
            // 
            this._tbBewegung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbBewegung.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbBewegung.Location = new System.Drawing.Point(150, 61);
            this._tbBewegung.Name = "_tbBewegung";
            this._tbBewegung.ReadOnly = true;
            this._tbBewegung.Size = new System.Drawing.Size(40, 21);
            this._tbBewegung.TabIndex = 28;
            // 
            // _pbError
            // 
            this._pbError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbError.Image = global::EvmeVio.Modules.OptionalModules.Properties.Resources.cross;
            this._pbError.Location = new System.Drawing.Point(22, 219);
            this._pbError.Name = "_pbError";
            this._pbError.Size = new System.Drawing.Size(21, 21);
            this._pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pbError.TabIndex = 56;
            this._pbError.TabStop = false;
            // 
            // _tbBluthochdruck
            // 
            this._tbBluthochdruck.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbBluthochdruck.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbBluthochdruck.Location = new System.Drawing.Point(150, 91);
            this._tbBluthochdruck.Name = "_tbBluthochdruck";
            this._tbBluthochdruck.ReadOnly = true;
            this._tbBluthochdruck.Size = new System.Drawing.Size(40, 21);
            this._tbBluthochdruck.TabIndex = 29;
            // 
            // _pictureTaillenumfang
            // 
            this._pictureTaillenumfang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureTaillenumfang.BackColor = System.Drawing.Color.Transparent;
            this._pictureTaillenumfang.Location = new System.Drawing.Point(465, 96);
            this._pictureTaillenumfang.Name = "_pictureTaillenumfang";
            this._pictureTaillenumfang.Size = new System.Drawing.Size(21, 20);
            this._pictureTaillenumfang.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureTaillenumfang.TabIndex = 53;
            this._pictureTaillenumfang.TabStop = false;
            // 
            // _tbVollkorn
            // 
            this._tbVollkorn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbVollkorn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbVollkorn.Location = new System.Drawing.Point(150, 121);
            this._tbVollkorn.Name = "_tbVollkorn";
            this._tbVollkorn.ReadOnly = true;
            this._tbVollkorn.Size = new System.Drawing.Size(40, 21);
            this._tbVollkorn.TabIndex = 30;
            // 
            // _labelFrauen
            // 
            this._labelFrauen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelFrauen.BackColor = System.Drawing.Color.Transparent;
            this._labelFrauen.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelFrauen.Location = new System.Drawing.Point(270, 93);
            this._labelFrauen.Name = "_labelFrauen";
            this._labelFrauen.Size = new System.Drawing.Size(136, 22);
            this._labelFrauen.TabIndex = 52;
            this._labelFrauen.Text = "Taillenumfang:";
            this._labelFrauen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbFleischkonsum
            // 
            this._tbFleischkonsum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbFleischkonsum.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbFleischkonsum.Location = new System.Drawing.Point(150, 151);
            this._tbFleischkonsum.Name = "_tbFleischkonsum";
            this._tbFleischkonsum.ReadOnly = true;
            this._tbFleischkonsum.Size = new System.Drawing.Size(40, 21);
            this._tbFleischkonsum.TabIndex = 31;
            // 
            // _tbTaillenumfang
            // 
            this._tbTaillenumfang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbTaillenumfang.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbTaillenumfang.Location = new System.Drawing.Point(416, 95);
            this._tbTaillenumfang.Name = "_tbTaillenumfang";
            this._tbTaillenumfang.ReadOnly = true;
            this._tbTaillenumfang.Size = new System.Drawing.Size(40, 21);
            this._tbTaillenumfang.TabIndex = 51;
            // 
            // _tbKaffee
            // 
            this._tbKaffee.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbKaffee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbKaffee.Location = new System.Drawing.Point(150, 181);
            this._tbKaffee.Name = "_tbKaffee";
            this._tbKaffee.ReadOnly = true;
            this._tbKaffee.Size = new System.Drawing.Size(40, 21);
            this._tbKaffee.TabIndex = 32;
            // 
            // _pictureKoerpergroesse
            // 
            this._pictureKoerpergroesse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureKoerpergroesse.BackColor = System.Drawing.Color.Transparent;
            this._pictureKoerpergroesse.Location = new System.Drawing.Point(465, 66);
            this._pictureKoerpergroesse.Name = "_pictureKoerpergroesse";
            this._pictureKoerpergroesse.Size = new System.Drawing.Size(21, 20);
            this._pictureKoerpergroesse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureKoerpergroesse.TabIndex = 50;
            this._pictureKoerpergroesse.TabStop = false;
            // 
            // _tbRauchen
            // 
            this._tbRauchen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbRauchen.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbRauchen.Location = new System.Drawing.Point(416, 35);
            this._tbRauchen.Name = "_tbRauchen";
            this._tbRauchen.ReadOnly = true;
            this._tbRauchen.Size = new System.Drawing.Size(40, 21);
            this._tbRauchen.TabIndex = 33;
            // 
            // _labelCholesterin
            // 
            this._labelCholesterin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelCholesterin.BackColor = System.Drawing.Color.Transparent;
            this._labelCholesterin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelCholesterin.Location = new System.Drawing.Point(270, 63);
            this._labelCholesterin.Name = "_labelCholesterin";
            this._labelCholesterin.Size = new System.Drawing.Size(136, 22);
            this._labelCholesterin.TabIndex = 49;
            this._labelCholesterin.Text = "Körpergröße:";
            this._labelCholesterin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelVorbelastung
            // 
            this._labelVorbelastung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelVorbelastung.BackColor = System.Drawing.Color.Transparent;
            this._labelVorbelastung.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelVorbelastung.Location = new System.Drawing.Point(4, 59);
            this._labelVorbelastung.Name = "_labelVorbelastung";
            this._labelVorbelastung.Size = new System.Drawing.Size(136, 22);
            this._labelVorbelastung.TabIndex = 35;
            this._labelVorbelastung.Text = "Körperliche Aktivität:";
            this._labelVorbelastung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbKoerpergroesse
            // 
            this._tbKoerpergroesse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbKoerpergroesse.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tbKoerpergroesse.Location = new System.Drawing.Point(416, 65);
            this._tbKoerpergroesse.Name = "_tbKoerpergroesse";
            this._tbKoerpergroesse.ReadOnly = true;
            this._tbKoerpergroesse.Size = new System.Drawing.Size(40, 21);
            this._tbKoerpergroesse.TabIndex = 48;
            // 
            // _labelBewegung
            // 
            this._labelBewegung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBewegung.BackColor = System.Drawing.Color.Transparent;
            this._labelBewegung.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelBewegung.Location = new System.Drawing.Point(4, 89);
            this._labelBewegung.Name = "_labelBewegung";
            this._labelBewegung.Size = new System.Drawing.Size(136, 22);
            this._labelBewegung.TabIndex = 36;
            this._labelBewegung.Text = "Bluthochdruck:";
            this._labelBewegung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureRauchen
            // 
            this._pictureRauchen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureRauchen.BackColor = System.Drawing.Color.Transparent;
            this._pictureRauchen.Location = new System.Drawing.Point(465, 35);
            this._pictureRauchen.Name = "_pictureRauchen";
            this._pictureRauchen.Size = new System.Drawing.Size(21, 20);
            this._pictureRauchen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureRauchen.TabIndex = 47;
            this._pictureRauchen.TabStop = false;
            // 
            // _labelRaucher
            // 
            this._labelRaucher.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRaucher.BackColor = System.Drawing.Color.Transparent;
            this._labelRaucher.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelRaucher.Location = new System.Drawing.Point(4, 119);
            this._labelRaucher.Name = "_labelRaucher";
            this._labelRaucher.Size = new System.Drawing.Size(136, 22);
            this._labelRaucher.TabIndex = 37;
            this._labelRaucher.Text = "Vollkornverzehr:";
            this._labelRaucher.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureKaffee
            // 
            this._pictureKaffee.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureKaffee.BackColor = System.Drawing.Color.Transparent;
            this._pictureKaffee.Location = new System.Drawing.Point(199, 181);
            this._pictureKaffee.Name = "_pictureKaffee";
            this._pictureKaffee.Size = new System.Drawing.Size(21, 20);
            this._pictureKaffee.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureKaffee.TabIndex = 46;
            this._pictureKaffee.TabStop = false;
            // 
            // _labelDiabetes
            // 
            this._labelDiabetes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDiabetes.BackColor = System.Drawing.Color.Transparent;
            this._labelDiabetes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelDiabetes.Location = new System.Drawing.Point(4, 149);
            this._labelDiabetes.Name = "_labelDiabetes";
            this._labelDiabetes.Size = new System.Drawing.Size(136, 22);
            this._labelDiabetes.TabIndex = 38;
            this._labelDiabetes.Text = "Fleischkonsum:";
            this._labelDiabetes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureFleischkonsum
            // 
            this._pictureFleischkonsum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureFleischkonsum.BackColor = System.Drawing.Color.Transparent;
            this._pictureFleischkonsum.Location = new System.Drawing.Point(199, 151);
            this._pictureFleischkonsum.Name = "_pictureFleischkonsum";
            this._pictureFleischkonsum.Size = new System.Drawing.Size(21, 20);
            this._pictureFleischkonsum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureFleischkonsum.TabIndex = 45;
            this._pictureFleischkonsum.TabStop = false;
            // 
            // _labelBMI
            // 
            this._labelBMI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBMI.BackColor = System.Drawing.Color.Transparent;
            this._labelBMI.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelBMI.Location = new System.Drawing.Point(4, 179);
            this._labelBMI.Name = "_labelBMI";
            this._labelBMI.Size = new System.Drawing.Size(136, 22);
            this._labelBMI.TabIndex = 39;
            this._labelBMI.Text = "Kaffee:";
            this._labelBMI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureVollkorn
            // 
            this._pictureVollkorn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureVollkorn.BackColor = System.Drawing.Color.Transparent;
            this._pictureVollkorn.Location = new System.Drawing.Point(199, 121);
            this._pictureVollkorn.Name = "_pictureVollkorn";
            this._pictureVollkorn.Size = new System.Drawing.Size(21, 20);
            this._pictureVollkorn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureVollkorn.TabIndex = 44;
            this._pictureVollkorn.TabStop = false;
            // 
            // _labelBlutdruck
            // 
            this._labelBlutdruck.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBlutdruck.BackColor = System.Drawing.Color.Transparent;
            this._labelBlutdruck.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelBlutdruck.Location = new System.Drawing.Point(270, 33);
            this._labelBlutdruck.Name = "_labelBlutdruck";
            this._labelBlutdruck.Size = new System.Drawing.Size(136, 22);
            this._labelBlutdruck.TabIndex = 40;
            this._labelBlutdruck.Text = "Rauchen:";
            this._labelBlutdruck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureBluthochdruck
            // 
            this._pictureBluthochdruck.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureBluthochdruck.BackColor = System.Drawing.Color.Transparent;
            this._pictureBluthochdruck.Location = new System.Drawing.Point(199, 91);
            this._pictureBluthochdruck.Name = "_pictureBluthochdruck";
            this._pictureBluthochdruck.Size = new System.Drawing.Size(21, 20);
            this._pictureBluthochdruck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBluthochdruck.TabIndex = 43;
            this._pictureBluthochdruck.TabStop = false;
            // 
            // _pictureAlter
            // 
            this._pictureAlter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureAlter.BackColor = System.Drawing.Color.Transparent;
            this._pictureAlter.Location = new System.Drawing.Point(199, 33);
            this._pictureAlter.Name = "_pictureAlter";
            this._pictureAlter.Size = new System.Drawing.Size(21, 21);
            this._pictureAlter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureAlter.TabIndex = 41;
            this._pictureAlter.TabStop = false;
            // 
            // _pictureBewegung
            // 
            this._pictureBewegung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureBewegung.BackColor = System.Drawing.Color.Transparent;
            this._pictureBewegung.Location = new System.Drawing.Point(199, 61);
            this._pictureBewegung.Name = "_pictureBewegung";
            this._pictureBewegung.Size = new System.Drawing.Size(21, 20);
            this._pictureBewegung.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBewegung.TabIndex = 42;
            this._pictureBewegung.TabStop = false;
            // 
            // _textPoints
            // 
            this._textPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textPoints.Font = new System.Drawing.Font("Tahoma", 12F);
            this._textPoints.Location = new System.Drawing.Point(200, 40);
            this._textPoints.Name = "_textPoints";
            this._textPoints.ReadOnly = true;
            this._textPoints.Size = new System.Drawing.Size(40, 27);
            this._textPoints.TabIndex = 63;
            // 
            // _labelMax
            // 
            this._labelMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelMax.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._labelMax.Location = new System.Drawing.Point(246, 43);
            this._labelMax.Name = "_labelMax";
            this._labelMax.Size = new System.Drawing.Size(46, 23);
            this._labelMax.TabIndex = 62;
            this._labelMax.Text = "/ 123";
            this._labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelPunkte
            // 
            this._labelPunkte.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPunkte.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelPunkte.Location = new System.Drawing.Point(55, 40);
            this._labelPunkte.Name = "_labelPunkte";
            this._labelPunkte.Size = new System.Drawing.Size(125, 25);
            this._labelPunkte.TabIndex = 61;
            this._labelPunkte.Text = "Aktuelle Punktzahl:";
            this._labelPunkte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this._pictureScale.Location = new System.Drawing.Point(322, 42);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedYellowGreen;
            this._pictureScale.Size = new System.Drawing.Size(314, 21);
            this._pictureScale.TabIndex = 60;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _labelRisc
            // 
            this._labelRisc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRisc.Location = new System.Drawing.Point(149, 174);
            this._labelRisc.Name = "_labelRisc";
            this._labelRisc.Size = new System.Drawing.Size(338, 41);
            this._labelRisc.TabIndex = 64;
            this._labelRisc.Text = "label3";
            // 
            // _labelResult
            // 
            this._labelResult.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelResult.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._labelResult.Location = new System.Drawing.Point(147, 31);
            this._labelResult.Name = "_labelResult";
            this._labelResult.Size = new System.Drawing.Size(425, 47);
            this._labelResult.TabIndex = 65;
            this._labelResult.Text = "label3";
            // 
            // _labelHints
            // 
            this._labelHints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelHints.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelHints.Location = new System.Drawing.Point(148, 231);
            this._labelHints.Name = "_labelHints";
            this._labelHints.Size = new System.Drawing.Size(411, 181);
            this._labelHints.TabIndex = 66;
            this._labelHints.Text = "label4";
            // 
            // _groupResult
            // 
            this._groupResult.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupResult.BackColor = System.Drawing.Color.White;
            this._groupResult.Collapsible = false;
            this._groupResult.Controls.Add(this._cbNoEvaluation);
            this._groupResult.Controls.Add(this._scaleRiscIndex);
            this._groupResult.Controls.Add(this._labelRisc);
            this._groupResult.Controls.Add(this.label5);
            this._groupResult.Controls.Add(this.label4);
            this._groupResult.Controls.Add(this._labelResult);
            this._groupResult.Controls.Add(this._labelHints);
            this._groupResult.FillWidth = -1;
            this._groupResult.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._groupResult.GroupBackColor = System.Drawing.Color.White;
            this._groupResult.GroupBackColorLight = System.Drawing.Color.White;
            this._groupResult.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupResult.IsCollapsed = false;
            this._groupResult.Location = new System.Drawing.Point(55, 431);
            this._groupResult.Name = "_groupResult";
            this._groupResult.NotCollapsedHeight = 0;
            this._groupResult.Size = new System.Drawing.Size(581, 428);
            this._groupResult.TabIndex = 70;
            this._groupResult.TabStop = false;
            this._groupResult.Text = "Risikobewertung";
            // 
            // _scaleRiscIndex
            // 
            this._scaleRiscIndex.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleRiscIndex.Animate = true;
            scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock11,
        defaultScaleBlock12,
        defaultScaleBlock13,
        defaultScaleBlock14,
        defaultScaleBlock15,
        defaultScaleBlock16};
            scaleStructure2.Id = null;
            this._scaleRiscIndex.CustomStructure = scaleStructure2;
            this._scaleRiscIndex.Location = new System.Drawing.Point(148, 81);
            this._scaleRiscIndex.Name = "_scaleRiscIndex";
            this._scaleRiscIndex.RenderValue = true;
            this._scaleRiscIndex.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedYellowGreen;
            this._scaleRiscIndex.Size = new System.Drawing.Size(338, 21);
            this._scaleRiscIndex.TabIndex = 72;
            this._scaleRiscIndex.TabStop = false;
            this._scaleRiscIndex.Value = -1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label5.Location = new System.Drawing.Point(44, 226);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 23);
            this.label5.TabIndex = 71;
            this.label5.Text = "Empfehlungen:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label4.Location = new System.Drawing.Point(44, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 23);
            this.label4.TabIndex = 70;
            this.label4.Text = "Risikobewertung:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbNoEvaluation
            // 
            this._cbNoEvaluation.AutoSize = true;
            this._cbNoEvaluation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this._cbNoEvaluation.Location = new System.Drawing.Point(148, 126);
            this._cbNoEvaluation.Name = "_cbNoEvaluation";
            this._cbNoEvaluation.Size = new System.Drawing.Size(345, 21);
            this._cbNoEvaluation.TabIndex = 73;
            this._cbNoEvaluation.Text = "Für diesen Kunden keine Auswertung drucken";
            this._cbNoEvaluation.UseVisualStyleBackColor = true;
            this._cbNoEvaluation.CheckedChanged += new System.EventHandler(this.NoEvaluation_CheckedChanged);
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._groupResult);
            this.Controls.Add(this._textPoints);
            this.Controls.Add(this._labelMax);
            this.Controls.Add(this._labelPunkte);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this.groupPoints);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(690, 862);
            this.Controls.SetChildIndex(this.groupPoints, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._labelPunkte, 0);
            this.Controls.SetChildIndex(this._labelMax, 0);
            this.Controls.SetChildIndex(this._textPoints, 0);
            this.Controls.SetChildIndex(this._groupResult, 0);
            this.groupPoints.ResumeLayout(false);
            this.groupPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDiabetesGeschwister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDiabetesEltern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureTaillenumfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureKoerpergroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureRauchen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureKaffee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureFleischkonsum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureVollkorn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBluthochdruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureAlter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBewegung)).EndInit();
            this._groupResult.ResumeLayout(false);
            this._groupResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::EvmeVio.GUI.Controls.Common.FilledGroupBox groupPoints;
        private System.Windows.Forms.PictureBox _pictureDiabetesGeschwister;
        private System.Windows.Forms.Label label2;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbDiabetesGeschwister;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbDiabetesEltern;
        private System.Windows.Forms.PictureBox _pictureDiabetesEltern;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _labelBasispunkte;
        private System.Windows.Forms.Label _labelBeschreibung;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbAlter;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbBewegung;
        private System.Windows.Forms.PictureBox _pbError;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbBluthochdruck;
        private System.Windows.Forms.PictureBox _pictureTaillenumfang;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbVollkorn;
        private System.Windows.Forms.Label _labelFrauen;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbFleischkonsum;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbTaillenumfang;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbKaffee;
        private System.Windows.Forms.PictureBox _pictureKoerpergroesse;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbRauchen;
        private System.Windows.Forms.Label _labelCholesterin;
        private System.Windows.Forms.Label _labelVorbelastung;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbKoerpergroesse;
        private System.Windows.Forms.Label _labelBewegung;
        private System.Windows.Forms.PictureBox _pictureRauchen;
        private System.Windows.Forms.Label _labelRaucher;
        private System.Windows.Forms.PictureBox _pictureKaffee;
        private System.Windows.Forms.Label _labelDiabetes;
        private System.Windows.Forms.PictureBox _pictureFleischkonsum;
        private System.Windows.Forms.Label _labelBMI;
        private System.Windows.Forms.PictureBox _pictureVollkorn;
        private System.Windows.Forms.Label _labelBlutdruck;
        private System.Windows.Forms.PictureBox _pictureBluthochdruck;
        private System.Windows.Forms.PictureBox _pictureAlter;
        private System.Windows.Forms.PictureBox _pictureBewegung;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPoints;
        private System.Windows.Forms.Label _labelMax;
        private System.Windows.Forms.Label _labelPunkte;
        private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.Label _labelRisc;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbGlukose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _labelHints;
        private System.Windows.Forms.Label _labelResult;
        private System.Windows.Forms.ComboBox _comboMeasureType;
        private GUI.Controls.Common.FilledGroupBox _groupResult;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private GUI.Controls.Common.ScaleControl _scaleRiscIndex;
        private System.Windows.Forms.CheckBox _cbNoEvaluation;
    }
}
