using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
    partial class OnlinebookingInvitationEmail
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlinebookingInvitationEmail));
            this._contentGroupBoxOnlineInvitation = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.oskTextBoxCustomerEmail = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelResultMessage = new System.Windows.Forms.Label();
            this._labelInvitiationText = new System.Windows.Forms.Label();
            this._buttonInviteAction = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._contentGroupBoxOnlineInvitation.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentGroupBoxOnlineInvitation
            // 
            this._contentGroupBoxOnlineInvitation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._contentGroupBoxOnlineInvitation.Clickable = true;
            this._contentGroupBoxOnlineInvitation.Controls.Add(this.oskTextBoxCustomerEmail);
            this._contentGroupBoxOnlineInvitation.Controls.Add(this.labelResultMessage);
            this._contentGroupBoxOnlineInvitation.Controls.Add(this._labelInvitiationText);
            this._contentGroupBoxOnlineInvitation.Controls.Add(this._buttonInviteAction);
            this._contentGroupBoxOnlineInvitation.Controls.Add(this._buttonOk);
            this._contentGroupBoxOnlineInvitation.DrawLine = true;
            this._contentGroupBoxOnlineInvitation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._contentGroupBoxOnlineInvitation.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._contentGroupBoxOnlineInvitation.Location = new System.Drawing.Point(12, 12);
            this._contentGroupBoxOnlineInvitation.Name = "_contentGroupBoxOnlineInvitation";
            this._contentGroupBoxOnlineInvitation.Size = new System.Drawing.Size(776, 337);
            this._contentGroupBoxOnlineInvitation.TabIndex = 3;
            this._contentGroupBoxOnlineInvitation.TabStop = false;
            this._contentGroupBoxOnlineInvitation.Text = "Einladungs-Email versenden";
            // 
            // oskTextBoxCustomerEmail
            // 
            this.oskTextBoxCustomerEmail.Location = new System.Drawing.Point(206, 141);
            this.oskTextBoxCustomerEmail.Name = "oskTextBoxCustomerEmail";
            this.oskTextBoxCustomerEmail.Size = new System.Drawing.Size(356, 26);
            this.oskTextBoxCustomerEmail.TabIndex = 38;
            this.oskTextBoxCustomerEmail.TextChanged += new System.EventHandler(this.oskTextBoxCustomerEmail_TextChanged);
            // 
            // labelResultMessage
            // 
            this.labelResultMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.labelResultMessage.Location = new System.Drawing.Point(16, 218);
            this.labelResultMessage.Name = "labelResultMessage";
            this.labelResultMessage.Size = new System.Drawing.Size(737, 60);
            this.labelResultMessage.TabIndex = 35;
            this.labelResultMessage.Text = "ERGEBNISFENSTER";
            this.labelResultMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelInvitiationText
            // 
            this._labelInvitiationText.Location = new System.Drawing.Point(16, 22);
            this._labelInvitiationText.Name = "_labelInvitiationText";
            this._labelInvitiationText.Size = new System.Drawing.Size(744, 116);
            this._labelInvitiationText.TabIndex = 37;
            this._labelInvitiationText.Text = resources.GetString("_labelInvitiationText.Text");
            this._labelInvitiationText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _buttonInviteAction
            // 
            this._buttonInviteAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonInviteAction.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonInviteAction.BackColor = System.Drawing.Color.White;
            this._buttonInviteAction.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.RoundBorder;
            this._buttonInviteAction.CenterText = false;
            this._buttonInviteAction.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonInviteAction.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonInviteAction.Image = ((System.Drawing.Image)(resources.GetObject("_buttonInviteAction.Image")));
            this._buttonInviteAction.ImageId = "icon_okay";
            this._buttonInviteAction.IsSelected = false;
            this._buttonInviteAction.Location = new System.Drawing.Point(265, 178);
            this._buttonInviteAction.Name = "_buttonInviteAction";
            this._buttonInviteAction.ProcessGlobalKeyEvents = true;
            this._buttonInviteAction.Size = new System.Drawing.Size(245, 30);
            this._buttonInviteAction.TabIndex = 34;
            this._buttonInviteAction.Text = "Einladung senden";
            this._buttonInviteAction.UseVisualStyleBackColor = false;
            this._buttonInviteAction.Click += new System.EventHandler(this._buttonInviteAction_Click);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.BackColor = System.Drawing.Color.White;
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.RoundBorder;
            this._buttonOk.CenterText = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(668, 301);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(102, 30);
            this._buttonOk.TabIndex = 33;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = false;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            
            // 
            // OnlinebookingInvitationEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 361);
            this.ControlBox = false;
            this.Controls.Add(this._contentGroupBoxOnlineInvitation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OnlinebookingInvitationEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einladung zum Online Buchungs-System";
            this._contentGroupBoxOnlineInvitation.ResumeLayout(false);
            this._contentGroupBoxOnlineInvitation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Common.ContentGroupBox _contentGroupBoxOnlineInvitation;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private System.Windows.Forms.Label labelResultMessage;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonInviteAction;
        private System.Windows.Forms.Label _labelInvitiationText;
        private TouchControls.OskTextBox oskTextBoxCustomerEmail;
    }
}
