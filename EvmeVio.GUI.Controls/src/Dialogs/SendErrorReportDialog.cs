/*
 * Collects an exception, system statistics and license data into the shared
 * ErrorReportService.CapsuledErrorReport, shows the generated report text, and posts it over HTTP
 * when OK is pressed. The constructor fills that shared report before the controls are built.
 * ShowReport renders text from the shared state, and the anonymize checkbox writes back to it and
 * re-renders. On OK the user's description is stored, a ticket is posted through
 * ErrorReportService, and the report bytes are sent in a form-encoded POST. That request's query
 * carries a digit string built by Encrypt.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Itenso.TimePeriod;
using log4net;
using EvmeVio.Application.Tools.ErrorReporting;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using System.ComponentModel;

namespace EvmeVio.GUI.Controls.Dialogs
{
    public class SendErrorReportDialog : Form
    {
        /// <summary>
        /// Plain text that ButtonOkClick turns into the middle part of the apiKey query value.
        /// </summary>
        private const string API_KEY = "YOUR_API_KEY";

        private readonly ILog _logger = LogManager.GetLogger(typeof(SendErrorReportDialog));
        private IContainer components;
        private Common.ContentGroupBox _grReport;
        private Style.Controls.BottomPanel bottomPanel1;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _btnOk;
        private TouchControls.OskTextBox _txtDescription;
        private Label _lblGeneratedReport;
        private CheckBox _cbAnonymize;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _btnCancel;
        private Label label1;
        private TextBox _txtReportDescription;
        private Label _labelAddContactDataAdvisory;

        /// <summary>
        /// A null exception is replaced by one built from the message, so the report always holds
        /// an exception object.
        /// </summary>
        public SendErrorReportDialog(string message, Exception exception)
        {
            if (exception == null)
            {
                exception = new Exception(message);
            }

            ErrorReportService.CapsuledErrorReport.Exception = exception;
            // Any failure while gathering statistics is ignored, so the dialog still opens without
            // them.
            try
            {
                ErrorReportService.CapsuledErrorReport.GetSystemStatisticsForErrorReport();
            }
            catch
            {
            }

            // If no contact data is present, the user is prompted before any control exists.
            ErrorReportService.CapsuledErrorReport.GetLIcenseDataForErrorReport();
            if (ErrorReportService.CapsuledErrorReport.NoContactData)
            {
                MessageBox.Show(EvmeVio.Localization.Application.SendErrorReportDialog_EnterContactInformationMessage);
            }

            // Initialize must follow InitializeComponent because it sets text on the controls
            // created there.
            InitializeComponent();
            Initialize();

            // _message is assigned before ShowReport, which reads it.
            _message = message;
            ShowReport();
        }

        private readonly string _message;

        /// <summary>
        /// Assigns a fresh value on each call, so calling again after a checkbox change drops any
        /// earlier prefix.
        /// </summary>
        private void ShowReport()
        {
            _txtDescription.Text = _message + "\r\n" +
                                   ErrorReportService.CapsuledErrorReport.UpdateReport();
            if (!ErrorReportService.ErrorReport.Anonymize)
            {
                // When not anonymized, prepends the current time, the message and the license user
                // and company, so the message appears both here and in the base text.
                _txtDescription.Text = DateTime.Now.ToString() + "\r\n" + _message + "\r\n" +
                                ErrorReportService.ErrorReport.LicenseUser + " " +
                                ErrorReportService.ErrorReport.LicenseCompany + "\r\n" + _txtDescription.Text;
            }
        }

        /// <summary>
        /// Both credential lookups return a new empty NetworkCredential whatever the arguments.
        /// </summary>
        private class CustomCredentialsProvider : ICredentials, ICredentialsByHost
        {
            public string Username { get; set; }
            public string Password { get; set; }

            public NetworkCredential GetCredential(Uri uri, string authType)
            {
                return new NetworkCredential();
            }

            public NetworkCredential GetCredential(string host, int port, string authenticationType)
            {
                return new NetworkCredential();
            }
        }

        /// <summary>
        /// Replaces the German designer texts with localized strings. Theme colors are applied only
        /// at run time, not in the designer.
        /// </summary>
        private void Initialize()
        {
            _btnCancel.Text = EvmeVio.Localization.Common.Cancel;
            _btnOk.Text = EvmeVio.Localization.Common.Ok;
            _grReport.Text = EvmeVio.Localization.Application.SendError_Report;

            label1.Text = EvmeVio.Localization.Application.SendError_ErrorDescription;
            _cbAnonymize.Text = EvmeVio.Localization.Application.SendError_AnonymizeData;
            _lblGeneratedReport.Text = EvmeVio.Localization.Application.SendError_ContentToReport;

            _labelAddContactDataAdvisory.Text = EvmeVio.Localization.Application.SendError_ContactDataAdvise;
            _labelAddContactDataAdvisory.Visible = true;

            Text = EvmeVio.Localization.Application.SendError_SendErrorReport;
            if (!DesignMode)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _btnOk.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _btnOk.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
            }
        }

        /// <summary>
        /// Extended Euclid: returns [g, x, y] with a*x + b*y = g. For example, Euclide(3, 7)
        /// recurses to (1, 0) and unwinds to [1, -2, 1], since 3*(-2) + 7*1 = 1. For non-negative
        /// inputs the Floor term equals integer division.
        /// </summary>
        private int[] Euclide(int a, int b)
        {
            if (b == 0)
            {
                return new[] { a, 1, 0 };
            }
            int[] tab = Euclide(b, a % b);
            return new[] { tab[0], tab[2], tab[1] - (int)Math.Floor((double)a / b) * tab[2] };
        }

        private string Encrypt(string text, out int prime)
        {
            prime = PrimeGenerator.GeneratePrime();
            return Encrypt(text, prime);
        }

        /// <summary>
        /// Each character code c becomes the coefficient x from Euclide(c, prime), shifted into
        /// range by adding prime when negative, and zero-padded to at least five digits. For
        /// example, with c = 3 and prime = 7, x = -2 becomes 5, giving "00005".
        /// </summary>
        private string Encrypt(string text, int prime)
        {
            var messageCrypt = new System.Text.StringBuilder();
            foreach (char character in text)
            {
                int[] tab = Euclide(character, prime);
                messageCrypt.AppendFormat("{0:00000}", (tab[1] < 0 ? prime + tab[1] : tab[1]));
            }
            return messageCrypt.ToString();
        }

        /// <summary>
        /// Stores the description and posts a ticket first, then sends the report. Errors from the
        /// send reach the catch below, but PostErrorTicket runs outside it.
        /// </summary>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            ErrorReportService.CapsuledErrorReport.CustomText = _txtReportDescription.Text;

            var service = new ErrorReportService();
            service.PostErrorTicket();

            try
            {
                int prime;
                // The prime is needed twice: to encode the key and, padded to five digits, as its
                // own encoded prefix.
                string apiKeyCrypting = Encrypt(API_KEY, out prime);
                var primeCrypt = string.Format("{0:00000}", prime);

                // The query value is the five-digit prime encoded with 277, then the encoded key,
                // then the UTC ticks since 1970 (100 ns units) encoded with 283.
                apiKeyCrypting = Encrypt(primeCrypt, 277) + apiKeyCrypting + Encrypt((DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture), 283);

                ErrorReportService.CapsuledErrorReport.CustomText = _txtReportDescription.Text;
                var request = WebRequest.Create("http://services.errorreports.example/errorreporting/send-error-report.php?apiKey=" + apiKeyCrypting);
                request.Method = "POST";
                request.Credentials = new CustomCredentialsProvider();

                var bytes = ErrorReportService.CapsuledErrorReport.GetBytes();

                request.ContentLength = bytes.Length;
                request.ContentType = "application/x-www-form-urlencoded";

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(bytes, 0, bytes.Length);
                    requestStream.Flush();
                }

                // A reply containing "error" is turned into an exception so that it is logged and
                // shown like a transport failure.
                string result = new StreamReader(request.GetResponse().GetResponseStream()).ReadToEnd();

                if (result.Contains("error"))
                {
                    throw new Exception("Error while sending data: " + result);
                }

                // DialogResult is set before the success box so that the caller sees OK once Close
                // returns.
                DialogResult = DialogResult.OK;
                MessageBox.Show(
                    EvmeVio.Localization.Application.SendError_SuccessMessage, 
                    EvmeVio.Localization.Application.SendError_SuccessHeadline, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                Close();

            }
            catch (Exception ex)
            {
                // Logs the exception, then shows its message and stack trace to the user. The
                // dialog stays open, so OK can be pressed again.
                _logger.Error(ex);
                MessageBox.Show(
                    EvmeVio.Localization.Application.SendError_UnkownMailingErrorMessage, 
                    EvmeVio.Localization.Common.ErrorCommon + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
            }

        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Writes the flag to the shared report, then re-renders so the preview matches.
        /// </summary>
        private void CbAnonymizeCheckedChanged(object sender, EventArgs e)
        {
            ErrorReportService.CapsuledErrorReport.Anonymize = _cbAnonymize.Checked;
            ShowReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The texts set here are overwritten by Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendErrorReportDialog));
            this.bottomPanel1 = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._btnCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._btnOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._grReport = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelAddContactDataAdvisory = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._txtReportDescription = new System.Windows.Forms.TextBox();
            this._cbAnonymize = new System.Windows.Forms.CheckBox();
            this._lblGeneratedReport = new System.Windows.Forms.Label();
            this._txtDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.bottomPanel1.SuspendLayout();
            this._grReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomPanel1.Controls.Add(this._btnCancel);
            this.bottomPanel1.Controls.Add(this._btnOk);
            this.bottomPanel1.Location = new System.Drawing.Point(0, 536);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(775, 50);
            this.bottomPanel1.TabIndex = 43;
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._btnCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.BTN_CANCEL;
            this._btnCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("_btnCancel.Image")));
            this._btnCancel.ImageId = "icon_cancel";
            this._btnCancel.IsSelected = false;
            this._btnCancel.Location = new System.Drawing.Point(514, 10);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.ProcessGlobalKeyEvents = true;
            this._btnCancel.Size = new System.Drawing.Size(119, 30);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _btnOk
            // 
            this._btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._btnOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.BTN_OK;
            this._btnOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._btnOk.Image = ((System.Drawing.Image)(resources.GetObject("_btnOk.Image")));
            this._btnOk.ImageId = "icon_okay";
            this._btnOk.IsSelected = false;
            this._btnOk.Location = new System.Drawing.Point(639, 10);
            this._btnOk.Name = "_btnOk";
            this._btnOk.ProcessGlobalKeyEvents = true;
            this._btnOk.Size = new System.Drawing.Size(119, 30);
            this._btnOk.TabIndex = 0;
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // _grReport
            // 
            this._grReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grReport.Clickable = true;
            this._grReport.Controls.Add(this._labelAddContactDataAdvisory);
            this._grReport.Controls.Add(this.label1);
            this._grReport.Controls.Add(this._txtReportDescription);
            this._grReport.Controls.Add(this._cbAnonymize);
            this._grReport.Controls.Add(this._lblGeneratedReport);
            this._grReport.Controls.Add(this._txtDescription);
            this._grReport.DrawLine = true;
            this._grReport.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._grReport.Location = new System.Drawing.Point(16, 16);
            this._grReport.Name = "_grReport";
            this._grReport.Size = new System.Drawing.Size(744, 514);
            this._grReport.TabIndex = 28;
            this._grReport.TabStop = false;
            this._grReport.Text = "Bericht";
            // 
            // _labelAddContactDataAdvisory
            // 
            this._labelAddContactDataAdvisory.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAddContactDataAdvisory.ForeColor = System.Drawing.Color.Red;
            this._labelAddContactDataAdvisory.Location = new System.Drawing.Point(6, 59);
            this._labelAddContactDataAdvisory.Name = "_labelAddContactDataAdvisory";
            this._labelAddContactDataAdvisory.Size = new System.Drawing.Size(732, 55);
            this._labelAddContactDataAdvisory.TabIndex = 6;
            this._labelAddContactDataAdvisory.Text = "label2";
            this._labelAddContactDataAdvisory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 334);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(449, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Fehlerbeschreibung: (Beschreiben Sie kurz, welche Schritte zu diesem Fehler geführ" +
                "t haben)";
            // 
            // _txtReportDescription
            // 
            this._txtReportDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtReportDescription.Location = new System.Drawing.Point(6, 350);
            this._txtReportDescription.Multiline = true;
            this._txtReportDescription.Name = "_txtReportDescription";
            this._txtReportDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtReportDescription.Size = new System.Drawing.Size(732, 158);
            this._txtReportDescription.TabIndex = 4;
            // 
            // _cbAnonymize
            // 
            this._cbAnonymize.AutoSize = true;
            this._cbAnonymize.Location = new System.Drawing.Point(6, 20);
            this._cbAnonymize.Name = "_cbAnonymize";
            this._cbAnonymize.Size = new System.Drawing.Size(598, 17);
            this._cbAnonymize.TabIndex = 3;
            this._cbAnonymize.Text = "Daten Anonymisieren. WARNUNG: Wir werden Sie nicht kontaktieren können, um weiter" +
                "führende Schritte auszuführen.";
            this._cbAnonymize.UseVisualStyleBackColor = true;
            this._cbAnonymize.CheckedChanged += new System.EventHandler(this.CbAnonymizeCheckedChanged);
            // 
            // _lblGeneratedReport
            // 
            this._lblGeneratedReport.AutoSize = true;
            this._lblGeneratedReport.Location = new System.Drawing.Point(6, 40);
            this._lblGeneratedReport.Name = "_lblGeneratedReport";
            this._lblGeneratedReport.Size = new System.Drawing.Size(120, 13);
            this._lblGeneratedReport.TabIndex = 2;
            this._lblGeneratedReport.Text = "Erstellter Fehlerbericht:";
            // 
            // _txtDescription
            // 
            this._txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDescription.Location = new System.Drawing.Point(6, 117);
            this._txtDescription.Multiline = true;
            this._txtDescription.Name = "_txtDescription";
            this._txtDescription.ReadOnly = true;
            this._txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtDescription.Size = new System.Drawing.Size(732, 214);
            this._txtDescription.TabIndex = 1;
            // 
            // SendErrorReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(775, 587);
            this.ControlBox = false;
            this.Controls.Add(this.bottomPanel1);
            this.Controls.Add(this._grReport);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendErrorReportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fehlerbericht senden";
            this.bottomPanel1.ResumeLayout(false);
            this._grReport.ResumeLayout(false);
            this._grReport.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
