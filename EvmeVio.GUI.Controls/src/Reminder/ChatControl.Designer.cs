using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Reminder;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Reminder
{
    partial class ChatControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this._browser = new System.Windows.Forms.WebBrowser();
            this._flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonFinish = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonSend = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._textBoxMessage = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._flowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this._browser.Location = new System.Drawing.Point(0, 0);
            this._browser.MaximumSize = new System.Drawing.Size(637, 418);
            this._browser.MinimumSize = new System.Drawing.Size(637, 418);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(637, 418);
            this._browser.TabIndex = 0;
            this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            this._browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.BrowserNavigated);
            // 
            // _flowPanel
            // 
            this._flowPanel.Controls.Add(this._textBoxMessage);
            this._flowPanel.Controls.Add(this._buttonFinish);
            this._flowPanel.Controls.Add(this._buttonSend);
            this._flowPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._flowPanel.Location = new System.Drawing.Point(0, 421);
            this._flowPanel.Name = "_flowPanel";
            this._flowPanel.Size = new System.Drawing.Size(637, 79);
            this._flowPanel.TabIndex = 101;
            // 
            // _buttonFinish
            // 
            this._buttonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonFinish.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonFinish.BackColor = System.Drawing.Color.White;
            this._buttonFinish.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Red;
            this._buttonFinish.CenterText = false;
            this._buttonFinish.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._buttonFinish.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonFinish.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonFinish.ImageId = "";
            this._buttonFinish.IsSelected = false;
            this._buttonFinish.Location = new System.Drawing.Point(464, 41);
            this._buttonFinish.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this._buttonFinish.Name = "_buttonFinish";
            this._buttonFinish.ProcessGlobalKeyEvents = true;
            this._buttonFinish.Size = new System.Drawing.Size(90, 30);
            this._buttonFinish.TabIndex = 104;
            this._buttonFinish.Text = "Abschließen";
            this._buttonFinish.UseVisualStyleBackColor = false;
            this._buttonFinish.Click += new System.EventHandler(this.ButtonFinishClick);
            // 
            // _buttonSend
            // 
            this._buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSend.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSend.BackColor = System.Drawing.Color.White;
            this._buttonSend.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonSend.CenterText = false;
            this._buttonSend.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._buttonSend.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonSend.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSend.ImageId = "";
            this._buttonSend.IsSelected = false;
            this._buttonSend.Location = new System.Drawing.Point(559, 41);
            this._buttonSend.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this._buttonSend.Name = "_buttonSend";
            this._buttonSend.ProcessGlobalKeyEvents = true;
            this._buttonSend.Size = new System.Drawing.Size(70, 30);
            this._buttonSend.TabIndex = 103;
            this._buttonSend.Text = "Senden";
            this._buttonSend.UseVisualStyleBackColor = false;
            this._buttonSend.Click += new System.EventHandler(this.ButtonSendClick);
            // 
            // _textBoxMessage
            // 
            this._textBoxMessage.AcceptsReturn = true;
            this._textBoxMessage.AcceptsTab = true;
            this._textBoxMessage.BackColor = System.Drawing.SystemColors.Window;
            this._textBoxMessage.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this._textBoxMessage.Location = new System.Drawing.Point(10, 6);
            this._textBoxMessage.Margin = new System.Windows.Forms.Padding(10, 6, 10, 0);
            this._textBoxMessage.Multiline = true;
            this._textBoxMessage.Name = "_textBoxMessage";
            this._textBoxMessage.Size = new System.Drawing.Size(444, 65);
            this._textBoxMessage.TabIndex = 105;
            this._textBoxMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxMessageKeyDown);
            // 
            // ChatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._flowPanel);
            this.Controls.Add(this._browser);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ChatControl";
            this.Size = new System.Drawing.Size(637, 500);
            this._flowPanel.ResumeLayout(false);
            this._flowPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Control Field Initializations

        private WebBrowser _browser;
        private FlowLayoutPanel _flowPanel;
        private EvmeVioToolbarButton _buttonSend;
        private EvmeVioToolbarButton _buttonFinish;
        private OskTextBox _textBoxMessage;

        #endregion
    }
}
