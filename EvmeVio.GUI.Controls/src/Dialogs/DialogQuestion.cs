/*
 * Shows a modal yes/no question beside a question-mark image and returns which of its two buttons
 * was pressed. The static Show method builds the dialog, puts the caller's text into the label and
 * waits in ShowDialog. The button handlers set DialogResult to Yes or No and close. Captions are
 * set twice: the constructor applies fixed localized texts through Init, then OnLoad calls
 * Initialize, which outside design mode replaces the title and button captions with globalization
 * strings and applies the theme colors.
 */
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Dialogs {

    /// <summary>
    /// Class DialogQuestion
    /// </summary>
    public class DialogQuestion : Form {

        #region fields

        private IContainer components;
        private PictureBox _picture;
        private Label _labelText;
        private BottomPanel bottomPanel1;
        private EvmeVioToolbarButton _buttonYes;
        private EvmeVioToolbarButton _buttonNo;
        private VerticalControlSpace verticalControlSpace1;

        #endregion fields

        #region construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogQuestion" /> class.
        /// </summary>
        public DialogQuestion() {
            InitializeComponent();
            Init();
            try {
                // The image key gets an underscore and the current license's product identifier
                // appended only when an application instance exists; otherwise the plain key is
                // used. Any exception from the license or image lookup is swallowed, leaving the
                // picture box without an image.
                _picture.Image = GUITools.GetImage("internal::icon_circlequestionmark" + (EvmeVioApplication.Instance == null ? string.Empty : "_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier), false);
            } catch { }
        }

        /// <summary>
        /// Initialize the Form with self manage chancelled texts.
        /// </summary>
        private void Init() {
            // These captions hold only until the form loads; outside design mode Initialize
            // overwrites the title and both button texts.
            _buttonNo.Text = EvmeVio.Localization.Common.Cancel;
            _buttonYes.Text = EvmeVio.Localization.Common.Ok;
            this.Text = EvmeVio.Localization.Common.Caution;
        }

        /// <summary>
        /// Initializes the this instance.
        /// </summary>
        private void Initialize() {
            // In the designer this branch is skipped, so the captions from Init and the designer
            // colors stay.
            if (!DesignMode) {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                // The yes/no keys from the "forms" dictionary replace the Ok/Cancel captions that
                // Init set.
                Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("dialogs", Application.Globalization.DictionaryType.UI, "question.dialogTitle");
                _buttonYes.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", Application.Globalization.DictionaryType.UI, "common.buttons.yes");
                _buttonYes.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonYes.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
                _buttonNo.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", Application.Globalization.DictionaryType.UI, "common.buttons.no");
                _buttonNo.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonNo.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
            }
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">
        /// An EventArgs that contains the event data.
        /// </param>
        protected override void OnLoad(System.EventArgs e) {
            Initialize();
            // Gives the Yes button the initial focus, in line with its TabIndex of 0.
            _buttonYes.Focus();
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
        /// <param name="topmost">
        /// if set to <c>true</c> [topmost].
        /// </param>
        /// <returns>
        /// DialogResult.
        /// </returns>
        public static DialogResult Show(IWin32Window owner, string text, bool topmost = true) {
            // The dialog lives only for this call: the using block disposes it once ShowDialog has
            // produced the result.
            using (DialogQuestion d = new DialogQuestion()) {
                d.StartPosition = FormStartPosition.CenterScreen;
                d._labelText.Text = text;
                // Because topmost defaults to true, the question stays above other windows unless
                // the caller passes false.
                d.TopMost = topmost;
                return d.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Buttons the no click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonNoClick(object sender, System.EventArgs e) {
            // Show returns this value from ShowDialog: No here, and Yes in ButtonYesClick.
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Buttons the yes click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonYesClick(object sender, System.EventArgs e) {
            DialogResult = DialogResult.Yes;
            Close();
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
            // The designer container is disposed only on an explicit Dispose call, when disposing
            // is true. The base class then releases the form and its controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose and finalize

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the image sits left of a vertical line, the centered message label to
        /// its right, and both buttons in the bottom panel. The default captions and title set here
        /// are replaced by Init.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogQuestion));
            this._picture = new PictureBox();
            this.bottomPanel1 = new BottomPanel();
            this._buttonNo = new EvmeVioToolbarButton();
            this._buttonYes = new EvmeVioToolbarButton();
            this.verticalControlSpace1 = new VerticalControlSpace();
            this._labelText = new Label();
            ((ISupportInitialize)this._picture).BeginInit();
            this.bottomPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // _picture
            //
            this._picture.Location = new System.Drawing.Point(10, 10);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(90, 90);
            this._picture.SizeMode = PictureBoxSizeMode.StretchImage;
            this._picture.TabIndex = 33;
            this._picture.TabStop = false;
            //
            // bottomPanel1
            //
            this.bottomPanel1.Controls.Add(this._buttonNo);
            this.bottomPanel1.Controls.Add(this._buttonYes);
            this.bottomPanel1.Location = new System.Drawing.Point(120, 260);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(460, 50);
            this.bottomPanel1.TabIndex = 38;
            //
            // _buttonNo
            //
            this._buttonNo.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonNo.ButtonStyle = EvmeVioButtonStyle.Cancel;
            this._buttonNo.GlobalShortCut = Keys.None;
            this._buttonNo.Image = (System.Drawing.Image)resources.GetObject("_buttonNo.Image");
            this._buttonNo.ImageId = "icon_cancel";
            this._buttonNo.IsSelected = false;
            this._buttonNo.Location = new System.Drawing.Point(210, 10);
            this._buttonNo.Name = "_buttonNo";
            this._buttonNo.ProcessGlobalKeyEvents = true;
            this._buttonNo.Size = new System.Drawing.Size(120, 30);
            this._buttonNo.TabIndex = 1;
            this._buttonNo.Text = "Abbrechen";
            this._buttonNo.UseVisualStyleBackColor = true;
            this._buttonNo.Click += new System.EventHandler(this.ButtonNoClick);
            //
            // _buttonYes
            //
            this._buttonYes.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonYes.ButtonStyle = EvmeVioButtonStyle.Accept;
            this._buttonYes.GlobalShortCut = Keys.None;
            this._buttonYes.Image = (System.Drawing.Image)resources.GetObject("_buttonYes.Image");
            this._buttonYes.ImageId = "icon_okay";
            this._buttonYes.IsSelected = false;
            this._buttonYes.Location = new System.Drawing.Point(340, 10);
            this._buttonYes.Name = "_buttonYes";
            this._buttonYes.ProcessGlobalKeyEvents = true;
            this._buttonYes.Size = new System.Drawing.Size(100, 30);
            this._buttonYes.TabIndex = 0;
            this._buttonYes.Text = "Ok";
            this._buttonYes.UseVisualStyleBackColor = true;
            this._buttonYes.Click += new System.EventHandler(this.ButtonYesClick);
            //
            // verticalControlSpace1
            //
            this.verticalControlSpace1.Location = new System.Drawing.Point(110, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 310);
            this.verticalControlSpace1.SpacerMode = SpacerMode.Line;
            this.verticalControlSpace1.TabIndex = 39;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            //
            // _labelText
            //
            this._labelText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._labelText.Location = new System.Drawing.Point(140, 20);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(420, 220);
            this._labelText.TabIndex = 10;
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // DialogQuestion
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 311);
            this.ControlBox = false;
            this.Controls.Add(this._labelText);
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this.bottomPanel1);
            this.Controls.Add(this._picture);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogQuestion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Achtung";
            ((ISupportInitialize)this._picture).EndInit();
            this.bottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

    }
}
