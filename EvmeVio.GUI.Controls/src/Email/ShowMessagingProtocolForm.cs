/*
 * Shows the results of an e-mail job and a chat job in one scrollable multiline text box, with a
 * button that closes the dialog. Each constructor first builds the controls and then applies
 * localized captions. The three-argument constructor then composes the protocol text, using a
 * localized success line naming the recipient when the e-mail result is missing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Email
{
    using Common = EvmeVio.Localization.Common;
    public class ShowMessagingProtocolForm : Form
    {
        private IContainer components;
        private Button buttonClose;
        private OskTextBox oskTextBoxProtocol;

        /// <summary>
        /// Only the localized captions are set; the text box stays empty.
        /// </summary>
        public ShowMessagingProtocolForm()
        {
            InitializeComponent();
            Init();
        }

        public ShowMessagingProtocolForm(string chatJobResponse, string emailJobResponse, string protocollMailRecipient)
        {
            InitializeComponent();
            // Init runs after InitializeComponent, so the localized texts replace the designer's
            // default ones.
            Init();

            
            // The check trims first, so a recipient of only spaces counts as absent and shows "-"
            // in the success line, just like null or empty.
            if(string.IsNullOrEmpty(protocollMailRecipient?.Trim()))
            {
                protocollMailRecipient = "-";
            }

            // Only a null or empty e-mail result is replaced by the success line; any other text
            // is shown unchanged.
            if (string.IsNullOrEmpty(emailJobResponse))
            {
                // The recipient, or "-", fills the format string's placeholder.
                emailJobResponse = string.Format(EvmeVio.Localization.Application.Messaging_EmailJobResponseSuccess, protocollMailRecipient);
            }

            // A blank line separates the two logs; a null chat result adds nothing.
            oskTextBoxProtocol.Text = emailJobResponse + "\r\n\r\n" + chatJobResponse;
        }

        /// <summary>
        /// Sets the button caption and window title; it must run after InitializeComponent, which
        /// creates buttonClose.
        /// </summary>
        void Init()
        {
            buttonClose.Text = Common.Close;
            Text = EvmeVio.Localization.Application.Messaging_ShowProcolFormHeadline;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two controls at fixed pixel positions in an 800 by 450 client area, with
        /// DPI-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowMessagingProtocolForm));
            buttonClose = new Button();
            oskTextBoxProtocol = new OskTextBox();
            SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonClose.Location = new Point(649, 392);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(139, 46);
            buttonClose.TabIndex = 22;
            buttonClose.Text = "Schließen";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // 
            // oskTextBoxProtocol
            // 
            oskTextBoxProtocol.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            oskTextBoxProtocol.Location = new Point(12, 12);
            oskTextBoxProtocol.Multiline = true;
            oskTextBoxProtocol.Name = "oskTextBoxProtocol";
            oskTextBoxProtocol.ScrollBars = ScrollBars.Vertical;
            oskTextBoxProtocol.Size = new Size(776, 374);
            oskTextBoxProtocol.TabIndex = 23;
            // 
            // ShowMessagingProtocolForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(800, 450);
            Controls.Add(oskTextBoxProtocol);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ShowMessagingProtocolForm";
            Text = "Versandprotokoll";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
