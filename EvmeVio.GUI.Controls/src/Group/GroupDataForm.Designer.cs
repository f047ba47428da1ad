namespace EvmeVio.GUI.Controls.Group {
	partial class GroupDataForm {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && this.components != null ) {
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( GroupDataForm ) );
			this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
			this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._openImageDialog = new System.Windows.Forms.OpenFileDialog();
			this._saveGroupWorker = new System.ComponentModel.BackgroundWorker();
			this._groupMainData = new System.Windows.Forms.Panel();
			this._comboLocation = new System.Windows.Forms.ComboBox();
			this._labelLocation = new System.Windows.Forms.Label();
			this._pictureErrorGroupName = new System.Windows.Forms.PictureBox();
			this._textGroupName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelGroupName = new System.Windows.Forms.Label();
			this._buttonLoadGroupImage = new System.Windows.Forms.Button();
			this._labelGroupImage = new System.Windows.Forms.Label();
			this._groupImage = new System.Windows.Forms.PictureBox();
			this._textGroupDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._groupDescription = new System.Windows.Forms.Panel();
			this._linkSyntaxHelp = new System.Windows.Forms.LinkLabel();
			this._flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._bottomPanel.SuspendLayout();
			this._groupMainData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorGroupName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._groupImage)).BeginInit();
			this._groupDescription.SuspendLayout();
			this._flowPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _bottomPanel
			// 
			this._bottomPanel.Controls.Add( this._buttonCancel );
			this._bottomPanel.Controls.Add( this._buttonOk );
			this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._bottomPanel.Location = new System.Drawing.Point( 0, 620 );
			this._bottomPanel.Name = "_bottomPanel";
			this._bottomPanel.Size = new System.Drawing.Size( 1396, 60 );
			this._bottomPanel.TabIndex = 3;
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Secondary;
			this._buttonCancel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject( "_buttonCancel.Image" )));
			this._buttonCancel.ImageId = "icon_cancel";
			this._buttonCancel.IsSelected = false;
			this._buttonCancel.Location = new System.Drawing.Point( 1130, 10 );
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size( 130, 40 );
			this._buttonCancel.TabIndex = 30;
			this._buttonCancel.Text = "Abbrechen";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler( this._buttonCancel_Click );
			// 
			// _buttonOk
			// 
			this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Primary;
			this._buttonOk.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject( "_buttonOk.Image" )));
			this._buttonOk.ImageId = "icon_okay";
			this._buttonOk.IsSelected = false;
			this._buttonOk.Location = new System.Drawing.Point( 1268, 10 );
			this._buttonOk.Name = "_buttonOk";
			this._buttonOk.Size = new System.Drawing.Size( 100, 40 );
			this._buttonOk.TabIndex = 29;
			this._buttonOk.Text = "Ok";
			this._buttonOk.UseVisualStyleBackColor = true;
			this._buttonOk.Click += new System.EventHandler( this._buttonOk_Click );
			// 
			// _openImageDialog
			// 
			this._openImageDialog.Filter = "Bilder|*.gif;*.jpg;*.png;*.bmp;*.tif";
			// 
			// _saveGroupWorker
			// 
			this._saveGroupWorker.WorkerReportsProgress = true;
			this._saveGroupWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this._saveGroupWorker_DoWork );
			this._saveGroupWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this._saveGroupWorker_ProgressChanged );
			this._saveGroupWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this._saveGroupWorker_RunWorkerCompleted );
			// 
			// _groupMainData
			// 
			this._groupMainData.BackColor = System.Drawing.Color.White;
			this._groupMainData.Controls.Add( this._comboLocation );
			this._groupMainData.Controls.Add( this._labelLocation );
			this._groupMainData.Controls.Add( this._pictureErrorGroupName );
			this._groupMainData.Controls.Add( this._textGroupName );
			this._groupMainData.Controls.Add( this._labelGroupName );
			this._groupMainData.Controls.Add( this._buttonLoadGroupImage );
			this._groupMainData.Controls.Add( this._labelGroupImage );
			this._groupMainData.Controls.Add( this._groupImage );
			this._groupMainData.Location = new System.Drawing.Point( 20, 20 );
			this._groupMainData.Margin = new System.Windows.Forms.Padding( 10 );
			this._groupMainData.Name = "_groupMainData";
			this._groupMainData.Size = new System.Drawing.Size( 615, 340 );
			this._groupMainData.TabIndex = 4;
			this._groupMainData.Text = "Gruppendaten";
			// 
			// _comboLocation
			// 
			this._comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboLocation.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this._comboLocation.FormattingEnabled = true;
			this._comboLocation.Location = new System.Drawing.Point( 161, 300 );
			this._comboLocation.Name = "_comboLocation";
			this._comboLocation.Size = new System.Drawing.Size( 359, 24 );
			this._comboLocation.TabIndex = 23;
			// 
			// _labelLocation
			// 
			this._labelLocation.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this._labelLocation.Location = new System.Drawing.Point( 40, 300 );
			this._labelLocation.Name = "_labelLocation";
			this._labelLocation.Size = new System.Drawing.Size( 109, 20 );
			this._labelLocation.TabIndex = 22;
			this._labelLocation.Text = "Standort";
			this._labelLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _pictureErrorGroupName
			// 
			this._pictureErrorGroupName.Image = global::EvmeVio.GUI.Controls.Properties.Resources.error;
			this._pictureErrorGroupName.Location = new System.Drawing.Point( 530, 29 );
			this._pictureErrorGroupName.Name = "_pictureErrorGroupName";
			this._pictureErrorGroupName.Size = new System.Drawing.Size( 20, 20 );
			this._pictureErrorGroupName.TabIndex = 15;
			this._pictureErrorGroupName.TabStop = false;
			this._pictureErrorGroupName.Visible = false;
			// 
			// _textGroupName
			// 
			this._textGroupName.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this._textGroupName.Location = new System.Drawing.Point( 161, 29 );
			this._textGroupName.MaxLength = 49;
			this._textGroupName.Name = "_textGroupName";
			this._textGroupName.Size = new System.Drawing.Size( 359, 21 );
			this._textGroupName.TabIndex = 4;
			// 
			// _labelGroupName
			// 
			this._labelGroupName.Location = new System.Drawing.Point( 50, 30 );
			this._labelGroupName.Name = "_labelGroupName";
			this._labelGroupName.Size = new System.Drawing.Size( 97, 20 );
			this._labelGroupName.TabIndex = 13;
			this._labelGroupName.Text = "Name";
			this._labelGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _buttonLoadGroupImage
			// 
			this._buttonLoadGroupImage.Location = new System.Drawing.Point( 160, 70 );
			this._buttonLoadGroupImage.Name = "_buttonLoadGroupImage";
			this._buttonLoadGroupImage.Size = new System.Drawing.Size( 150, 40 );
			this._buttonLoadGroupImage.TabIndex = 6;
			this._buttonLoadGroupImage.Text = "Bild laden...";
			this._buttonLoadGroupImage.UseVisualStyleBackColor = true;
			this._buttonLoadGroupImage.Click += new System.EventHandler( this._buttonLoadGroupImage_Click );
			// 
			// _labelGroupImage
			// 
			this._labelGroupImage.Location = new System.Drawing.Point( 40, 70 );
			this._labelGroupImage.Name = "_labelGroupImage";
			this._labelGroupImage.Size = new System.Drawing.Size( 109, 21 );
			this._labelGroupImage.TabIndex = 10;
			this._labelGroupImage.Text = "Gruppenbild";
			this._labelGroupImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _groupImage
			// 
			this._groupImage.Location = new System.Drawing.Point( 320, 70 );
			this._groupImage.Name = "_groupImage";
			this._groupImage.Size = new System.Drawing.Size( 200, 200 );
			this._groupImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._groupImage.TabIndex = 9;
			this._groupImage.TabStop = false;
			// 
			// _textGroupDescription
			// 
			this._textGroupDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this._textGroupDescription.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this._textGroupDescription.Location = new System.Drawing.Point( 14, 33 );
			this._textGroupDescription.Multiline = true;
			this._textGroupDescription.Name = "_textGroupDescription";
			this._textGroupDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._textGroupDescription.Size = new System.Drawing.Size( 593, 287 );
			this._textGroupDescription.TabIndex = 5;
			// 
			// _groupDescription
			// 
			this._groupDescription.BackColor = System.Drawing.Color.White;
			this._groupDescription.Controls.Add( this._linkSyntaxHelp );
			this._groupDescription.Controls.Add( this._textGroupDescription );
			this._groupDescription.Location = new System.Drawing.Point( 655, 20 );
			this._groupDescription.Margin = new System.Windows.Forms.Padding( 10 );
			this._groupDescription.Name = "_groupDescription";
			this._groupDescription.Size = new System.Drawing.Size( 615, 340 );
			this._groupDescription.TabIndex = 5;
			this._groupDescription.Text = "Beschreibung";
			// 
			// _linkSyntaxHelp
			// 
			this._linkSyntaxHelp.ActiveLinkColor = System.Drawing.Color.FromArgb( ((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))) );
			this._linkSyntaxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._linkSyntaxHelp.AutoSize = true;
			this._linkSyntaxHelp.LinkColor = System.Drawing.Color.FromArgb( ((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))) );
			this._linkSyntaxHelp.Location = new System.Drawing.Point( 20, 320 );
			this._linkSyntaxHelp.Name = "_linkSyntaxHelp";
			this._linkSyntaxHelp.Size = new System.Drawing.Size( 154, 13 );
			this._linkSyntaxHelp.TabIndex = 26;
			this._linkSyntaxHelp.TabStop = true;
			this._linkSyntaxHelp.Text = "Hinweise zur Textformatierung";
			this._linkSyntaxHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this._linkSyntaxHelp_LinkClicked );
			// 
			// _flowPanel
			// 
			this._flowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this._flowPanel.AutoScroll = true;
			this._flowPanel.Controls.Add( this._groupMainData );
			this._flowPanel.Controls.Add( this._groupDescription );
			this._flowPanel.Location = new System.Drawing.Point( 0, 0 );
			this._flowPanel.Name = "_flowPanel";
			this._flowPanel.Padding = new System.Windows.Forms.Padding( 10 );
			this._flowPanel.Size = new System.Drawing.Size( 1396, 613 );
			this._flowPanel.TabIndex = 6;
			// 
			// GroupDataForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add( this._flowPanel );
			this.Controls.Add( this._bottomPanel );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.Name = "GroupDataForm";
			this.Size = new System.Drawing.Size( 1396, 680 );
			this._bottomPanel.ResumeLayout( false );
			this._groupMainData.ResumeLayout( false );
			this._groupMainData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorGroupName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._groupImage)).EndInit();
			this._groupDescription.ResumeLayout( false );
			this._groupDescription.PerformLayout();
			this._flowPanel.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
		private System.Windows.Forms.OpenFileDialog _openImageDialog;
		private System.ComponentModel.BackgroundWorker _saveGroupWorker;
		private System.Windows.Forms.Panel _groupMainData;
		private System.Windows.Forms.PictureBox _pictureErrorGroupName;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textGroupName;
		private System.Windows.Forms.Label _labelGroupName;
		private System.Windows.Forms.Button _buttonLoadGroupImage;
		private System.Windows.Forms.Label _labelGroupImage;
		private System.Windows.Forms.PictureBox _groupImage;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textGroupDescription;
		private System.Windows.Forms.Panel _groupDescription;
		private System.Windows.Forms.FlowLayoutPanel _flowPanel;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
		private System.Windows.Forms.ComboBox _comboLocation;
		private System.Windows.Forms.Label _labelLocation;
		private System.Windows.Forms.LinkLabel _linkSyntaxHelp;
	}
}
