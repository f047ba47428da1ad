/*
 * A popup control that shows a file's path and size, lets the user edit a title and choose two
 * upload targets through yes/no toggles, and hands the choices back through read-only properties.
 * Construction runs InitializeComponent, then Init to set defaults, then optionally the MC3 lock.
 * Each toggle's ValueChanged handler recomputes whether OK is enabled. Pressing OK or Cancel fills
 * SendToMC3, StoreDocument and Title and then raises CloseWindow, so callers should read the
 * properties from inside that event's handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using Image = System.Drawing.Image;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Configuration;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Controls.Customer {

    /// <summary>
    /// The many styled controls raise coupling past the analyzer limit.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class DocumentUploadPopup : UserControl {

        //-------------------------------------------------------------------

        #region Declarations

        public bool SendToMC3 {
            // Only the button handlers set this; it stays false until OK copies the coaching
            // toggle into it.
            get; private set;
        }

        /// <summary>
        /// Copied from the document-store toggle on OK; Cancel resets it to false.
        /// </summary>
        public bool StoreDocument {
            get; private set;
        }

        /// <summary>
        /// Null until a button is pressed, and null again after Cancel; after OK it holds the typed
        /// text or its fallback.
        /// </summary>
        public string Title {
            get; private set;
        }

        /// <summary>
        /// Stays null when the parameterless constructor is used, so Init and the OK handler fall
        /// back to the unknown placeholder.
        /// </summary>
        private readonly FileInfo _document;

        /// <summary>
        /// The getter reports only whether the toggle is enabled, not its value. The setter keeps
        /// Enabled and Value equal.
        /// </summary>
        public bool LockMC3Upload {
            get { return sYesNoCC_LanvaRioV3.Enabled; }
            set {
                sYesNoCC_LanvaRioV3.Enabled = value;
                sYesNoCC_LanvaRioV3.Value = value;
            }
        }

        /// <summary>
        /// Raised by both buttons, always after the result properties have been assigned.
        /// </summary>
        public event EventHandler CloseWindow;

        #endregion


        //-------------------------------------------------------------------

        #region Constructors

        public DocumentUploadPopup() {
            // This path leaves _document null and never sets LockMC3Upload, so the coaching toggle
            // keeps the state Init gave it.
            this.InitializeComponent();

            // Initialize class
            this.Init();
        }

        public DocumentUploadPopup(FileInfo document, bool lockMC3Upload) {
            this.InitializeComponent();

            // This must be set before Init, which reads it to fill the file info and default
            // title.
            _document = document;

            // Initialize class
            this.Init();

            // This must run after Init, because Init forces the coaching toggle on. Passing false
            // disables the toggle and switches it off, so SendToMC3 can only come back false.
            this.LockMC3Upload = lockMC3Upload;
        }

        #endregion


        //-------------------------------------------------------------------

        #region Methods
        private void Init() {
            // Both toggle values are set explicitly, so the result no longer depends on the
            // designer's defaults.
            this.sYesNoCC_OtherDocuments.Value = false;
            // The coaching upload defaults to on and the document store to off. The designer
            // starts OK disabled.
            this.sYesNoCC_LanvaRioV3.Value = true;

            if (_document != null) {
                // Size uses decimal megabytes (1,000,000 bytes) with at most one decimal. For
                // example, 2,540,000 bytes shows "2.5MB" and 40,000 bytes shows "0MB".
                // FileInfo.Length throws if the file no longer exists.
                this.labelFileInfo.Text = _document.FullName + "\r\n" + (_document.Length / 1000000.0).ToString("0.#") + "MB";
                // The title is prefilled with the file name, extension included, and the user can
                // overwrite it.
                this.osktb_Title.Text = _document.Name;
            }
            else
                this.osktb_Title.Text = EvmeVio.Localization.Common.UnknownDashed;
        }

        #endregion

        //-------------------------------------------------------------------

        #region Events

        private void _buttonOk_Click(object sender, EventArgs e) {
            // Both toggle values are captured first, so handlers of CloseWindow see the final
            // choices.
            this.SendToMC3 = this.sYesNoCC_LanvaRioV3.Value;

            this.StoreDocument = this.sYesNoCC_OtherDocuments.Value;
            // An empty title falls back to the file name, or to the unknown placeholder without a document.
            this.Title = !String.IsNullOrEmpty(this.osktb_Title.Text) ? this.osktb_Title.Text : (_document != null ? _document.Name : EvmeVio.Localization.Common.UnknownDashed);

            // Control.Invoke calls an EventHandler with this control as sender and
            // EventArgs.Empty, on the UI thread, before returning.
            if (this.CloseWindow != null) this.Invoke(this.CloseWindow);
        }

        /// <summary>
        /// Cancel does not read any control, so a half-edited title or a changed toggle is
        /// discarded.
        /// </summary>
        private void _buttonCancel_Click(object sender, EventArgs e) {
            // Cancel leaves both targets false and Title null, so the caller sees nothing to
            // upload.
            this.SendToMC3 = StoreDocument = false;
            this.Title = null;

            if (this.CloseWindow != null) this.Invoke(this.CloseWindow);
        }

        #endregion

        /// <summary>
        /// The OK button's enabled state depends on both toggles. Either toggle can change it, so
        /// each one has its own handler.
        /// </summary>
        private void sYesNoCC_OtherDocuments_ValueChanged(object sender, EventArgs e) {
            // OK is enabled only while at least one target is on. Both toggle handlers must use
            // the same rule.
            this._buttonOk.Enabled = this.sYesNoCC_LanvaRioV3.Value || this.sYesNoCC_OtherDocuments.Value;
        }

        /// <summary>
        /// Same rule as the other handler. For example, when the coaching toggle is on and the
        /// store toggle is off, OK is enabled; when both are off, OK is disabled.
        /// </summary>
        private void sYesNoCC_LanvaRioV3_ValueChanged(object sender, EventArgs e) {
            this._buttonOk.Enabled = this.sYesNoCC_LanvaRioV3.Value || this.sYesNoCC_OtherDocuments.Value;
        }


        //-------------------------------------------------------------------

        #region Designer

        private IContainer components;
        /// <summary>
        /// Group box that holds every content control except the two toolbar buttons, which sit
        /// below it in the popup itself.
        /// </summary>
        private ContentGroupBox _cgbLanvaRio3;
        private SmallYesNoConfigurationControl sYesNoCC_LanvaRioV3;
        private EvmeVioRadioButton _rbLanvaRioYes;
        private EvmeVioRadioButton _rbLanvaRioNo;
        private EvmeVioRadioButton _rbLanvaRioYes2;
        private EvmeVioRadioButton _rbLanvaRioNo2;
        private SmallYesNoConfigurationControl sYesNoCC_OtherDocuments;
        private EvmeVioRadioButton _rbOtherDocumentsYes;
        private EvmeVioRadioButton _rbOtherDocumentsNo;
        private OskTextBox osktb_Title;
        private Label _labelEmail;
        private Label _labelHint;
        private Label labelFlags;
        private Label labelFileInfo;
        private EvmeVioRadioButton _rbYes;
        private EvmeVioRadioButton _rbNo;
        private EvmeVioRadioButton evmeVioRadioButton1;
        private EvmeVioRadioButton evmeVioRadioButton2;
        private EvmeVioRadioButton evmeVioRadioButton5;
        private EvmeVioRadioButton evmeVioRadioButton6;
        private EvmeVioRadioButton evmeVioRadioButton7;
        private EvmeVioRadioButton evmeVioRadioButton8;
        private EvmeVioRadioButton evmeVioRadioButton3;
        private EvmeVioRadioButton evmeVioRadioButton4;
        private EvmeVioToolbarButton _buttonCancel;
        private EvmeVioToolbarButton _buttonOk;

        /// <summary>
        /// components owns the radio buttons that were constructed with it. The base call disposes
        /// the child controls in the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the group box, both toggles and the popup is suspended while children are
        /// added and is resumed at the end. The popup's MinimumSize and MaximumSize are equal,
        /// which fixes its size at 503 by 315.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentUploadPopup));
            this._rbYes = new EvmeVioRadioButton(this.components);
            this._rbNo = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton1 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton2 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton5 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton6 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton7 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton8 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton3 = new EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton4 = new EvmeVioRadioButton(this.components);
            this._buttonCancel = new EvmeVioToolbarButton();
            this._buttonOk = new EvmeVioToolbarButton();
            this._cgbLanvaRio3 = new ContentGroupBox();
            this.sYesNoCC_LanvaRioV3 = new SmallYesNoConfigurationControl();
            this._rbLanvaRioYes = new EvmeVioRadioButton(this.components);
            this._rbLanvaRioNo = new EvmeVioRadioButton(this.components);
            this._rbLanvaRioYes2 = new EvmeVioRadioButton(this.components);
            this._rbLanvaRioNo2 = new EvmeVioRadioButton(this.components);
            this.sYesNoCC_OtherDocuments = new SmallYesNoConfigurationControl();
            this._rbOtherDocumentsYes = new EvmeVioRadioButton(this.components);
            this._rbOtherDocumentsNo = new EvmeVioRadioButton(this.components);
            this.osktb_Title = new OskTextBox();
            this._labelEmail = new Label();
            this._labelHint = new Label();
            this.labelFlags = new Label();
            this.labelFileInfo = new Label();
            this._cgbLanvaRio3.SuspendLayout();
            this.sYesNoCC_LanvaRioV3.SuspendLayout();
            this.sYesNoCC_OtherDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rbYes
            // 
            this._rbYes.AlwaysShowChecked = false;
            this._rbYes.Appearance = Appearance.Button;
            this._rbYes.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = Cursors.Hand;
            this._rbYes.GlobalShortCut = Keys.None;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new Point(319, 5);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.ProcessGlobalKeyEvents = true;
            this._rbYes.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbYes.ShowText = true;
            this._rbYes.Size = new Size(55, 30);
            this._rbYes.TabIndex = 2;
            this._rbYes.Text = "Ja";
            this._rbYes.TextAlign = ContentAlignment.MiddleCenter;
            this._rbYes.UseVisualStyleBackColor = true;
            // 
            // _rbNo
            // 
            this._rbNo.AlwaysShowChecked = false;
            this._rbNo.Appearance = Appearance.Button;
            this._rbNo.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbNo.Checked = true;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = Cursors.Hand;
            this._rbNo.GlobalShortCut = Keys.None;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new Point(374, 5);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.ProcessGlobalKeyEvents = true;
            this._rbNo.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new Size(55, 30);
            this._rbNo.TabIndex = 3;
            this._rbNo.TabStop = true;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton1
            // 
            this.evmeVioRadioButton1.AlwaysShowChecked = false;
            this.evmeVioRadioButton1.Appearance = Appearance.Button;
            this.evmeVioRadioButton1.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton1.CheckedImage = null;
            this.evmeVioRadioButton1.Cursor = Cursors.Hand;
            this.evmeVioRadioButton1.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton1.ImageId = null;
            this.evmeVioRadioButton1.Location = new Point(319, 5);
            this.evmeVioRadioButton1.Name = "evmeVioRadioButton1";
            this.evmeVioRadioButton1.OverImage = null;
            this.evmeVioRadioButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton1.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton1.ShowText = true;
            this.evmeVioRadioButton1.Size = new Size(55, 30);
            this.evmeVioRadioButton1.TabIndex = 2;
            this.evmeVioRadioButton1.Text = "Ja";
            this.evmeVioRadioButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton1.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton2
            // 
            this.evmeVioRadioButton2.AlwaysShowChecked = false;
            this.evmeVioRadioButton2.Appearance = Appearance.Button;
            this.evmeVioRadioButton2.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton2.Checked = true;
            this.evmeVioRadioButton2.CheckedImage = null;
            this.evmeVioRadioButton2.Cursor = Cursors.Hand;
            this.evmeVioRadioButton2.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton2.ImageId = null;
            this.evmeVioRadioButton2.Location = new Point(374, 5);
            this.evmeVioRadioButton2.Name = "evmeVioRadioButton2";
            this.evmeVioRadioButton2.OverImage = null;
            this.evmeVioRadioButton2.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton2.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton2.ShowText = true;
            this.evmeVioRadioButton2.Size = new Size(55, 30);
            this.evmeVioRadioButton2.TabIndex = 3;
            this.evmeVioRadioButton2.TabStop = true;
            this.evmeVioRadioButton2.Text = "Nein";
            this.evmeVioRadioButton2.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton5
            // 
            this.evmeVioRadioButton5.AlwaysShowChecked = false;
            this.evmeVioRadioButton5.Appearance = Appearance.Button;
            this.evmeVioRadioButton5.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton5.CheckedImage = null;
            this.evmeVioRadioButton5.Cursor = Cursors.Hand;
            this.evmeVioRadioButton5.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton5.ImageId = null;
            this.evmeVioRadioButton5.Location = new Point(319, 5);
            this.evmeVioRadioButton5.Name = "evmeVioRadioButton5";
            this.evmeVioRadioButton5.OverImage = null;
            this.evmeVioRadioButton5.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton5.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton5.ShowText = true;
            this.evmeVioRadioButton5.Size = new Size(55, 30);
            this.evmeVioRadioButton5.TabIndex = 2;
            this.evmeVioRadioButton5.Text = "Ja";
            this.evmeVioRadioButton5.TextAlign = ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton5.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton6
            // 
            this.evmeVioRadioButton6.AlwaysShowChecked = false;
            this.evmeVioRadioButton6.Appearance = Appearance.Button;
            this.evmeVioRadioButton6.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton6.Checked = true;
            this.evmeVioRadioButton6.CheckedImage = null;
            this.evmeVioRadioButton6.Cursor = Cursors.Hand;
            this.evmeVioRadioButton6.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton6.ImageId = null;
            this.evmeVioRadioButton6.Location = new Point(374, 5);
            this.evmeVioRadioButton6.Name = "evmeVioRadioButton6";
            this.evmeVioRadioButton6.OverImage = null;
            this.evmeVioRadioButton6.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton6.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton6.ShowText = true;
            this.evmeVioRadioButton6.Size = new Size(55, 30);
            this.evmeVioRadioButton6.TabIndex = 3;
            this.evmeVioRadioButton6.TabStop = true;
            this.evmeVioRadioButton6.Text = "Nein";
            this.evmeVioRadioButton6.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton7
            // 
            this.evmeVioRadioButton7.AlwaysShowChecked = false;
            this.evmeVioRadioButton7.Appearance = Appearance.Button;
            this.evmeVioRadioButton7.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton7.CheckedImage = null;
            this.evmeVioRadioButton7.Cursor = Cursors.Hand;
            this.evmeVioRadioButton7.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton7.ImageId = null;
            this.evmeVioRadioButton7.Location = new Point(319, 5);
            this.evmeVioRadioButton7.Name = "evmeVioRadioButton7";
            this.evmeVioRadioButton7.OverImage = null;
            this.evmeVioRadioButton7.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton7.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton7.ShowText = true;
            this.evmeVioRadioButton7.Size = new Size(55, 30);
            this.evmeVioRadioButton7.TabIndex = 2;
            this.evmeVioRadioButton7.Text = "Ja";
            this.evmeVioRadioButton7.TextAlign = ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton7.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton8
            // 
            this.evmeVioRadioButton8.AlwaysShowChecked = false;
            this.evmeVioRadioButton8.Appearance = Appearance.Button;
            this.evmeVioRadioButton8.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton8.Checked = true;
            this.evmeVioRadioButton8.CheckedImage = null;
            this.evmeVioRadioButton8.Cursor = Cursors.Hand;
            this.evmeVioRadioButton8.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton8.ImageId = null;
            this.evmeVioRadioButton8.Location = new Point(374, 5);
            this.evmeVioRadioButton8.Name = "evmeVioRadioButton8";
            this.evmeVioRadioButton8.OverImage = null;
            this.evmeVioRadioButton8.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton8.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton8.ShowText = true;
            this.evmeVioRadioButton8.Size = new Size(55, 30);
            this.evmeVioRadioButton8.TabIndex = 3;
            this.evmeVioRadioButton8.TabStop = true;
            this.evmeVioRadioButton8.Text = "Nein";
            this.evmeVioRadioButton8.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton3
            // 
            this.evmeVioRadioButton3.AlwaysShowChecked = false;
            this.evmeVioRadioButton3.Appearance = Appearance.Button;
            this.evmeVioRadioButton3.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton3.CheckedImage = null;
            this.evmeVioRadioButton3.Cursor = Cursors.Hand;
            this.evmeVioRadioButton3.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton3.ImageId = null;
            this.evmeVioRadioButton3.Location = new Point(319, 5);
            this.evmeVioRadioButton3.Name = "evmeVioRadioButton3";
            this.evmeVioRadioButton3.OverImage = null;
            this.evmeVioRadioButton3.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton3.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton3.ShowText = true;
            this.evmeVioRadioButton3.Size = new Size(55, 30);
            this.evmeVioRadioButton3.TabIndex = 2;
            this.evmeVioRadioButton3.Text = "Ja";
            this.evmeVioRadioButton3.TextAlign = ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton3.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton4
            // 
            this.evmeVioRadioButton4.AlwaysShowChecked = false;
            this.evmeVioRadioButton4.Appearance = Appearance.Button;
            this.evmeVioRadioButton4.ButtonStyle = EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton4.Checked = true;
            this.evmeVioRadioButton4.CheckedImage = null;
            this.evmeVioRadioButton4.Cursor = Cursors.Hand;
            this.evmeVioRadioButton4.GlobalShortCut = Keys.None;
            this.evmeVioRadioButton4.ImageId = null;
            this.evmeVioRadioButton4.Location = new Point(374, 5);
            this.evmeVioRadioButton4.Name = "evmeVioRadioButton4";
            this.evmeVioRadioButton4.OverImage = null;
            this.evmeVioRadioButton4.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton4.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButton4.ShowText = true;
            this.evmeVioRadioButton4.Size = new Size(55, 30);
            this.evmeVioRadioButton4.TabIndex = 3;
            this.evmeVioRadioButton4.TabStop = true;
            this.evmeVioRadioButton4.Text = "Nein";
            this.evmeVioRadioButton4.UseVisualStyleBackColor = true;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._buttonCancel.AutoScaleDimensions = new SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVioButtonStyle.Secondary;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = Keys.None;
            this._buttonCancel.Image = ((Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new Point(276, 268);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new Size(120, 40);
            this._buttonCancel.SuppressHotkeyDisplay = false;
            this._buttonCancel.TabIndex = 39;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new EventHandler(this._buttonCancel_Click);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._buttonOk.AutoScaleDimensions = new SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVioButtonStyle.Primary;
            this._buttonOk.CenterText = false;
            this._buttonOk.Enabled = false;
            this._buttonOk.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._buttonOk.GlobalShortCut = Keys.None;
            this._buttonOk.Image = ((Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new Point(402, 268);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new Size(94, 40);
            this._buttonOk.SuppressHotkeyDisplay = false;
            this._buttonOk.TabIndex = 38;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new EventHandler(this._buttonOk_Click);
            // 
            // _cgbLanvaRio3
            // 
            this._cgbLanvaRio3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._cgbLanvaRio3.BackColor = Color.White;
            this._cgbLanvaRio3.Clickable = true;
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_LanvaRioV3);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_OtherDocuments);
            this._cgbLanvaRio3.Controls.Add(this.osktb_Title);
            this._cgbLanvaRio3.Controls.Add(this._labelEmail);
            this._cgbLanvaRio3.Controls.Add(this._labelHint);
            this._cgbLanvaRio3.Controls.Add(this.labelFlags);
            this._cgbLanvaRio3.Controls.Add(this.labelFileInfo);
            this._cgbLanvaRio3.DrawLine = true;
            this._cgbLanvaRio3.HeadlineFont = new Font("Tahoma", 9F, FontStyle.Bold);
            this._cgbLanvaRio3.Location = new Point(3, 2);
            this._cgbLanvaRio3.Name = "_cgbLanvaRio3";
            this._cgbLanvaRio3.Size = new Size(495, 260);
            this._cgbLanvaRio3.TabIndex = 37;
            this._cgbLanvaRio3.TabStop = false;
            this._cgbLanvaRio3.Text = "Dokument hochladen...";
            // 
            // sYesNoCC_LanvaRioV3
            // 
            this.sYesNoCC_LanvaRioV3.BackColor = Color.White;
            this.sYesNoCC_LanvaRioV3.Controls.Add(this._rbLanvaRioYes);
            this.sYesNoCC_LanvaRioV3.Controls.Add(this._rbLanvaRioNo);
            this.sYesNoCC_LanvaRioV3.Controls.Add(this._rbLanvaRioYes2);
            this.sYesNoCC_LanvaRioV3.Controls.Add(this._rbLanvaRioNo2);
            this.sYesNoCC_LanvaRioV3.Label = "lanvario V3";
            this.sYesNoCC_LanvaRioV3.Location = new Point(18, 206);
            this.sYesNoCC_LanvaRioV3.Margin = new Padding(4, 5, 4, 5);
            this.sYesNoCC_LanvaRioV3.Name = "sYesNoCC_LanvaRioV3";
            this.sYesNoCC_LanvaRioV3.Size = new Size(450, 42);
            this.sYesNoCC_LanvaRioV3.TabIndex = 45;
            this.sYesNoCC_LanvaRioV3.Value = false;
            this.sYesNoCC_LanvaRioV3.ValueChanged += new EventHandler(this.sYesNoCC_LanvaRioV3_ValueChanged);
            // 
            // _rbLanvaRioYes
            // 
            this._rbLanvaRioYes.AlwaysShowChecked = false;
            this._rbLanvaRioYes.Appearance = Appearance.Button;
            this._rbLanvaRioYes.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbLanvaRioYes.CheckedImage = null;
            this._rbLanvaRioYes.Cursor = Cursors.Hand;
            this._rbLanvaRioYes.GlobalShortCut = Keys.None;
            this._rbLanvaRioYes.ImageId = null;
            this._rbLanvaRioYes.Location = new Point(319, 5);
            this._rbLanvaRioYes.Name = "_rbLanvaRioYes";
            this._rbLanvaRioYes.OverImage = null;
            this._rbLanvaRioYes.ProcessGlobalKeyEvents = true;
            this._rbLanvaRioYes.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbLanvaRioYes.ShowText = true;
            this._rbLanvaRioYes.Size = new Size(55, 30);
            this._rbLanvaRioYes.TabIndex = 2;
            this._rbLanvaRioYes.Text = "Ja";
            this._rbLanvaRioYes.TextAlign = ContentAlignment.MiddleCenter;
            this._rbLanvaRioYes.UseVisualStyleBackColor = true;
            // 
            // _rbLanvaRioNo
            // 
            this._rbLanvaRioNo.AlwaysShowChecked = false;
            this._rbLanvaRioNo.Appearance = Appearance.Button;
            this._rbLanvaRioNo.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbLanvaRioNo.Checked = true;
            this._rbLanvaRioNo.CheckedImage = null;
            this._rbLanvaRioNo.Cursor = Cursors.Hand;
            this._rbLanvaRioNo.GlobalShortCut = Keys.None;
            this._rbLanvaRioNo.ImageId = null;
            this._rbLanvaRioNo.Location = new Point(374, 5);
            this._rbLanvaRioNo.Name = "_rbLanvaRioNo";
            this._rbLanvaRioNo.OverImage = null;
            this._rbLanvaRioNo.ProcessGlobalKeyEvents = true;
            this._rbLanvaRioNo.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbLanvaRioNo.ShowText = true;
            this._rbLanvaRioNo.Size = new Size(55, 30);
            this._rbLanvaRioNo.TabIndex = 3;
            this._rbLanvaRioNo.TabStop = true;
            this._rbLanvaRioNo.Text = "Nein";
            this._rbLanvaRioNo.UseVisualStyleBackColor = true;
            // 
            // _rbLanvaRioYes2
            // 
            this._rbLanvaRioYes2.AlwaysShowChecked = false;
            this._rbLanvaRioYes2.Appearance = Appearance.Button;
            this._rbLanvaRioYes2.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbLanvaRioYes2.CheckedImage = null;
            this._rbLanvaRioYes2.Cursor = Cursors.Hand;
            this._rbLanvaRioYes2.GlobalShortCut = Keys.None;
            this._rbLanvaRioYes2.ImageId = null;
            this._rbLanvaRioYes2.Location = new Point(319, 5);
            this._rbLanvaRioYes2.Name = "_rbLanvaRioYes2";
            this._rbLanvaRioYes2.OverImage = null;
            this._rbLanvaRioYes2.ProcessGlobalKeyEvents = true;
            this._rbLanvaRioYes2.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbLanvaRioYes2.ShowText = true;
            this._rbLanvaRioYes2.Size = new Size(55, 30);
            this._rbLanvaRioYes2.TabIndex = 2;
            this._rbLanvaRioYes2.Text = "Ja";
            this._rbLanvaRioYes2.TextAlign = ContentAlignment.MiddleCenter;
            this._rbLanvaRioYes2.UseVisualStyleBackColor = true;
            // 
            // _rbLanvaRioNo2
            // 
            this._rbLanvaRioNo2.AlwaysShowChecked = false;
            this._rbLanvaRioNo2.Appearance = Appearance.Button;
            this._rbLanvaRioNo2.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbLanvaRioNo2.Checked = true;
            this._rbLanvaRioNo2.CheckedImage = null;
            this._rbLanvaRioNo2.Cursor = Cursors.Hand;
            this._rbLanvaRioNo2.GlobalShortCut = Keys.None;
            this._rbLanvaRioNo2.ImageId = null;
            this._rbLanvaRioNo2.Location = new Point(374, 5);
            this._rbLanvaRioNo2.Name = "_rbLanvaRioNo2";
            this._rbLanvaRioNo2.OverImage = null;
            this._rbLanvaRioNo2.ProcessGlobalKeyEvents = true;
            this._rbLanvaRioNo2.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbLanvaRioNo2.ShowText = true;
            this._rbLanvaRioNo2.Size = new Size(55, 30);
            this._rbLanvaRioNo2.TabIndex = 3;
            this._rbLanvaRioNo2.TabStop = true;
            this._rbLanvaRioNo2.Text = "Nein";
            this._rbLanvaRioNo2.UseVisualStyleBackColor = true;
            // 
            // sYesNoCC_OtherDocuments
            // 
            this.sYesNoCC_OtherDocuments.BackColor = Color.White;
            this.sYesNoCC_OtherDocuments.Controls.Add(this._rbOtherDocumentsYes);
            this.sYesNoCC_OtherDocuments.Controls.Add(this._rbOtherDocumentsNo);
            this.sYesNoCC_OtherDocuments.Label = "Dokumentenspeicher (Sonstige)";
            this.sYesNoCC_OtherDocuments.Location = new Point(18, 165);
            this.sYesNoCC_OtherDocuments.Margin = new Padding(4, 5, 4, 5);
            this.sYesNoCC_OtherDocuments.Name = "sYesNoCC_OtherDocuments";
            this.sYesNoCC_OtherDocuments.Size = new Size(450, 42);
            this.sYesNoCC_OtherDocuments.TabIndex = 44;
            this.sYesNoCC_OtherDocuments.Value = false;
            this.sYesNoCC_OtherDocuments.ValueChanged += new EventHandler(this.sYesNoCC_OtherDocuments_ValueChanged);
            // 
            // _rbOtherDocumentsYes
            // 
            this._rbOtherDocumentsYes.AlwaysShowChecked = false;
            this._rbOtherDocumentsYes.Appearance = Appearance.Button;
            this._rbOtherDocumentsYes.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbOtherDocumentsYes.CheckedImage = null;
            this._rbOtherDocumentsYes.Cursor = Cursors.Hand;
            this._rbOtherDocumentsYes.GlobalShortCut = Keys.None;
            this._rbOtherDocumentsYes.ImageId = null;
            this._rbOtherDocumentsYes.Location = new Point(319, 5);
            this._rbOtherDocumentsYes.Name = "_rbOtherDocumentsYes";
            this._rbOtherDocumentsYes.OverImage = null;
            this._rbOtherDocumentsYes.ProcessGlobalKeyEvents = true;
            this._rbOtherDocumentsYes.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbOtherDocumentsYes.ShowText = true;
            this._rbOtherDocumentsYes.Size = new Size(55, 30);
            this._rbOtherDocumentsYes.TabIndex = 2;
            this._rbOtherDocumentsYes.Text = "Ja";
            this._rbOtherDocumentsYes.TextAlign = ContentAlignment.MiddleCenter;
            this._rbOtherDocumentsYes.UseVisualStyleBackColor = true;
            // 
            // _rbOtherDocumentsNo
            // 
            this._rbOtherDocumentsNo.AlwaysShowChecked = false;
            this._rbOtherDocumentsNo.Appearance = Appearance.Button;
            this._rbOtherDocumentsNo.ButtonStyle = EvmeVioButtonStyle.Normal;
            this._rbOtherDocumentsNo.Checked = true;
            this._rbOtherDocumentsNo.CheckedImage = null;
            this._rbOtherDocumentsNo.Cursor = Cursors.Hand;
            this._rbOtherDocumentsNo.GlobalShortCut = Keys.None;
            this._rbOtherDocumentsNo.ImageId = null;
            this._rbOtherDocumentsNo.Location = new Point(374, 5);
            this._rbOtherDocumentsNo.Name = "_rbOtherDocumentsNo";
            this._rbOtherDocumentsNo.OverImage = null;
            this._rbOtherDocumentsNo.ProcessGlobalKeyEvents = true;
            this._rbOtherDocumentsNo.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._rbOtherDocumentsNo.ShowText = true;
            this._rbOtherDocumentsNo.Size = new Size(55, 30);
            this._rbOtherDocumentsNo.TabIndex = 3;
            this._rbOtherDocumentsNo.TabStop = true;
            this._rbOtherDocumentsNo.Text = "Nein";
            this._rbOtherDocumentsNo.UseVisualStyleBackColor = true;
            // 
            // osktb_Title
            // 
            this.osktb_Title.Font = new Font("Tahoma", 9.75F);
            this.osktb_Title.Location = new Point(57, 29);
            this.osktb_Title.Name = "osktb_Title";
            this.osktb_Title.Size = new Size(403, 23);
            this.osktb_Title.TabIndex = 42;
            // 
            // _labelEmail
            // 
            this._labelEmail.AutoSize = true;
            this._labelEmail.Font = new Font("Tahoma", 9.75F);
            this._labelEmail.Location = new Point(18, 32);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new Size(33, 16);
            this._labelEmail.TabIndex = 41;
            this._labelEmail.Text = "Titel";
            // 
            // _labelHint
            // 
            this._labelHint.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._labelHint.Location = new Point(18, 139);
            this._labelHint.Name = "_labelHint";
            this._labelHint.Size = new Size(449, 21);
            this._labelHint.TabIndex = 37;
            this._labelHint.Text = "Hochladen nach:";
            // 
            // labelFlags
            // 
            this.labelFlags.Font = new Font("Tahoma", 9.75F);
            this.labelFlags.Location = new Point(348, 390);
            this.labelFlags.Name = "labelFlags";
            this.labelFlags.Size = new Size(161, 52);
            this.labelFlags.TabIndex = 49;
            this.labelFlags.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelFileInfo
            // 
            this.labelFileInfo.Font = new Font("Tahoma", 9.75F);
            this.labelFileInfo.Location = new Point(57, 69);
            this.labelFileInfo.Name = "labelFileInfo";
            this.labelFileInfo.Size = new Size(401, 55);
            this.labelFileInfo.TabIndex = 47;
            this.labelFileInfo.Text = "File-Info";
            this.labelFileInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DocumentUploadPopup
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._cgbLanvaRio3);
            this.MaximumSize = new Size(503, 315);
            this.MinimumSize = new Size(503, 315);
            this.Name = "DocumentUploadPopup";
            this.Size = new Size(501, 313);
            this._cgbLanvaRio3.ResumeLayout(false);
            this._cgbLanvaRio3.PerformLayout();
            this.sYesNoCC_LanvaRioV3.ResumeLayout(false);
            this.sYesNoCC_OtherDocuments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
