/*
 * A WinForms user control that collects an application ID and a token in two on-screen-keyboard
 * text boxes and offers one authorize button. The Token and ApplicationId properties read and
 * write the box text directly, so the values live only in the controls. Pressing the button either
 * runs the CloseAction callback or, if none is set, closes the form that hosts the control.
 */
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.TouchControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.SyncServices
{
	public class CredentialsPopup : UserControl
	{

        #region Events
        //---------------------------------------------------------------------

        public Action CloseAction;
        
  
        //---------------------------------------------------------------------
        #endregion Events

        private IContainer components;
        private OskTextBox _tbApplicationId;
        private Label _labelApplicationId;
        private OskTextBox _tbToken;
        private Label _labelToken;
        private EvmeVioToolbarButton evmeVioToolbarButtonAuthorize;

        #region Ctors
        //---------------------------------------------------------------------

		public CredentialsPopup()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// CloseAction is stored before the designer setup so it is already set by the time any
        /// click can arrive.
        /// </summary>
        public CredentialsPopup(Action closeAction)
        {
            this.CloseAction = closeAction;
            this.InitializeComponent();

        }
		//---------------------------------------------------------------------
		#endregion Ctors

        #region Properties
        //---------------------------------------------------------------------

        public string Token
        {
            get
            {
                // Returns the box text as typed, with no trimming or checking.
                return this._tbToken.Text;
            }
            set
            {
                this._tbToken.Text = value;
            }
        }

        public string ApplicationId
        {
            get
            {
                return this._tbApplicationId.Text;
            }
            set
            {
                this._tbApplicationId.Text = value;
            }
        }

        //---------------------------------------------------------------------
        #endregion Properties

        #region Methods
        //---------------------------------------------------------------------

        private void evmeVioToolbarButtonAuthorize_Click(object sender, EventArgs e)
        {
            // The callback takes priority: when CloseAction is set, the host form is not closed
            // here, so the callback has to close or hide the popup itself.
            if (CloseAction != null)
            {
                // Invoke runs the callback synchronously on the thread that owns this control's
                // handle.
                this.Invoke(CloseAction);
                return;
            }

            // With no callback and no parent form, a click does nothing.
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
                return;
            }
        }

        /// <summary>
        /// The components container is released only on an explicit Dispose, not from a finalizer;
        /// the base call frees the control and its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		//---------------------------------------------------------------------
		#endregion Methods

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._labelApplicationId = new System.Windows.Forms.Label();
            this._labelToken = new System.Windows.Forms.Label();
            this.evmeVioToolbarButtonAuthorize = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._tbToken = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbApplicationId = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _labelApplicationId
            // 
            this._labelApplicationId.AutoSize = true;
            this._labelApplicationId.Location = new System.Drawing.Point(0, 18);
            this._labelApplicationId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelApplicationId.Name = "_labelApplicationId";
            this._labelApplicationId.Size = new System.Drawing.Size(108, 20);
            this._labelApplicationId.TabIndex = 75;
            this._labelApplicationId.Text = "Application ID";
            // 
            // _labelToken
            // 
            this._labelToken.AutoSize = true;
            this._labelToken.Location = new System.Drawing.Point(0, 111);
            this._labelToken.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelToken.Name = "_labelToken";
            this._labelToken.Size = new System.Drawing.Size(53, 20);
            this._labelToken.TabIndex = 77;
            this._labelToken.Text = "Token";
            // 
            // evmeVioToolbarButtonAuthorize
            // 
            this.evmeVioToolbarButtonAuthorize.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonAuthorize.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButtonAuthorize.CenterText = false;
            this.evmeVioToolbarButtonAuthorize.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonAuthorize.ImageId = null;
            this.evmeVioToolbarButtonAuthorize.IsSelected = false;
            this.evmeVioToolbarButtonAuthorize.Location = new System.Drawing.Point(282, 209);
            this.evmeVioToolbarButtonAuthorize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.evmeVioToolbarButtonAuthorize.Name = "evmeVioToolbarButtonAuthorize";
            this.evmeVioToolbarButtonAuthorize.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonAuthorize.Size = new System.Drawing.Size(226, 48);
            this.evmeVioToolbarButtonAuthorize.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonAuthorize.TabIndex = 79;
            this.evmeVioToolbarButtonAuthorize.Text = "Dienst autorisieren...";
            this.evmeVioToolbarButtonAuthorize.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonAuthorize.Click += new System.EventHandler(this.evmeVioToolbarButtonAuthorize_Click);
            // 
            // _tbToken
            // 
            this._tbToken.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbToken.Location = new System.Drawing.Point(4, 149);
            this._tbToken.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._tbToken.Name = "_tbToken";
            this._tbToken.Size = new System.Drawing.Size(502, 27);
            this._tbToken.TabIndex = 78;
            // 
            // _tbApplicationId
            // 
            this._tbApplicationId.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbApplicationId.Location = new System.Drawing.Point(4, 57);
            this._tbApplicationId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._tbApplicationId.Name = "_tbApplicationId";
            this._tbApplicationId.Size = new System.Drawing.Size(502, 27);
            this._tbApplicationId.TabIndex = 76;
            // 
            // CredentialsPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.evmeVioToolbarButtonAuthorize);
            this.Controls.Add(this._tbToken);
            this.Controls.Add(this._labelToken);
            this.Controls.Add(this._tbApplicationId);
            this.Controls.Add(this._labelApplicationId);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CredentialsPopup";
            this.Size = new System.Drawing.Size(546, 272);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
