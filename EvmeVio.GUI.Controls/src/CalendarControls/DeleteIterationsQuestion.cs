/*
 * Shows a yes/no/cancel question, inside a parent form, about whether series appointments should
 * also be deleted. All three buttons share one click handler. It copies the clicked button's
 * designer-assigned DialogResult (Yes, No or Cancel) into this control and closes the hosting
 * form, where the caller reads the result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls {
    public partial class DeleteIterationsQuestion : UserControl {
        public DeleteIterationsQuestion() {
            InitializeComponent();
        }

        /// <summary>
        /// Remains DialogResult.None until a button click sets it, for example when the form is
        /// closed another way.
        /// </summary>
        public DialogResult DialogResult { get; private set; }

        private void ButtonClick(object sender, EventArgs e) {
            // A sender of any other type leaves the result unchanged, yet the hosting form is
            // still closed below.
            if (sender is EvmeVioToolbarButton) {
                var button = sender as EvmeVioToolbarButton;
                DialogResult = button.DialogResult;
            }
            if (ParentForm != null) {
                ParentForm.Close();
            }
        }

        #region private members

        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteIterationsQuestion));
            this.evmeVioToolBar1 = new EvmeVioToolBar();
            this._buttonCancel = new EvmeVioToolbarButton();
            this._buttonNo = new EvmeVioToolbarButton();
            this._buttonYes = new EvmeVioToolbarButton();
            this._labelQuestion = new System.Windows.Forms.Label();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar1.Controls.Add(this._buttonCancel);
            this.evmeVioToolBar1.Controls.Add(this._buttonNo);
            this.evmeVioToolBar1.Controls.Add(this._buttonYes);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 50);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(450, 50);
            this.evmeVioToolBar1.TabIndex = 30;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.BackColor = System.Drawing.Color.White;
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.DarkGray;
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(60, 10);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(120, 30);
            this._buttonCancel.TabIndex = 27;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = false;
            this._buttonCancel.Click += new System.EventHandler(this.ButtonClick);
            // 
            // _buttonNo
            // 
            this._buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonNo.BackColor = System.Drawing.Color.White;
            this._buttonNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Red;
            this._buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this._buttonNo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonNo.Image = ((System.Drawing.Image)(resources.GetObject("_buttonNo.Image")));
            this._buttonNo.ImageId = "icon_cancel";
            this._buttonNo.IsSelected = false;
            this._buttonNo.Location = new System.Drawing.Point(190, 10);
            this._buttonNo.Name = "_buttonNo";
            this._buttonNo.Size = new System.Drawing.Size(120, 30);
            this._buttonNo.TabIndex = 26;
            this._buttonNo.Text = "Nein";
            this._buttonNo.UseVisualStyleBackColor = false;
            this._buttonNo.Click += new System.EventHandler(this.ButtonClick);
            // 
            // _buttonYes
            // 
            this._buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonYes.BackColor = System.Drawing.Color.White;
            this._buttonYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._buttonYes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonYes.Image = ((System.Drawing.Image)(resources.GetObject("_buttonYes.Image")));
            this._buttonYes.ImageId = "icon_okay";
            this._buttonYes.IsSelected = false;
            this._buttonYes.Location = new System.Drawing.Point(320, 10);
            this._buttonYes.Name = "_buttonYes";
            this._buttonYes.Size = new System.Drawing.Size(120, 30);
            this._buttonYes.TabIndex = 25;
            this._buttonYes.Text = "Ja";
            this._buttonYes.UseVisualStyleBackColor = false;
            this._buttonYes.Click += new System.EventHandler(this.ButtonClick);
            // 
            // _labelQuestion
            // 
            this._labelQuestion.AutoSize = true;
            this._labelQuestion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelQuestion.Location = new System.Drawing.Point(20, 10);
            this._labelQuestion.Name = "_labelQuestion";
            this._labelQuestion.Size = new System.Drawing.Size(326, 32);
            this._labelQuestion.TabIndex = 31;
            this._labelQuestion.Text = "Alle Termine ab dem aktuellen Datum werden gelöscht.\r\nSollen Serientermine auch " +
                "gelöscht werden?";
            // 
            // DeleteIterationsQuestion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelQuestion);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "DeleteIterationsQuestion";
            this.Size = new System.Drawing.Size(450, 100);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private EvmeVioToolBar evmeVioToolBar1;
        private EvmeVioToolbarButton _buttonCancel;
        private EvmeVioToolbarButton _buttonNo;
        private EvmeVioToolbarButton _buttonYes;
        private System.Windows.Forms.Label _labelQuestion;

        #endregion
    }
}
