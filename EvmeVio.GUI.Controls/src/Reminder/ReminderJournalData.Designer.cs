namespace EvmeVio.GUI.Controls.Reminder
{
	partial class ReminderJournalData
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReminderJournalData));
			this._loadDataWorker = new System.ComponentModel.BackgroundWorker();
			this._browser = new System.Windows.Forms.WebBrowser();
			this._borderPanel = new System.Windows.Forms.Panel();
			this.evmeVioToolBar2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this._buttonPrint = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.label2 = new System.Windows.Forms.Label();
			this._panelDatePicker = new System.Windows.Forms.Panel();
			this.buttonSaveDate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._labelHeader2 = new System.Windows.Forms.Panel();
			this._labelUhr = new System.Windows.Forms.Label();
			this._labelUm = new System.Windows.Forms.Label();
			this._labelAm = new System.Windows.Forms.Label();
			this._labelContactAgain = new System.Windows.Forms.Label();
			this._labelDateArranged = new System.Windows.Forms.Label();
			this._maskedTextBoxTime = new System.Windows.Forms.MaskedTextBox();
			this._dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this._panelTop = new System.Windows.Forms.Panel();
			this._labelHeadline = new System.Windows.Forms.Label();
			this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
			this._btnExecute = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._btnContactAgain = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.buttonNoInterest = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.buttonPersonalContact = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._btnEmail = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._btnMobile = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._btnFon = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonFinished = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._btnDateArranged = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._leftToolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this.label1 = new System.Windows.Forms.Label();
			this._buttonClosePopup = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
			this._smallProgressControl = new EvmeVio.GUI.Controls.Common.SmallProgressControl();
			this._borderPanel.SuspendLayout();
			this.evmeVioToolBar2.SuspendLayout();
			this._panelDatePicker.SuspendLayout();
			this._leftToolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// _loadDataWorker
			// 
			this._loadDataWorker.WorkerReportsProgress = true;
			this._loadDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadDataWorkerDoWork);
			this._loadDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.LoadDataWorkerProgressChanged);
			this._loadDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadDataWorkerRunWorkerCompleted);
			// 
			// _browser
			// 
			this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._browser.IsWebBrowserContextMenuEnabled = false;
			this._browser.Location = new System.Drawing.Point(4, 120);
			this._browser.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._browser.MinimumSize = new System.Drawing.Size(40, 40);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(812, 978);
			this._browser.TabIndex = 6;
			// 
			// _borderPanel
			// 
			this._borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._borderPanel.Controls.Add(this.evmeVioToolBar2);
			this._borderPanel.Controls.Add(this._browser);
			this._borderPanel.ForeColor = System.Drawing.SystemColors.ControlText;
			this._borderPanel.Location = new System.Drawing.Point(580, 20);
			this._borderPanel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._borderPanel.Name = "_borderPanel";
			this._borderPanel.Size = new System.Drawing.Size(820, 1098);
			this._borderPanel.TabIndex = 7;
			// 
			// evmeVioToolBar2
			// 
			this.evmeVioToolBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.evmeVioToolBar2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolBar2.Controls.Add(this._buttonPrint);
			this.evmeVioToolBar2.Controls.Add(this.label2);
			this.evmeVioToolBar2.DrawBackground = true;
			this.evmeVioToolBar2.DrawBottomLine = false;
			this.evmeVioToolBar2.Location = new System.Drawing.Point(0, 0);
			this.evmeVioToolBar2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.evmeVioToolBar2.Name = "evmeVioToolBar2";
			this.evmeVioToolBar2.Size = new System.Drawing.Size(820, 120);
			this.evmeVioToolBar2.TabIndex = 21;
			// 
			// _buttonPrint
			// 
			this._buttonPrint.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonPrint.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._buttonPrint.CenterText = false;
			this._buttonPrint.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonPrint.ImageId = "icon_print";
			this._buttonPrint.IsSelected = false;
			this._buttonPrint.Location = new System.Drawing.Point(40, 0);
			this._buttonPrint.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._buttonPrint.Name = "_buttonPrint";
			this._buttonPrint.ProcessGlobalKeyEvents = true;
			this._buttonPrint.Size = new System.Drawing.Size(240, 80);
			this._buttonPrint.TabIndex = 7;
			this._buttonPrint.Text = "Drucken";
			this._buttonPrint.UseVisualStyleBackColor = true;
			this._buttonPrint.Click += new System.EventHandler(this.ButtonPrintClick);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(260, 0);
			this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 80);
			this.label2.TabIndex = 24;
			this.label2.Text = "Journal";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _panelDatePicker
			// 
			this._panelDatePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._panelDatePicker.Controls.Add(this.buttonSaveDate);
			this._panelDatePicker.Controls.Add(this._labelHeader2);
			this._panelDatePicker.Controls.Add(this._labelUhr);
			this._panelDatePicker.Controls.Add(this._labelUm);
			this._panelDatePicker.Controls.Add(this._labelAm);
			this._panelDatePicker.Controls.Add(this._labelContactAgain);
			this._panelDatePicker.Controls.Add(this._labelDateArranged);
			this._panelDatePicker.Controls.Add(this._maskedTextBoxTime);
			this._panelDatePicker.Controls.Add(this._dateTimePicker);
			this._panelDatePicker.Location = new System.Drawing.Point(540, 620);
			this._panelDatePicker.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._panelDatePicker.Name = "_panelDatePicker";
			this._panelDatePicker.Size = new System.Drawing.Size(698, 318);
			this._panelDatePicker.TabIndex = 9;
			this._panelDatePicker.Visible = false;
			// 
			// buttonSaveDate
			// 
			this.buttonSaveDate.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonSaveDate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Positive;
			this.buttonSaveDate.CenterText = false;
			this.buttonSaveDate.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonSaveDate.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveDate.Image")));
			this.buttonSaveDate.ImageId = "icon_okay";
			this.buttonSaveDate.IsSelected = false;
			this.buttonSaveDate.Location = new System.Drawing.Point(80, 200);
			this.buttonSaveDate.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.buttonSaveDate.Name = "buttonSaveDate";
			this.buttonSaveDate.ProcessGlobalKeyEvents = true;
			this.buttonSaveDate.Size = new System.Drawing.Size(280, 80);
			this.buttonSaveDate.TabIndex = 22;
			this.buttonSaveDate.Text = "Ok";
			this.buttonSaveDate.UseVisualStyleBackColor = true;
			this.buttonSaveDate.Click += new System.EventHandler(this.ButtonSaveDateClick);
			// 
			// _labelHeader2
			// 
			this._labelHeader2.Dock = System.Windows.Forms.DockStyle.Top;
			this._labelHeader2.Location = new System.Drawing.Point(0, 0);
			this._labelHeader2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._labelHeader2.Name = "_labelHeader2";
			this._labelHeader2.Size = new System.Drawing.Size(696, 20);
			this._labelHeader2.TabIndex = 21;
			// 
			// _labelUhr
			// 
			this._labelUhr.AutoSize = true;
			this._labelUhr.Location = new System.Drawing.Point(514, 120);
			this._labelUhr.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._labelUhr.Name = "_labelUhr";
			this._labelUhr.Size = new System.Drawing.Size(55, 31);
			this._labelUhr.TabIndex = 8;
			this._labelUhr.Text = "Uhr";
			// 
			// _labelUm
			// 
			this._labelUm.AutoSize = true;
			this._labelUm.Location = new System.Drawing.Point(314, 120);
			this._labelUm.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._labelUm.Name = "_labelUm";
			this._labelUm.Size = new System.Drawing.Size(51, 31);
			this._labelUm.TabIndex = 7;
			this._labelUm.Text = "um";
			// 
			// _labelAm
			// 
			this._labelAm.Location = new System.Drawing.Point(6, 120);
			this._labelAm.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._labelAm.Name = "_labelAm";
			this._labelAm.Size = new System.Drawing.Size(72, 32);
			this._labelAm.TabIndex = 6;
			this._labelAm.Text = "am";
			this._labelAm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _labelContactAgain
			// 
			this._labelContactAgain.AutoSize = true;
			this._labelContactAgain.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelContactAgain.Location = new System.Drawing.Point(302, 50);
			this._labelContactAgain.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._labelContactAgain.Name = "_labelContactAgain";
			this._labelContactAgain.Size = new System.Drawing.Size(298, 39);
			this._labelContactAgain.TabIndex = 5;
			this._labelContactAgain.Text = "Erneut kontaktieren";
			// 
			// _labelDateArranged
			// 
			this._labelDateArranged.AutoSize = true;
			this._labelDateArranged.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelDateArranged.Location = new System.Drawing.Point(30, 50);
			this._labelDateArranged.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._labelDateArranged.Name = "_labelDateArranged";
			this._labelDateArranged.Size = new System.Drawing.Size(272, 39);
			this._labelDateArranged.TabIndex = 4;
			this._labelDateArranged.Text = "Termin vereinbart";
			// 
			// _maskedTextBoxTime
			// 
			this._maskedTextBoxTime.Location = new System.Drawing.Point(374, 114);
			this._maskedTextBoxTime.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._maskedTextBoxTime.Mask = "90:00";
			this._maskedTextBoxTime.Name = "_maskedTextBoxTime";
			this._maskedTextBoxTime.Size = new System.Drawing.Size(128, 39);
			this._maskedTextBoxTime.TabIndex = 3;
			this._maskedTextBoxTime.ValidatingType = typeof(System.DateTime);
			this._maskedTextBoxTime.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.MaskedTextBoxTimeTypeValidationCompleted);
			// 
			// _dateTimePicker
			// 
			this._dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._dateTimePicker.Location = new System.Drawing.Point(82, 114);
			this._dateTimePicker.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._dateTimePicker.Name = "_dateTimePicker";
			this._dateTimePicker.Size = new System.Drawing.Size(216, 39);
			this._dateTimePicker.TabIndex = 2;
			// 
			// _panelTop
			// 
			this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._panelTop.Location = new System.Drawing.Point(0, 0);
			this._panelTop.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._panelTop.Name = "_panelTop";
			this._panelTop.Size = new System.Drawing.Size(1400, 20);
			this._panelTop.TabIndex = 20;
			// 
			// _labelHeadline
			// 
			this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelHeadline.Location = new System.Drawing.Point(40, 520);
			this._labelHeadline.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Size = new System.Drawing.Size(480, 80);
			this._labelHeadline.TabIndex = 22;
			this._labelHeadline.Text = "Aufgabe abschließen";
			this._labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// verticalControlSpace1
			// 
			this.verticalControlSpace1.Location = new System.Drawing.Point(560, 20);
			this.verticalControlSpace1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.verticalControlSpace1.Name = "verticalControlSpace1";
			this.verticalControlSpace1.Size = new System.Drawing.Size(20, 1100);
			this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Line;
			this.verticalControlSpace1.TabIndex = 21;
			this.verticalControlSpace1.Text = "verticalControlSpace1";
			// 
			// _btnExecute
			// 
			this._btnExecute.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._btnExecute.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._btnExecute.CenterText = false;
			this._btnExecute.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("_btnExecute.Image")));
			this._btnExecute.ImageId = "icon_checkup";
			this._btnExecute.IsSelected = false;
			this._btnExecute.Location = new System.Drawing.Point(40, 900);
			this._btnExecute.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._btnExecute.Name = "_btnExecute";
			this._btnExecute.ProcessGlobalKeyEvents = true;
			this._btnExecute.Size = new System.Drawing.Size(480, 80);
			this._btnExecute.TabIndex = 17;
			this._btnExecute.Text = "Check-up jetzt durchführen";
			this._btnExecute.UseVisualStyleBackColor = true;
			this._btnExecute.Click += new System.EventHandler(this.BtnExecuteClick);
			// 
			// _btnContactAgain
			// 
			this._btnContactAgain.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._btnContactAgain.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._btnContactAgain.CenterText = false;
			this._btnContactAgain.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._btnContactAgain.Image = ((System.Drawing.Image)(resources.GetObject("_btnContactAgain.Image")));
			this._btnContactAgain.ImageId = "icon_tasks";
			this._btnContactAgain.IsSelected = false;
			this._btnContactAgain.Location = new System.Drawing.Point(40, 700);
			this._btnContactAgain.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._btnContactAgain.Name = "_btnContactAgain";
			this._btnContactAgain.ProcessGlobalKeyEvents = true;
			this._btnContactAgain.Size = new System.Drawing.Size(480, 80);
			this._btnContactAgain.TabIndex = 11;
			this._btnContactAgain.Text = "Erneut kontaktieren";
			this._btnContactAgain.UseVisualStyleBackColor = true;
			this._btnContactAgain.Click += new System.EventHandler(this.ButtonContactAgainClick);
			// 
			// buttonNoInterest
			// 
			this.buttonNoInterest.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonNoInterest.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Negative;
			this.buttonNoInterest.CenterText = false;
			this.buttonNoInterest.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonNoInterest.Image = ((System.Drawing.Image)(resources.GetObject("buttonNoInterest.Image")));
			this.buttonNoInterest.ImageId = "icon_cancel";
			this.buttonNoInterest.IsSelected = false;
			this.buttonNoInterest.Location = new System.Drawing.Point(40, 800);
			this.buttonNoInterest.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.buttonNoInterest.Name = "buttonNoInterest";
			this.buttonNoInterest.ProcessGlobalKeyEvents = true;
			this.buttonNoInterest.Size = new System.Drawing.Size(480, 80);
			this.buttonNoInterest.TabIndex = 10;
			this.buttonNoInterest.Text = "Kein Interesse";
			this.buttonNoInterest.UseVisualStyleBackColor = true;
			this.buttonNoInterest.Click += new System.EventHandler(this.ButtonNoInterestClick);
			// 
			// buttonPersonalContact
			// 
			this.buttonPersonalContact.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonPersonalContact.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this.buttonPersonalContact.CenterText = false;
			this.buttonPersonalContact.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPersonalContact.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonPersonalContact.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPersonalContact.ImageId = "icon_personalcontact";
			this.buttonPersonalContact.IsSelected = false;
			this.buttonPersonalContact.Location = new System.Drawing.Point(40, 420);
			this.buttonPersonalContact.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.buttonPersonalContact.Name = "buttonPersonalContact";
			this.buttonPersonalContact.ProcessGlobalKeyEvents = true;
			this.buttonPersonalContact.Size = new System.Drawing.Size(480, 80);
			this.buttonPersonalContact.TabIndex = 9;
			this.buttonPersonalContact.Text = "Persönlicher Kontakt";
			this.buttonPersonalContact.UseVisualStyleBackColor = true;
			this.buttonPersonalContact.Click += new System.EventHandler(this.ButtonPersonalContactClick);
			// 
			// _btnEmail
			// 
			this._btnEmail.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._btnEmail.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._btnEmail.CenterText = false;
			this._btnEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._btnEmail.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("_btnEmail.Image")));
			this._btnEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnEmail.ImageId = "icon_mail";
			this._btnEmail.IsSelected = false;
			this._btnEmail.Location = new System.Drawing.Point(40, 320);
			this._btnEmail.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._btnEmail.Name = "_btnEmail";
			this._btnEmail.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this._btnEmail.ProcessGlobalKeyEvents = true;
			this._btnEmail.Size = new System.Drawing.Size(480, 80);
			this._btnEmail.TabIndex = 3;
			this._btnEmail.Text = "";
			this._btnEmail.UseVisualStyleBackColor = true;
			this._btnEmail.Click += new System.EventHandler(this.BtnEmailClick);
			// 
			// _btnMobile
			// 
			this._btnMobile.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._btnMobile.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._btnMobile.CenterText = false;
			this._btnMobile.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._btnMobile.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._btnMobile.Image = ((System.Drawing.Image)(resources.GetObject("_btnMobile.Image")));
			this._btnMobile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnMobile.ImageId = "icon_mobilephone";
			this._btnMobile.IsSelected = false;
			this._btnMobile.Location = new System.Drawing.Point(40, 220);
			this._btnMobile.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._btnMobile.Name = "_btnMobile";
			this._btnMobile.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this._btnMobile.ProcessGlobalKeyEvents = true;
			this._btnMobile.Size = new System.Drawing.Size(480, 80);
			this._btnMobile.TabIndex = 2;
			this._btnMobile.Text = "";
			this._btnMobile.UseVisualStyleBackColor = true;
			this._btnMobile.Click += new System.EventHandler(this.BtnMobileClick);
			// 
			// _btnFon
			// 
			this._btnFon.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._btnFon.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._btnFon.CenterText = false;
			this._btnFon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._btnFon.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._btnFon.Image = ((System.Drawing.Image)(resources.GetObject("_btnFon.Image")));
			this._btnFon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnFon.ImageId = "icon_phone";
			this._btnFon.IsSelected = false;
			this._btnFon.Location = new System.Drawing.Point(40, 120);
			this._btnFon.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._btnFon.Name = "_btnFon";
			this._btnFon.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this._btnFon.ProcessGlobalKeyEvents = true;
			this._btnFon.Size = new System.Drawing.Size(480, 80);
			this._btnFon.TabIndex = 1;
			this._btnFon.Text = "";
			this._btnFon.UseVisualStyleBackColor = true;
			this._btnFon.Click += new System.EventHandler(this.BtnFonClick);
			// 
			// _buttonFinished
			// 
			this._buttonFinished.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonFinished.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Positive;
			this._buttonFinished.CenterText = false;
			this._buttonFinished.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonFinished.Image = ((System.Drawing.Image)(resources.GetObject("_buttonFinished.Image")));
			this._buttonFinished.ImageId = "icon_okay";
			this._buttonFinished.IsSelected = false;
			this._buttonFinished.Location = new System.Drawing.Point(40, 600);
			this._buttonFinished.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._buttonFinished.Name = "_buttonFinished";
			this._buttonFinished.ProcessGlobalKeyEvents = true;
			this._buttonFinished.Size = new System.Drawing.Size(480, 80);
			this._buttonFinished.TabIndex = 18;
			this._buttonFinished.Text = "Erledigt";
			this._buttonFinished.UseVisualStyleBackColor = true;
			this._buttonFinished.Click += new System.EventHandler(this.ButtonFinishedClick);
			// 
			// _btnDateArranged
			// 
			this._btnDateArranged.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._btnDateArranged.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
			this._btnDateArranged.CenterText = false;
			this._btnDateArranged.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._btnDateArranged.Image = ((System.Drawing.Image)(resources.GetObject("_btnDateArranged.Image")));
			this._btnDateArranged.ImageId = "icon_appointment";
			this._btnDateArranged.IsSelected = false;
			this._btnDateArranged.Location = new System.Drawing.Point(40, 600);
			this._btnDateArranged.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._btnDateArranged.Name = "_btnDateArranged";
			this._btnDateArranged.ProcessGlobalKeyEvents = true;
			this._btnDateArranged.Size = new System.Drawing.Size(480, 80);
			this._btnDateArranged.TabIndex = 12;
			this._btnDateArranged.Text = "Termin vereinbart";
			this._btnDateArranged.UseVisualStyleBackColor = true;
			this._btnDateArranged.Click += new System.EventHandler(this.ButtonDateArrangedClick);
			// 
			// _leftToolbar
			// 
			this._leftToolbar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._leftToolbar.Controls.Add(this.label1);
			this._leftToolbar.DrawBackground = true;
			this._leftToolbar.DrawBottomLine = false;
			this._leftToolbar.Location = new System.Drawing.Point(0, 18);
			this._leftToolbar.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._leftToolbar.Name = "_leftToolbar";
			this._leftToolbar.Size = new System.Drawing.Size(560, 120);
			this._leftToolbar.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(40, 20);
			this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 80);
			this.label1.TabIndex = 23;
			this.label1.Text = "Dokumentation";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _buttonClosePopup
			// 
			this._buttonClosePopup.Action = null;
			this._buttonClosePopup.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
			this._buttonClosePopup.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
			this._buttonClosePopup.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonClosePopup.InvertBackground = false;
			this._buttonClosePopup.Location = new System.Drawing.Point(40, 1020);
			this._buttonClosePopup.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._buttonClosePopup.MouseOverImage = null;
			this._buttonClosePopup.Name = "_buttonClosePopup";
			this._buttonClosePopup.RenderBorder = true;
			this._buttonClosePopup.Rounded = true;
			this._buttonClosePopup.Size = new System.Drawing.Size(480, 80);
			this._buttonClosePopup.TabIndex = 30;
			this._buttonClosePopup.Text = "Fertig";
			this._buttonClosePopup.UseVisualStyleBackColor = true;
			this._buttonClosePopup.Click += new System.EventHandler(this._buttonStartCheck_Click);
			// 
			// _smallProgressControl
			// 
			this._smallProgressControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._smallProgressControl.Image = EvmeVio.GUI.Controls.Properties.Resources.email_new;
			this._smallProgressControl.LabelText = "E-Mail wird versendet";
			this._smallProgressControl.Location = new System.Drawing.Point(1848, 2372);
			this._smallProgressControl.Margin = new System.Windows.Forms.Padding(6, 64, 6, 64);
			this._smallProgressControl.Name = "_smallProgressControl";
			this._smallProgressControl.Size = new System.Drawing.Size(2302, 736);
			this._smallProgressControl.TabIndex = 15;
			this._smallProgressControl.Value = 0;
			// 
			// ReminderJournalData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._buttonClosePopup);
			this.Controls.Add(this._smallProgressControl);
			this.Controls.Add(this._panelDatePicker);
			this.Controls.Add(this.verticalControlSpace1);
			this.Controls.Add(this._panelTop);
			this.Controls.Add(this._btnExecute);
			this.Controls.Add(this._btnContactAgain);
			this.Controls.Add(this.buttonNoInterest);
			this.Controls.Add(this.buttonPersonalContact);
			this.Controls.Add(this._borderPanel);
			this.Controls.Add(this._btnEmail);
			this.Controls.Add(this._btnMobile);
			this.Controls.Add(this._btnFon);
			this.Controls.Add(this._buttonFinished);
			this.Controls.Add(this._btnDateArranged);
			this.Controls.Add(this._leftToolbar);
			this.Controls.Add(this._labelHeadline);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.Name = "ReminderJournalData";
			this.Size = new System.Drawing.Size(1400, 1118);
			this._borderPanel.ResumeLayout(false);
			this.evmeVioToolBar2.ResumeLayout(false);
			this._panelDatePicker.ResumeLayout(false);
			this._panelDatePicker.PerformLayout();
			this._leftToolbar.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnFon;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnMobile;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnEmail;
		private System.ComponentModel.BackgroundWorker _loadDataWorker;
		private System.Windows.Forms.WebBrowser _browser;
		private System.Windows.Forms.Panel _borderPanel;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonPersonalContact;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonNoInterest;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnContactAgain;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnDateArranged;
		private System.Windows.Forms.Panel _panelDatePicker;
		private System.Windows.Forms.DateTimePicker _dateTimePicker;
		private System.Windows.Forms.Label _labelUm;
		private System.Windows.Forms.Label _labelAm;
		private System.Windows.Forms.Label _labelContactAgain;
		private System.Windows.Forms.Label _labelDateArranged;
		private System.Windows.Forms.MaskedTextBox _maskedTextBoxTime;
		private System.Windows.Forms.Label _labelUhr;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonPrint;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnExecute;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonFinished;
		private EvmeVio.GUI.Controls.Common.SmallProgressControl _smallProgressControl;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _leftToolbar;
		private System.Windows.Forms.Panel _panelTop;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar2;
		private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label _labelHeadline;
		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonClosePopup;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonSaveDate;
		private System.Windows.Forms.Panel _labelHeader2;
	}
}
