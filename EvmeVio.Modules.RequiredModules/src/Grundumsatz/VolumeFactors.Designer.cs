namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
	partial class VolumeFactors
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this._group = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
			this._radioArbeit = new System.Windows.Forms.RadioButton();
			this._radioMeistGehend = new System.Windows.Forms.RadioButton();
			this._radioGehend = new System.Windows.Forms.RadioButton();
			this._radioNormal = new System.Windows.Forms.RadioButton();
			this._radioSitzen = new System.Windows.Forms.RadioButton();
			this._radioKeineBewegung = new System.Windows.Forms.RadioButton();
			this._group.SuspendLayout();
			this.SuspendLayout();
			// 
			// _group
			// 
			this._group.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this._group.Controls.Add( this._radioArbeit );
			this._group.Controls.Add( this._radioMeistGehend );
			this._group.Controls.Add( this._radioGehend );
			this._group.Controls.Add( this._radioNormal );
			this._group.Controls.Add( this._radioSitzen );
			this._group.Controls.Add( this._radioKeineBewegung );
			this._group.FillWidth = -1;
			this._group.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._group.GroupBackColor = System.Drawing.Color.White;
			this._group.GroupBackColorLight = System.Drawing.Color.White;
			this._group.GroupBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 169 ) ) ) ), ( ( int )( ( ( byte )( 179 ) ) ) ), ( ( int )( ( ( byte )( 189 ) ) ) ) );
			this._group.Location = new System.Drawing.Point( 0, 0 );
			this._group.Name = "_group";
			this._group.Size = new System.Drawing.Size( 506, 178 );
			this._group.TabIndex = 0;
			this._group.TabStop = false;
			this._group.Text = "Körperliche Aktivität:";
			// 
			// _radioArbeit
			// 
			this._radioArbeit.AutoSize = true;
			this._radioArbeit.BackColor = System.Drawing.Color.White;
			this._radioArbeit.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._radioArbeit.Location = new System.Drawing.Point( 117, 147 );
			this._radioArbeit.Name = "_radioArbeit";
			this._radioArbeit.Size = new System.Drawing.Size( 173, 17 );
			this._radioArbeit.TabIndex = 5;
			this._radioArbeit.TabStop = true;
			this._radioArbeit.Text = "körperlich anstrengende Arbeit";
			this._radioArbeit.UseVisualStyleBackColor = false;
			this._radioArbeit.CheckedChanged += new System.EventHandler( this.SelectedFactorChanged );
			this._radioArbeit.Enter += new System.EventHandler( this._radio0_Enter );
			this._radioArbeit.Leave += new System.EventHandler( this._radio0_Leave );
			// 
			// _radioMeistGehend
			// 
			this._radioMeistGehend.AutoSize = true;
			this._radioMeistGehend.BackColor = System.Drawing.Color.White;
			this._radioMeistGehend.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._radioMeistGehend.Location = new System.Drawing.Point( 117, 124 );
			this._radioMeistGehend.Name = "_radioMeistGehend";
			this._radioMeistGehend.Size = new System.Drawing.Size( 175, 17 );
			this._radioMeistGehend.TabIndex = 4;
			this._radioMeistGehend.TabStop = true;
			this._radioMeistGehend.Text = "überwiegend gehend / stehend";
			this._radioMeistGehend.UseVisualStyleBackColor = false;
			this._radioMeistGehend.CheckedChanged += new System.EventHandler( this.SelectedFactorChanged );
			this._radioMeistGehend.Enter += new System.EventHandler( this._radio0_Enter );
			this._radioMeistGehend.Leave += new System.EventHandler( this._radio0_Leave );
			// 
			// _radioGehend
			// 
			this._radioGehend.AutoSize = true;
			this._radioGehend.BackColor = System.Drawing.Color.White;
			this._radioGehend.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._radioGehend.Location = new System.Drawing.Point( 117, 101 );
			this._radioGehend.Name = "_radioGehend";
			this._radioGehend.Size = new System.Drawing.Size( 156, 17 );
			this._radioGehend.TabIndex = 3;
			this._radioGehend.TabStop = true;
			this._radioGehend.Text = "zeitweilig gehend / stehend";
			this._radioGehend.UseVisualStyleBackColor = false;
			this._radioGehend.CheckedChanged += new System.EventHandler( this.SelectedFactorChanged );
			this._radioGehend.Enter += new System.EventHandler( this._radio0_Enter );
			this._radioGehend.Leave += new System.EventHandler( this._radio0_Leave );
			// 
			// _radioNormal
			// 
			this._radioNormal.AutoSize = true;
			this._radioNormal.BackColor = System.Drawing.Color.White;
			this._radioNormal.Checked = true;
			this._radioNormal.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._radioNormal.Location = new System.Drawing.Point( 117, 78 );
			this._radioNormal.Name = "_radioNormal";
			this._radioNormal.Size = new System.Drawing.Size( 106, 17 );
			this._radioNormal.TabIndex = 2;
			this._radioNormal.TabStop = true;
			this._radioNormal.Text = "normale Aktivität";
			this._radioNormal.UseVisualStyleBackColor = false;
			this._radioNormal.CheckedChanged += new System.EventHandler( this.SelectedFactorChanged );
			this._radioNormal.Enter += new System.EventHandler( this._radio0_Enter );
			this._radioNormal.Leave += new System.EventHandler( this._radio0_Leave );
			// 
			// _radioSitzen
			// 
			this._radioSitzen.AutoSize = true;
			this._radioSitzen.BackColor = System.Drawing.Color.White;
			this._radioSitzen.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._radioSitzen.Location = new System.Drawing.Point( 117, 55 );
			this._radioSitzen.Name = "_radioSitzen";
			this._radioSitzen.Size = new System.Drawing.Size( 164, 17 );
			this._radioSitzen.TabIndex = 1;
			this._radioSitzen.Text = "ausschließlich sitzen / liegend";
			this._radioSitzen.UseVisualStyleBackColor = false;
			this._radioSitzen.CheckedChanged += new System.EventHandler( this.SelectedFactorChanged );
			this._radioSitzen.Enter += new System.EventHandler( this._radio0_Enter );
			this._radioSitzen.Leave += new System.EventHandler( this._radio0_Leave );
			// 
			// _radioKeineBewegung
			// 
			this._radioKeineBewegung.AutoSize = true;
			this._radioKeineBewegung.BackColor = System.Drawing.Color.White;
			this._radioKeineBewegung.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this._radioKeineBewegung.Location = new System.Drawing.Point( 117, 32 );
			this._radioKeineBewegung.Name = "_radioKeineBewegung";
			this._radioKeineBewegung.Size = new System.Drawing.Size( 104, 17 );
			this._radioKeineBewegung.TabIndex = 0;
			this._radioKeineBewegung.Text = "Keine Bewegung";
			this._radioKeineBewegung.UseVisualStyleBackColor = false;
			this._radioKeineBewegung.CheckedChanged += new System.EventHandler( this.SelectedFactorChanged );
			this._radioKeineBewegung.Enter += new System.EventHandler( this._radio0_Enter );
			this._radioKeineBewegung.Leave += new System.EventHandler( this._radio0_Leave );
			// 
			// VolumeFactors
			// 
			this.Controls.Add( this._group );
			this.Name = "VolumeFactors";
			this.Size = new System.Drawing.Size( 506, 178 );
			this._group.ResumeLayout( false );
			this._group.PerformLayout();
			this.ResumeLayout( false );
		}

		private EvmeVio.GUI.Controls.Common.FilledGroupBox _group;
		private System.Windows.Forms.RadioButton _radioSitzen;
		private System.Windows.Forms.RadioButton _radioKeineBewegung;
		private System.Windows.Forms.RadioButton _radioArbeit;
		private System.Windows.Forms.RadioButton _radioMeistGehend;
		private System.Windows.Forms.RadioButton _radioGehend;
		private System.Windows.Forms.RadioButton _radioNormal;
	}
}
