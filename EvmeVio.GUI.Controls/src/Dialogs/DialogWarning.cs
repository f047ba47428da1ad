/*
 * Shows a modal warning with a short message in the upper group and a longer read-only, scrollable
 * description below, and closes with OK when the user confirms. The static Show method fills both
 * texts and shows the form with or without an owner. An optional button passes the message and
 * description, wrapped in an Exception, to SendErrorReportDialog. If that report dialog returns
 * OK, the warning closes too. Fixed localized captions are set first and then, outside design
 * mode, replaced by globalization strings and theme colors.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;

namespace EvmeVio.GUI.Controls.Dialogs {

    /// <summary>
    /// Class DialogWarning
    /// </summary>
    public class DialogWarning : Form {

        #region fields

        private IContainer components;
        private ContentGroupBox _groupDescription;
        private ContentGroupBox _groupWarning;
        private Label _labelText;
        private OskTextBox _textDescription;
        private PictureBox _picture;
        private BottomPanel bottomPanel1;
        private EvmeVioToolbarButton _buttonOk;
        private VerticalControlSpace verticalControlSpace1;
        private EvmeVioToolbarButton btnSendErrorReport;

        #endregion fields

        #region construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogWarning" /> class.
        /// </summary>
        /// <param name="allowSupportEmail">
        /// if set to <c>true</c> [allow support email].
        /// </param>
        public DialogWarning(bool allowSupportEmail = true) {
            InitializeComponent();
            // The image key gets an underscore and the license product identifier only when an
            // application instance exists. Nothing here catches an exception from that lookup, so
            // it propagates out of the constructor.
            _picture.Image = GUITools.GetImage("internal::icon_circleexclamationmark"+(EvmeVioApplication.Instance==null?string.Empty:"_"+EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier), false);
            Initialize(allowSupportEmail);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="allowSupportEmail">
        /// if set to <c>true</c> [allow support email].
        /// </param>
        private void Initialize(bool allowSupportEmail = true) {
            // These fallback captions stay only in design mode; outside it the globalization
            // strings below replace them.
            _buttonOk.Text = EvmeVio.Localization.Common.Ok;
            _groupDescription.Text = EvmeVio.Localization.Common.Description;
            _groupWarning.Text = EvmeVio.Localization.Common.Warning;
            Text = EvmeVio.Localization.Common.Warning;
            if (!DesignMode) {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("dialogs", Application.Globalization.DictionaryType.UI, "warning.dialogTitle");
                _buttonOk.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", Application.Globalization.DictionaryType.UI, "common.buttons.ok");
                _buttonOk.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonOk.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
                // The report button is hidden only through this branch, so in the designer it
                // stays visible whatever allowSupportEmail is.
                btnSendErrorReport.Visible = allowSupportEmail;

                _groupWarning.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("dialogs", Application.Globalization.DictionaryType.UI, "warning.groupWarning");
                _groupDescription.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("dialogs", Application.Globalization.DictionaryType.UI, "warning.groupDescription");
            }

            // During construction the description is still empty, so Show repeats this selection
            // reset after it assigns the text.
            _textDescription.SelectionStart = 0;
            _textDescription.SelectionLength = 0;
        }

        /// <summary>
        /// Buttons the ok click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonOkClick(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shows the specified owner.
        /// </summary>
        /// <param name="owner">
        /// The owner.
        /// </param>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="description">
        /// The description.
        /// </param>
        /// <param name="allowSupportEmail">
        /// if set to <c>true</c> [allow support email].
        /// </param>
        /// <returns>
        /// DialogResult.
        /// </returns>
        public static DialogResult Show(IWin32Window owner, string text, string description, bool allowSupportEmail = true) {
            DialogWarning dialog = new DialogWarning(allowSupportEmail);
            dialog._labelText.Text = text;
            dialog._textDescription.Text = description;
            // Puts the caret at the start of the newly assigned description with nothing selected.
            dialog._textDescription.SelectionStart = 0;
            dialog._textDescription.SelectionLength = 0;
            // With a null owner, the dialog is shown without an owner window.
            if (owner == null) {
                return dialog.ShowDialog();
            }

            return dialog.ShowDialog(owner); 
        }

        /// <summary>
        /// Handles the Click event of the btnSendErrorReport control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void BtnSendErrorReportClick(object sender, EventArgs e) {
            // The new Exception's message joins the message and the description with a CRLF. For
            // example, "Disk full" and "Drive C" give "Disk full\r\nDrive C".
            SendErrorReportDialog dialog = new SendErrorReportDialog(_labelText.Text, new Exception(_labelText.Text + "\r\n" + _textDescription.Text));
            // The wait cursor shows on this form while the modal report dialog is open, and it is
            // cleared on both exit paths.
            UseWaitCursor = true;
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                UseWaitCursor = false;
                // Close is called without setting DialogResult, which ends the modal loop with
                // DialogResult.Cancel, so Show reports Cancel after a sent report.
                Close();
                return;
            }
            UseWaitCursor = false;
        }

        #endregion construction and destruction

        #region dispose and finalize

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged
        /// resources.
        /// </param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on an explicit Dispose call. The base class
            // releases the form and its controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose and finalize

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the image and a vertical line sit on the left, the message and
        /// description groups on the right, and the report and OK buttons in the bottom panel. The
        /// panel's own Click is also wired to ButtonOkClick, so clicking its empty area closes the
        /// dialog with OK.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogWarning));
            this._picture = new PictureBox();
            this.bottomPanel1 = new BottomPanel();
            this.btnSendErrorReport = new EvmeVioToolbarButton();
            this._buttonOk = new EvmeVioToolbarButton();
            this.verticalControlSpace1 = new VerticalControlSpace();
            this._groupDescription = new ContentGroupBox();
            this._textDescription = new OskTextBox();
            this._groupWarning = new ContentGroupBox();
            this._labelText = new Label();
            ((ISupportInitialize)this._picture).BeginInit();
            this.bottomPanel1.SuspendLayout();
            this._groupDescription.SuspendLayout();
            this._groupWarning.SuspendLayout();
            this.SuspendLayout();
            //
            // _picture
            //
            this._picture.Location = new System.Drawing.Point(10, 10);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(90, 90);
            this._picture.SizeMode = PictureBoxSizeMode.StretchImage;
            this._picture.TabIndex = 31;
            this._picture.TabStop = false;
            //
            // bottomPanel1
            //
            this.bottomPanel1.Controls.Add(this.btnSendErrorReport);
            this.bottomPanel1.Controls.Add(this._buttonOk);
            this.bottomPanel1.Location = new System.Drawing.Point(120, 310);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(460, 50);
            this.bottomPanel1.TabIndex = 43;
            this.bottomPanel1.Click += new EventHandler(this.ButtonOkClick);
            //
            // btnSendErrorReport
            //
            this.btnSendErrorReport.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.btnSendErrorReport.ButtonStyle = EvmeVioButtonStyle.Default;
            this.btnSendErrorReport.CenterText = false;
            this.btnSendErrorReport.GlobalShortCut = Keys.None;
            this.btnSendErrorReport.Image = (System.Drawing.Image)resources.GetObject("btnSendErrorReport.Image");
            this.btnSendErrorReport.ImageId = "icon_mail";
            this.btnSendErrorReport.IsSelected = false;
            this.btnSendErrorReport.Location = new System.Drawing.Point(20, 10);
            this.btnSendErrorReport.Name = "btnSendErrorReport";
            this.btnSendErrorReport.ProcessGlobalKeyEvents = true;
            this.btnSendErrorReport.Size = new System.Drawing.Size(177, 30);
            this.btnSendErrorReport.TabIndex = 45;
            this.btnSendErrorReport.Text = "Fehlerbericht senden";
            this.btnSendErrorReport.UseVisualStyleBackColor = true;
            this.btnSendErrorReport.Click += new EventHandler(this.BtnSendErrorReportClick);
            //
            // _buttonOk
            //
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVioButtonStyle.Accept;
            this._buttonOk.CenterText = false;
            this._buttonOk.GlobalShortCut = Keys.None;
            this._buttonOk.Image = (System.Drawing.Image)resources.GetObject("_buttonOk.Image");
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(360, 10);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(80, 30);
            this._buttonOk.TabIndex = 0;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new EventHandler(this.ButtonOkClick);
            //
            // verticalControlSpace1
            //
            this.verticalControlSpace1.Location = new System.Drawing.Point(111, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 360);
            this.verticalControlSpace1.SpacerMode = SpacerMode.Line;
            this.verticalControlSpace1.TabIndex = 44;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            //
            // _groupDescription
            //
            this._groupDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._groupDescription.Clickable = true;
            this._groupDescription.Controls.Add(this._textDescription);
            this._groupDescription.DrawLine = true;
            this._groupDescription.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupDescription.Location = new System.Drawing.Point(140, 151);
            this._groupDescription.Name = "_groupDescription";
            this._groupDescription.Size = new System.Drawing.Size(429, 155);
            this._groupDescription.TabIndex = 29;
            this._groupDescription.TabStop = false;
            this._groupDescription.Text = "Beschreibung";
            //
            // _textDescription
            //
            this._textDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._textDescription.Location = new System.Drawing.Point(5, 22);
            this._textDescription.Multiline = true;
            this._textDescription.Name = "_textDescription";
            this._textDescription.ReadOnly = true;
            this._textDescription.ScrollBars = ScrollBars.Vertical;
            this._textDescription.Size = new System.Drawing.Size(418, 120);
            this._textDescription.TabIndex = 1;
            //
            // _groupWarning
            //
            this._groupWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._groupWarning.Clickable = true;
            this._groupWarning.Controls.Add(this._labelText);
            this._groupWarning.DrawLine = true;
            this._groupWarning.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupWarning.Location = new System.Drawing.Point(140, 20);
            this._groupWarning.Name = "_groupWarning";
            this._groupWarning.Size = new System.Drawing.Size(429, 120);
            this._groupWarning.TabIndex = 28;
            this._groupWarning.TabStop = false;
            this._groupWarning.Text = "Warnung";
            //
            // _labelText
            //
            this._labelText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._labelText.Location = new System.Drawing.Point(1, 16);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(422, 94);
            this._labelText.TabIndex = 1;
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // DialogWarning
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.ControlBox = false;
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this.bottomPanel1);
            this.Controls.Add(this._picture);
            this.Controls.Add(this._groupDescription);
            this.Controls.Add(this._groupWarning);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogWarning";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Warnung";
            ((ISupportInitialize)this._picture).EndInit();
            this.bottomPanel1.ResumeLayout(false);
            this._groupDescription.ResumeLayout(false);
            this._groupDescription.PerformLayout();
            this._groupWarning.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
        
    }
}
