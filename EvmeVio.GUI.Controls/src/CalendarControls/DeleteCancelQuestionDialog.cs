/*
 * Shows a two-button question asking whether an appointment should be deleted or cancelled, meant
 * to sit inside a parent form. After the designer builds the controls, the constructor replaces
 * their built-in German texts with localized strings. Each button click stores its choice in
 * DialogResult and then closes the hosting form, so callers read DialogResult once that form has
 * closed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls {
    public partial class DeleteCancelQuestionDialog : UserControl {
        public DeleteCancelQuestionDialog() {
            InitializeComponent();

            // Must come after InitializeComponent, because the buttons and label only exist after
            // that call and setting their text earlier would fail on null fields.
            Init();
        }

        private void Init() {
            _buttonDelete.Text = EvmeVio.Localization.Application.DeleteCancelQuestionDialog_Delete;
            _buttonCancel.Text = EvmeVio.Localization.Application.DeleteCancelQuestionDialog_Cancel;
            _labelText.Text = EvmeVio.Localization.Application.DeleteCancelQuestionDialog_Text;
        }

        /// <summary>
        /// Keeps the enum's default value if the form closes without either button being clicked.
        /// </summary>
        public DeleteCancelResult DialogResult { get; set; }

        private void ButtonCancelClick(object sender, System.EventArgs e) {
            DialogResult = DeleteCancelResult.Cancel;
            // Without a hosting form the choice is still recorded, but nothing is closed.
            if (ParentForm != null) {
                ParentForm.Close();
            }
        }

        private void ButtonDeleteClick(object sender, System.EventArgs e) {
            DialogResult = DeleteCancelResult.Delete;
            if (ParentForm != null) {
                ParentForm.Close();
            }
        }

        #region private members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private EvmeVioToolbarButton _buttonDelete;
        private EvmeVioToolbarButton _buttonCancel;
        private Label _labelText;
        private EvmeVioToolBar evmeVioToolBar1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteCancelQuestionDialog));
            this._buttonDelete = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._labelText = new System.Windows.Forms.Label();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonDelete
            // 
            this._buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonDelete.BackColor = System.Drawing.Color.White;
            this._buttonDelete.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Blue;
            this._buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDelete.Image")));
            this._buttonDelete.ImageId = "icon_cancel";
            this._buttonDelete.IsSelected = false;
            this._buttonDelete.Location = new System.Drawing.Point(140, 10);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.Size = new System.Drawing.Size(120, 30);
            this._buttonDelete.TabIndex = 26;
            this._buttonDelete.Text = "Löschen";
            this._buttonDelete.UseVisualStyleBackColor = false;
            this._buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.BackColor = System.Drawing.Color.White;
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Blue;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_okay";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(270, 10);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(120, 30);
            this._buttonCancel.TabIndex = 25;
            this._buttonCancel.Text = "Absagen";
            this._buttonCancel.UseVisualStyleBackColor = false;
            this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this._labelText.AutoSize = true;
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(10, 15);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(287, 16);
            this._labelText.TabIndex = 27;
            this._labelText.Text = "Soll der Termin gelöscht oder abgesagt werden?";
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar1.Controls.Add(this._buttonDelete);
            this.evmeVioToolBar1.Controls.Add(this._buttonCancel);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 50);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(400, 50);
            this.evmeVioToolBar1.TabIndex = 29;
            // 
            // DeleteCancelQuestionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._labelText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "DeleteCancelQuestionDialog";
            this.Size = new System.Drawing.Size(400, 100);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
