namespace EvmeVio.Modules.ZaltaTec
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._groupMetaType = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._pbErrorFatPercentage = new System.Windows.Forms.PictureBox();
            this._pbErrorProteinePercentage = new System.Windows.Forms.PictureBox();
            this._pbErrorCarbohydratePercentage = new System.Windows.Forms.PictureBox();
            this._pictureCakeDiagram = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._numericUpDownFatPercentage = new System.Windows.Forms.NumericUpDown();
            this._numericUpDownProteinePercentage = new System.Windows.Forms.NumericUpDown();
            this._numericUpDownCarboHydratePercentage = new System.Windows.Forms.NumericUpDown();
            this._labelFatPercentage = new System.Windows.Forms.Label();
            this._labelProteinePercentage = new System.Windows.Forms.Label();
            this._labelCarbsPercentage = new System.Windows.Forms.Label();
            this._rbDelta = new System.Windows.Forms.RadioButton();
            this._rbGamma = new System.Windows.Forms.RadioButton();
            this._rbBeta = new System.Windows.Forms.RadioButton();
            this._rbAlpha = new System.Windows.Forms.RadioButton();
            this.filledGroupBoxSportsType = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.radioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._evmeVioRadioButtonRatio2To1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._evmeVioRadioButtonRatio3To1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._evmeVioRadioButtonRatio5To1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._labelRecommendedRatio = new System.Windows.Forms.Label();
            this.radioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._evmeVioRadioButtonSportsIntensityLight = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._evmeVioRadioButtonSportsIntensityMedium = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._evmeVioRadioButtonSportsIntensityStrong = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._labelManifestation = new System.Windows.Forms.Label();
            this._radioButtonRecommendedSpeed = new System.Windows.Forms.RadioButton();
            this._radioButtonRecommendedEndurance = new System.Windows.Forms.RadioButton();
            this._groupMetaType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorFatPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorProteinePercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorCarbohydratePercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureCakeDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownFatPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownProteinePercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownCarboHydratePercentage)).BeginInit();
            this.filledGroupBoxSportsType.SuspendLayout();
            this.radioButtonPanel2.SuspendLayout();
            this.radioButtonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupMetaType
            // 
            this._groupMetaType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupMetaType.Collapsible = false;
            this._groupMetaType.Controls.Add(this._pbErrorFatPercentage);
            this._groupMetaType.Controls.Add(this._pbErrorProteinePercentage);
            this._groupMetaType.Controls.Add(this._pbErrorCarbohydratePercentage);
            this._groupMetaType.Controls.Add(this._pictureCakeDiagram);
            this._groupMetaType.Controls.Add(this.label6);
            this._groupMetaType.Controls.Add(this.label5);
            this._groupMetaType.Controls.Add(this.label4);
            this._groupMetaType.Controls.Add(this._numericUpDownFatPercentage);
            this._groupMetaType.Controls.Add(this._numericUpDownProteinePercentage);
            this._groupMetaType.Controls.Add(this._numericUpDownCarboHydratePercentage);
            this._groupMetaType.Controls.Add(this._labelFatPercentage);
            this._groupMetaType.Controls.Add(this._labelProteinePercentage);
            this._groupMetaType.Controls.Add(this._labelCarbsPercentage);
            this._groupMetaType.Controls.Add(this._rbDelta);
            this._groupMetaType.Controls.Add(this._rbGamma);
            this._groupMetaType.Controls.Add(this._rbBeta);
            this._groupMetaType.Controls.Add(this._rbAlpha);
            this._groupMetaType.FillWidth = -1;
            this._groupMetaType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupMetaType.GroupBackColor = System.Drawing.Color.White;
            this._groupMetaType.GroupBackColorLight = System.Drawing.Color.White;
            this._groupMetaType.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupMetaType.IsCollapsed = false;
            this._groupMetaType.Location = new System.Drawing.Point(50, 39);
            this._groupMetaType.Name = "_groupMetaType";
            this._groupMetaType.NotCollapsedHeight = 0;
            this._groupMetaType.Size = new System.Drawing.Size(581, 343);
            this._groupMetaType.TabIndex = 1;
            this._groupMetaType.TabStop = false;
            this._groupMetaType.Text = "Meta-Typ";
            this._groupMetaType.Enter += new System.EventHandler(this._groupMetaType_Enter);
            // 
            // _pbErrorFatPercentage
            // 
            this._pbErrorFatPercentage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbErrorFatPercentage.BackColor = System.Drawing.Color.Transparent;
            this._pbErrorFatPercentage.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorFatPercentage.Image")));
            this._pbErrorFatPercentage.Location = new System.Drawing.Point(269, 259);
            this._pbErrorFatPercentage.Name = "_pbErrorFatPercentage";
            this._pbErrorFatPercentage.Size = new System.Drawing.Size(22, 20);
            this._pbErrorFatPercentage.TabIndex = 20;
            this._pbErrorFatPercentage.TabStop = false;
            this._pbErrorFatPercentage.Visible = false;
            // 
            // _pbErrorProteinePercentage
            // 
            this._pbErrorProteinePercentage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbErrorProteinePercentage.BackColor = System.Drawing.Color.Transparent;
            this._pbErrorProteinePercentage.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorProteinePercentage.Image")));
            this._pbErrorProteinePercentage.Location = new System.Drawing.Point(269, 217);
            this._pbErrorProteinePercentage.Name = "_pbErrorProteinePercentage";
            this._pbErrorProteinePercentage.Size = new System.Drawing.Size(22, 20);
            this._pbErrorProteinePercentage.TabIndex = 19;
            this._pbErrorProteinePercentage.TabStop = false;
            this._pbErrorProteinePercentage.Visible = false;
            // 
            // _pbErrorCarbohydratePercentage
            // 
            this._pbErrorCarbohydratePercentage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbErrorCarbohydratePercentage.BackColor = System.Drawing.Color.Transparent;
            this._pbErrorCarbohydratePercentage.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorCarbohydratePercentage.Image")));
            this._pbErrorCarbohydratePercentage.Location = new System.Drawing.Point(269, 174);
            this._pbErrorCarbohydratePercentage.Name = "_pbErrorCarbohydratePercentage";
            this._pbErrorCarbohydratePercentage.Size = new System.Drawing.Size(22, 20);
            this._pbErrorCarbohydratePercentage.TabIndex = 18;
            this._pbErrorCarbohydratePercentage.TabStop = false;
            this._pbErrorCarbohydratePercentage.Visible = false;
            // 
            // _pictureCakeDiagram
            // 
            this._pictureCakeDiagram.BackColor = System.Drawing.Color.White;
            this._pictureCakeDiagram.Location = new System.Drawing.Point(308, 160);
            this._pictureCakeDiagram.Name = "_pictureCakeDiagram";
            this._pictureCakeDiagram.Size = new System.Drawing.Size(243, 153);
            this._pictureCakeDiagram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureCakeDiagram.TabIndex = 13;
            this._pictureCakeDiagram.TabStop = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Blue;
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(229, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 29);
            this.label6.TabIndex = 12;
            this.label6.Text = "%";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Red;
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(230, 212);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 29);
            this.label5.TabIndex = 11;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(229, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 29);
            this.label4.TabIndex = 10;
            this.label4.Text = "%";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _numericUpDownFatPercentage
            // 
            this._numericUpDownFatPercentage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._numericUpDownFatPercentage.Location = new System.Drawing.Point(167, 256);
            this._numericUpDownFatPercentage.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._numericUpDownFatPercentage.Name = "_numericUpDownFatPercentage";
            this._numericUpDownFatPercentage.Size = new System.Drawing.Size(63, 27);
            this._numericUpDownFatPercentage.TabIndex = 9;
            this._numericUpDownFatPercentage.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this._numericUpDownFatPercentage.ValueChanged += new System.EventHandler(this.ReDrawCake);
            this._numericUpDownFatPercentage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValueUpDownKeyUp);
            // 
            // _numericUpDownProteinePercentage
            // 
            this._numericUpDownProteinePercentage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._numericUpDownProteinePercentage.Location = new System.Drawing.Point(167, 213);
            this._numericUpDownProteinePercentage.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._numericUpDownProteinePercentage.Name = "_numericUpDownProteinePercentage";
            this._numericUpDownProteinePercentage.Size = new System.Drawing.Size(63, 27);
            this._numericUpDownProteinePercentage.TabIndex = 8;
            this._numericUpDownProteinePercentage.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._numericUpDownProteinePercentage.ValueChanged += new System.EventHandler(this.ReDrawCake);
            this._numericUpDownProteinePercentage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValueUpDownKeyUp);
            // 
            // _numericUpDownCarboHydratePercentage
            // 
            this._numericUpDownCarboHydratePercentage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._numericUpDownCarboHydratePercentage.Location = new System.Drawing.Point(167, 170);
            this._numericUpDownCarboHydratePercentage.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this._numericUpDownCarboHydratePercentage.Name = "_numericUpDownCarboHydratePercentage";
            this._numericUpDownCarboHydratePercentage.Size = new System.Drawing.Size(63, 27);
            this._numericUpDownCarboHydratePercentage.TabIndex = 7;
            this._numericUpDownCarboHydratePercentage.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this._numericUpDownCarboHydratePercentage.ValueChanged += new System.EventHandler(this.ReDrawCake);
            this._numericUpDownCarboHydratePercentage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValueUpDownKeyUp);
            // 
            // _labelFatPercentage
            // 
            this._labelFatPercentage.BackColor = System.Drawing.Color.Blue;
            this._labelFatPercentage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelFatPercentage.ForeColor = System.Drawing.Color.White;
            this._labelFatPercentage.Location = new System.Drawing.Point(27, 255);
            this._labelFatPercentage.Name = "_labelFatPercentage";
            this._labelFatPercentage.Padding = new System.Windows.Forms.Padding(0, 0, 65, 0);
            this._labelFatPercentage.Size = new System.Drawing.Size(202, 29);
            this._labelFatPercentage.TabIndex = 6;
            this._labelFatPercentage.Text = "Fett:";
            this._labelFatPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelProteinePercentage
            // 
            this._labelProteinePercentage.BackColor = System.Drawing.Color.Red;
            this._labelProteinePercentage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelProteinePercentage.ForeColor = System.Drawing.Color.White;
            this._labelProteinePercentage.Location = new System.Drawing.Point(28, 212);
            this._labelProteinePercentage.Name = "_labelProteinePercentage";
            this._labelProteinePercentage.Padding = new System.Windows.Forms.Padding(0, 0, 65, 0);
            this._labelProteinePercentage.Size = new System.Drawing.Size(202, 29);
            this._labelProteinePercentage.TabIndex = 5;
            this._labelProteinePercentage.Text = "Proteine:";
            this._labelProteinePercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelCarbsPercentage
            // 
            this._labelCarbsPercentage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this._labelCarbsPercentage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCarbsPercentage.ForeColor = System.Drawing.Color.White;
            this._labelCarbsPercentage.Location = new System.Drawing.Point(27, 169);
            this._labelCarbsPercentage.Name = "_labelCarbsPercentage";
            this._labelCarbsPercentage.Padding = new System.Windows.Forms.Padding(0, 0, 65, 0);
            this._labelCarbsPercentage.Size = new System.Drawing.Size(202, 29);
            this._labelCarbsPercentage.TabIndex = 4;
            this._labelCarbsPercentage.Text = "Kohlenhydrate:";
            this._labelCarbsPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _rbDelta
            // 
            this._rbDelta.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDelta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._rbDelta.Image = global::EvmeVio.Modules.ZaltaTec.Properties.Resources.delta_off;
            this._rbDelta.Location = new System.Drawing.Point(451, 31);
            this._rbDelta.Name = "_rbDelta";
            this._rbDelta.Size = new System.Drawing.Size(100, 100);
            this._rbDelta.TabIndex = 3;
            this._rbDelta.TabStop = true;
            this._rbDelta.UseVisualStyleBackColor = true;
            this._rbDelta.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // _rbGamma
            // 
            this._rbGamma.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbGamma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._rbGamma.Image = global::EvmeVio.Modules.ZaltaTec.Properties.Resources.gamma_off;
            this._rbGamma.Location = new System.Drawing.Point(308, 31);
            this._rbGamma.Name = "_rbGamma";
            this._rbGamma.Size = new System.Drawing.Size(100, 100);
            this._rbGamma.TabIndex = 2;
            this._rbGamma.TabStop = true;
            this._rbGamma.UseVisualStyleBackColor = true;
            this._rbGamma.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // _rbBeta
            // 
            this._rbBeta.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbBeta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._rbBeta.Image = global::EvmeVio.Modules.ZaltaTec.Properties.Resources.beta_off;
            this._rbBeta.Location = new System.Drawing.Point(165, 31);
            this._rbBeta.Name = "_rbBeta";
            this._rbBeta.Size = new System.Drawing.Size(100, 100);
            this._rbBeta.TabIndex = 1;
            this._rbBeta.TabStop = true;
            this._rbBeta.UseVisualStyleBackColor = true;
            this._rbBeta.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // _rbAlpha
            // 
            this._rbAlpha.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAlpha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._rbAlpha.Image = global::EvmeVio.Modules.ZaltaTec.Properties.Resources.Alpha_R;
            this._rbAlpha.Location = new System.Drawing.Point(27, 31);
            this._rbAlpha.Name = "_rbAlpha";
            this._rbAlpha.Size = new System.Drawing.Size(100, 100);
            this._rbAlpha.TabIndex = 0;
            this._rbAlpha.TabStop = true;
            this._rbAlpha.UseVisualStyleBackColor = true;
            this._rbAlpha.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // filledGroupBoxSportsType
            // 
            this.filledGroupBoxSportsType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.filledGroupBoxSportsType.Collapsible = false;
            this.filledGroupBoxSportsType.Controls.Add(this.radioButtonPanel2);
            this.filledGroupBoxSportsType.Controls.Add(this._labelRecommendedRatio);
            this.filledGroupBoxSportsType.Controls.Add(this.radioButtonPanel1);
            this.filledGroupBoxSportsType.Controls.Add(this._labelManifestation);
            this.filledGroupBoxSportsType.Controls.Add(this._radioButtonRecommendedSpeed);
            this.filledGroupBoxSportsType.Controls.Add(this._radioButtonRecommendedEndurance);
            this.filledGroupBoxSportsType.FillWidth = -1;
            this.filledGroupBoxSportsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filledGroupBoxSportsType.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBoxSportsType.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBoxSportsType.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this.filledGroupBoxSportsType.IsCollapsed = false;
            this.filledGroupBoxSportsType.Location = new System.Drawing.Point(50, 398);
            this.filledGroupBoxSportsType.Name = "filledGroupBoxSportsType";
            this.filledGroupBoxSportsType.NotCollapsedHeight = 0;
            this.filledGroupBoxSportsType.Size = new System.Drawing.Size(581, 264);
            this.filledGroupBoxSportsType.TabIndex = 2;
            this.filledGroupBoxSportsType.TabStop = false;
            this.filledGroupBoxSportsType.Text = "Sportvariante";
            this.filledGroupBoxSportsType.Enter += new System.EventHandler(this.filledGroupBoxSportsType_Enter);
            // 
            // radioButtonPanel2
            // 
            this.radioButtonPanel2.BackColor = System.Drawing.Color.White;
            this.radioButtonPanel2.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
            this._evmeVioRadioButtonRatio2To1,
            this._evmeVioRadioButtonRatio3To1,
            this._evmeVioRadioButtonRatio5To1};
            this.radioButtonPanel2.Controls.Add(this._evmeVioRadioButtonRatio2To1);
            this.radioButtonPanel2.Controls.Add(this._evmeVioRadioButtonRatio3To1);
            this.radioButtonPanel2.Controls.Add(this._evmeVioRadioButtonRatio5To1);
            this.radioButtonPanel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPanel2.Location = new System.Drawing.Point(162, 205);
            this.radioButtonPanel2.Name = "radioButtonPanel2";
            this.radioButtonPanel2.SelectedIndex = 0;
            this.radioButtonPanel2.Size = new System.Drawing.Size(389, 34);
            this.radioButtonPanel2.TabIndex = 6;
            this.radioButtonPanel2.Text = "radioButtonPanel2";
            // 
            // _evmeVioRadioButtonRatio2To1
            // 
            this._evmeVioRadioButtonRatio2To1.Appearance = System.Windows.Forms.Appearance.Button;
            this._evmeVioRadioButtonRatio2To1.Checked = true;
            this._evmeVioRadioButtonRatio2To1.CheckedImage = null;
            this._evmeVioRadioButtonRatio2To1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._evmeVioRadioButtonRatio2To1.Location = new System.Drawing.Point(0, 0);
            this._evmeVioRadioButtonRatio2To1.Name = "_evmeVioRadioButtonRatio2To1";
            this._evmeVioRadioButtonRatio2To1.OverImage = null;
            this._evmeVioRadioButtonRatio2To1.ShowText = true;
            this._evmeVioRadioButtonRatio2To1.Size = new System.Drawing.Size(129, 34);
            this._evmeVioRadioButtonRatio2To1.TabIndex = 0;
            this._evmeVioRadioButtonRatio2To1.TabStop = true;
            this._evmeVioRadioButtonRatio2To1.Text = "2 : 1";
            this._evmeVioRadioButtonRatio2To1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._evmeVioRadioButtonRatio2To1.UseVisualStyleBackColor = true;
            // 
            // _evmeVioRadioButtonRatio3To1
            // 
            this._evmeVioRadioButtonRatio3To1.Appearance = System.Windows.Forms.Appearance.Button;
            this._evmeVioRadioButtonRatio3To1.CheckedImage = null;
            this._evmeVioRadioButtonRatio3To1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._evmeVioRadioButtonRatio3To1.Location = new System.Drawing.Point(129, 0);
            this._evmeVioRadioButtonRatio3To1.Name = "_evmeVioRadioButtonRatio3To1";
            this._evmeVioRadioButtonRatio3To1.OverImage = null;
            this._evmeVioRadioButtonRatio3To1.ShowText = true;
            this._evmeVioRadioButtonRatio3To1.Size = new System.Drawing.Size(129, 34);
            this._evmeVioRadioButtonRatio3To1.TabIndex = 1;
            this._evmeVioRadioButtonRatio3To1.Text = "3 : 1";
            this._evmeVioRadioButtonRatio3To1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._evmeVioRadioButtonRatio3To1.UseVisualStyleBackColor = true;
            // 
            // _evmeVioRadioButtonRatio5To1
            // 
            this._evmeVioRadioButtonRatio5To1.Appearance = System.Windows.Forms.Appearance.Button;
            this._evmeVioRadioButtonRatio5To1.CheckedImage = null;
            this._evmeVioRadioButtonRatio5To1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._evmeVioRadioButtonRatio5To1.Location = new System.Drawing.Point(258, 0);
            this._evmeVioRadioButtonRatio5To1.Name = "_evmeVioRadioButtonRatio5To1";
            this._evmeVioRadioButtonRatio5To1.OverImage = null;
            this._evmeVioRadioButtonRatio5To1.ShowText = true;
            this._evmeVioRadioButtonRatio5To1.Size = new System.Drawing.Size(129, 34);
            this._evmeVioRadioButtonRatio5To1.TabIndex = 2;
            this._evmeVioRadioButtonRatio5To1.Text = "5 : 1";
            this._evmeVioRadioButtonRatio5To1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._evmeVioRadioButtonRatio5To1.UseVisualStyleBackColor = true;
            // 
            // _labelRecommendedRatio
            // 
            this._labelRecommendedRatio.BackColor = System.Drawing.Color.White;
            this._labelRecommendedRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRecommendedRatio.Location = new System.Drawing.Point(24, 206);
            this._labelRecommendedRatio.Name = "_labelRecommendedRatio";
            this._labelRecommendedRatio.Size = new System.Drawing.Size(134, 33);
            this._labelRecommendedRatio.TabIndex = 5;
            this._labelRecommendedRatio.Text = "Verhältnisempfehlung:";
            this._labelRecommendedRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButtonPanel1
            // 
            this.radioButtonPanel1.BackColor = System.Drawing.Color.White;
            this.radioButtonPanel1.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
            this._evmeVioRadioButtonSportsIntensityLight,
            this._evmeVioRadioButtonSportsIntensityMedium,
            this._evmeVioRadioButtonSportsIntensityStrong};
            this.radioButtonPanel1.Controls.Add(this._evmeVioRadioButtonSportsIntensityLight);
            this.radioButtonPanel1.Controls.Add(this._evmeVioRadioButtonSportsIntensityMedium);
            this.radioButtonPanel1.Controls.Add(this._evmeVioRadioButtonSportsIntensityStrong);
            this.radioButtonPanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPanel1.Location = new System.Drawing.Point(162, 154);
            this.radioButtonPanel1.Name = "radioButtonPanel1";
            this.radioButtonPanel1.SelectedIndex = 0;
            this.radioButtonPanel1.Size = new System.Drawing.Size(389, 34);
            this.radioButtonPanel1.TabIndex = 4;
            this.radioButtonPanel1.Text = "radioButtonPanel1";
            // 
            // _evmeVioRadioButtonSportsIntensityLight
            // 
            this._evmeVioRadioButtonSportsIntensityLight.Appearance = System.Windows.Forms.Appearance.Button;
            this._evmeVioRadioButtonSportsIntensityLight.Checked = true;
            this._evmeVioRadioButtonSportsIntensityLight.CheckedImage = null;
            this._evmeVioRadioButtonSportsIntensityLight.Cursor = System.Windows.Forms.Cursors.Hand;
            this._evmeVioRadioButtonSportsIntensityLight.Location = new System.Drawing.Point(0, 0);
            this._evmeVioRadioButtonSportsIntensityLight.Name = "_evmeVioRadioButtonSportsIntensityLight";
            this._evmeVioRadioButtonSportsIntensityLight.OverImage = null;
            this._evmeVioRadioButtonSportsIntensityLight.ShowText = true;
            this._evmeVioRadioButtonSportsIntensityLight.Size = new System.Drawing.Size(129, 34);
            this._evmeVioRadioButtonSportsIntensityLight.TabIndex = 0;
            this._evmeVioRadioButtonSportsIntensityLight.TabStop = true;
            this._evmeVioRadioButtonSportsIntensityLight.Text = "leicht";
            this._evmeVioRadioButtonSportsIntensityLight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._evmeVioRadioButtonSportsIntensityLight.UseVisualStyleBackColor = true;
            // 
            // _evmeVioRadioButtonSportsIntensityMedium
            // 
            this._evmeVioRadioButtonSportsIntensityMedium.Appearance = System.Windows.Forms.Appearance.Button;
            this._evmeVioRadioButtonSportsIntensityMedium.CheckedImage = null;
            this._evmeVioRadioButtonSportsIntensityMedium.Cursor = System.Windows.Forms.Cursors.Hand;
            this._evmeVioRadioButtonSportsIntensityMedium.Location = new System.Drawing.Point(129, 0);
            this._evmeVioRadioButtonSportsIntensityMedium.Name = "_evmeVioRadioButtonSportsIntensityMedium";
            this._evmeVioRadioButtonSportsIntensityMedium.OverImage = null;
            this._evmeVioRadioButtonSportsIntensityMedium.ShowText = true;
            this._evmeVioRadioButtonSportsIntensityMedium.Size = new System.Drawing.Size(129, 34);
            this._evmeVioRadioButtonSportsIntensityMedium.TabIndex = 1;
            this._evmeVioRadioButtonSportsIntensityMedium.Text = "mittel";
            this._evmeVioRadioButtonSportsIntensityMedium.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._evmeVioRadioButtonSportsIntensityMedium.UseVisualStyleBackColor = true;
            // 
            // _evmeVioRadioButtonSportsIntensityStrong
            // 
            this._evmeVioRadioButtonSportsIntensityStrong.Appearance = System.Windows.Forms.Appearance.Button;
            this._evmeVioRadioButtonSportsIntensityStrong.CheckedImage = null;
            this._evmeVioRadioButtonSportsIntensityStrong.Cursor = System.Windows.Forms.Cursors.Hand;
            this._evmeVioRadioButtonSportsIntensityStrong.Location = new System.Drawing.Point(258, 0);
            this._evmeVioRadioButtonSportsIntensityStrong.Name = "_evmeVioRadioButtonSportsIntensityStrong";
            this._evmeVioRadioButtonSportsIntensityStrong.OverImage = null;
            this._evmeVioRadioButtonSportsIntensityStrong.ShowText = true;
            this._evmeVioRadioButtonSportsIntensityStrong.Size = new System.Drawing.Size(129, 34);
            this._evmeVioRadioButtonSportsIntensityStrong.TabIndex = 2;
            this._evmeVioRadioButtonSportsIntensityStrong.Text = "stark";
            this._evmeVioRadioButtonSportsIntensityStrong.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._evmeVioRadioButtonSportsIntensityStrong.UseVisualStyleBackColor = true;
            // 
            // _labelManifestation
            // 
            this._labelManifestation.BackColor = System.Drawing.Color.White;
            this._labelManifestation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelManifestation.Location = new System.Drawing.Point(24, 154);
            this._labelManifestation.Name = "_labelManifestation";
            this._labelManifestation.Size = new System.Drawing.Size(134, 33);
            this._labelManifestation.TabIndex = 3;
            this._labelManifestation.Text = "Ausprägung:";
            this._labelManifestation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _radioButtonRecommendedSpeed
            // 
            this._radioButtonRecommendedSpeed.Appearance = System.Windows.Forms.Appearance.Button;
            this._radioButtonRecommendedSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._radioButtonRecommendedSpeed.Image = global::EvmeVio.Modules.ZaltaTec.Properties.Resources.speed_off;
            this._radioButtonRecommendedSpeed.Location = new System.Drawing.Point(451, 31);
            this._radioButtonRecommendedSpeed.Name = "_radioButtonRecommendedSpeed";
            this._radioButtonRecommendedSpeed.Size = new System.Drawing.Size(100, 100);
            this._radioButtonRecommendedSpeed.TabIndex = 2;
            this._radioButtonRecommendedSpeed.TabStop = true;
            this._radioButtonRecommendedSpeed.UseVisualStyleBackColor = true;
            this._radioButtonRecommendedSpeed.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // _radioButtonRecommendedEndurance
            // 
            this._radioButtonRecommendedEndurance.Appearance = System.Windows.Forms.Appearance.Button;
            this._radioButtonRecommendedEndurance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._radioButtonRecommendedEndurance.Image = global::EvmeVio.Modules.ZaltaTec.Properties.Resources.endurance_off;
            this._radioButtonRecommendedEndurance.Location = new System.Drawing.Point(308, 31);
            this._radioButtonRecommendedEndurance.Name = "_radioButtonRecommendedEndurance";
            this._radioButtonRecommendedEndurance.Size = new System.Drawing.Size(100, 100);
            this._radioButtonRecommendedEndurance.TabIndex = 1;
            this._radioButtonRecommendedEndurance.TabStop = true;
            this._radioButtonRecommendedEndurance.UseVisualStyleBackColor = true;
            this._radioButtonRecommendedEndurance.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.filledGroupBoxSportsType);
            this.Controls.Add(this._groupMetaType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 696);
            this.Controls.SetChildIndex(this._groupMetaType, 0);
            this.Controls.SetChildIndex(this.filledGroupBoxSportsType, 0);
            this._groupMetaType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorFatPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorProteinePercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorCarbohydratePercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureCakeDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownFatPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownProteinePercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownCarboHydratePercentage)).EndInit();
            this.filledGroupBoxSportsType.ResumeLayout(false);
            this.radioButtonPanel2.ResumeLayout(false);
            this.radioButtonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupMetaType;
        private System.Windows.Forms.RadioButton _rbAlpha;
        private System.Windows.Forms.RadioButton _rbBeta;
        private System.Windows.Forms.RadioButton _rbGamma;
        private System.Windows.Forms.RadioButton _rbDelta;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _numericUpDownFatPercentage;
        private System.Windows.Forms.NumericUpDown _numericUpDownProteinePercentage;
        private System.Windows.Forms.NumericUpDown _numericUpDownCarboHydratePercentage;
        private System.Windows.Forms.Label _labelFatPercentage;
        private System.Windows.Forms.Label _labelProteinePercentage;
        private System.Windows.Forms.Label _labelCarbsPercentage;
        private System.Windows.Forms.PictureBox _pictureCakeDiagram;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox filledGroupBoxSportsType;
        private System.Windows.Forms.RadioButton _radioButtonRecommendedSpeed;
        private System.Windows.Forms.RadioButton _radioButtonRecommendedEndurance;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel radioButtonPanel2;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _evmeVioRadioButtonRatio2To1;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _evmeVioRadioButtonRatio3To1;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _evmeVioRadioButtonRatio5To1;
        private System.Windows.Forms.Label _labelRecommendedRatio;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel radioButtonPanel1;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _evmeVioRadioButtonSportsIntensityLight;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _evmeVioRadioButtonSportsIntensityMedium;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _evmeVioRadioButtonSportsIntensityStrong;
        private System.Windows.Forms.Label _labelManifestation;
        private System.Windows.Forms.PictureBox _pbErrorCarbohydratePercentage;
        private System.Windows.Forms.PictureBox _pbErrorFatPercentage;
        private System.Windows.Forms.PictureBox _pbErrorProteinePercentage;
    }
}
