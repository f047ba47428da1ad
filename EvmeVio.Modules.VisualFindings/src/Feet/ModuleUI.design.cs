/*
 * Lays out the feet form: a position group with six radio buttons, an anomaly group with three, a
 * multiline remarks box below them, and a picture box on the right. Normal and Keine start
 * checked. Every control's Enter event, and the form's own, is wired to _element_Enter.
 */
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.VisualFindings.Feet {
    partial class ModuleUI {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton _radioHackenfuss;
        private System.Windows.Forms.RadioButton _radioSpitzfuss;
        private System.Windows.Forms.RadioButton _radioNormal;
        private ContentGroupBox _groupText;
        /// <summary>
        /// Multiline remarks box. Its text becomes Zusatz in CollectData and the remark in the
        /// summary.
        /// </summary>
        private OskTextBox _textRemarks;
        private ContentGroupBox _groupSelection;
        /// <summary>
        /// Shows the image chosen by the CheckedChanged handlers, centred without scaling.
        /// </summary>
        private System.Windows.Forms.PictureBox _picture;
        private System.Windows.Forms.RadioButton _radioSpreizfuss;
        private System.Windows.Forms.RadioButton _radioKnickSenkfuss;
        private System.Windows.Forms.RadioButton _radioSichelfuss;
        private ContentGroupBox _groupAnomalien;
        /// <summary>
        /// Starts checked, so the anomaly code begins at 0.
        /// </summary>
        private System.Windows.Forms.RadioButton _radioKeine;
        private System.Windows.Forms.RadioButton _radioDigitus;
        private System.Windows.Forms.RadioButton _radioHalluxValgus;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // base.Dispose runs for both values of disposing, after the container is released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._radioHackenfuss = new System.Windows.Forms.RadioButton();
            this._radioSpitzfuss = new System.Windows.Forms.RadioButton();
            this._radioNormal = new System.Windows.Forms.RadioButton();
            this._groupText = new ContentGroupBox();
            this._textRemarks = new OskTextBox();
            this._groupSelection = new ContentGroupBox();
            this._radioSpreizfuss = new System.Windows.Forms.RadioButton();
            this._radioKnickSenkfuss = new System.Windows.Forms.RadioButton();
            this._radioSichelfuss = new System.Windows.Forms.RadioButton();
            this._picture = new System.Windows.Forms.PictureBox();
            this._groupAnomalien = new ContentGroupBox();
            this._radioKeine = new System.Windows.Forms.RadioButton();
            this._radioDigitus = new System.Windows.Forms.RadioButton();
            this._radioHalluxValgus = new System.Windows.Forms.RadioButton();
            this._groupText.SuspendLayout();
            this._groupSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this._groupAnomalien.SuspendLayout();
            this.SuspendLayout();
            // 
            // _radioHackenfuss
            // 
            this._radioHackenfuss.AutoSize = true;
            this._radioHackenfuss.Location = new System.Drawing.Point(62, 69);
            this._radioHackenfuss.Name = "_radioHackenfuss";
            this._radioHackenfuss.Size = new System.Drawing.Size(78, 17);
            this._radioHackenfuss.TabIndex = 2;
            this._radioHackenfuss.Text = "Hackenfuß";
            this._radioHackenfuss.UseVisualStyleBackColor = true;
            this._radioHackenfuss.Enter += new System.EventHandler(this._element_Enter);
            this._radioHackenfuss.CheckedChanged += new System.EventHandler(this._radioHackenfuss_CheckedChanged);
            // 
            // _radioSpitzfuss
            // 
            this._radioSpitzfuss.AutoSize = true;
            this._radioSpitzfuss.Location = new System.Drawing.Point(62, 46);
            this._radioSpitzfuss.Name = "_radioSpitzfuss";
            this._radioSpitzfuss.Size = new System.Drawing.Size(63, 17);
            this._radioSpitzfuss.TabIndex = 1;
            this._radioSpitzfuss.Text = "Spitzfuß";
            this._radioSpitzfuss.UseVisualStyleBackColor = true;
            this._radioSpitzfuss.Enter += new System.EventHandler(this._element_Enter);
            this._radioSpitzfuss.CheckedChanged += new System.EventHandler(this._radioSpitzfuss_CheckedChanged);
            // 
            // _radioNormal
            // 
            this._radioNormal.AutoSize = true;
            this._radioNormal.Checked = true;
            this._radioNormal.Location = new System.Drawing.Point(62, 23);
            this._radioNormal.Name = "_radioNormal";
            this._radioNormal.Size = new System.Drawing.Size(58, 17);
            this._radioNormal.TabIndex = 0;
            this._radioNormal.TabStop = true;
            this._radioNormal.Text = "Normal";
            this._radioNormal.UseVisualStyleBackColor = true;
            this._radioNormal.Enter += new System.EventHandler(this._element_Enter);
            this._radioNormal.CheckedChanged += new System.EventHandler(this._radioNormal_CheckedChanged);
            // 
            // _groupText
            // 
            this._groupText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupText.Clickable = true;
            this._groupText.Controls.Add(this._textRemarks);
            this._groupText.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupText.Location = new System.Drawing.Point(3, 205);
            this._groupText.Name = "_groupText";
            this._groupText.Size = new System.Drawing.Size(500, 126);
            this._groupText.TabIndex = 9;
            this._groupText.TabStop = false;
            this._groupText.Text = "Sonstige Auffälligkeiten / Bemerkungen";
            // 
            // _textRemarks
            // 
            this._textRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._textRemarks.Location = new System.Drawing.Point(6, 19);
            this._textRemarks.Multiline = true;
            this._textRemarks.Name = "_textRemarks";
            this._textRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textRemarks.Size = new System.Drawing.Size(488, 101);
            this._textRemarks.TabIndex = 0;
            this._textRemarks.Enter += new System.EventHandler(this._element_Enter);
            this._textRemarks.TextChanged += new System.EventHandler(this._textRemarks_TextChanged);
            // 
            // _groupSelection
            // 
            this._groupSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupSelection.BackColor = System.Drawing.SystemColors.Control;
            this._groupSelection.Clickable = true;
            this._groupSelection.Controls.Add(this._radioSpreizfuss);
            this._groupSelection.Controls.Add(this._radioKnickSenkfuss);
            this._groupSelection.Controls.Add(this._radioSichelfuss);
            this._groupSelection.Controls.Add(this._radioHackenfuss);
            this._groupSelection.Controls.Add(this._radioSpitzfuss);
            this._groupSelection.Controls.Add(this._radioNormal);
            this._groupSelection.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupSelection.Location = new System.Drawing.Point(3, 33);
            this._groupSelection.Name = "_groupSelection";
            this._groupSelection.Size = new System.Drawing.Size(500, 94);
            this._groupSelection.TabIndex = 8;
            this._groupSelection.TabStop = false;
            this._groupSelection.Text = "Fußstellungen";
            // 
            // _radioSpreizfuss
            // 
            this._radioSpreizfuss.AutoSize = true;
            this._radioSpreizfuss.Location = new System.Drawing.Point(184, 69);
            this._radioSpreizfuss.Name = "_radioSpreizfuss";
            this._radioSpreizfuss.Size = new System.Drawing.Size(69, 17);
            this._radioSpreizfuss.TabIndex = 5;
            this._radioSpreizfuss.Text = "Spreizfuß";
            this._radioSpreizfuss.UseVisualStyleBackColor = true;
            this._radioSpreizfuss.Enter += new System.EventHandler(this._element_Enter);
            this._radioSpreizfuss.CheckedChanged += new System.EventHandler(this._radioSpreizfuss_CheckedChanged);
            // 
            // _radioKnickSenkfuss
            // 
            this._radioKnickSenkfuss.AutoSize = true;
            this._radioKnickSenkfuss.Location = new System.Drawing.Point(184, 46);
            this._radioKnickSenkfuss.Name = "_radioKnickSenkfuss";
            this._radioKnickSenkfuss.Size = new System.Drawing.Size(95, 17);
            this._radioKnickSenkfuss.TabIndex = 4;
            this._radioKnickSenkfuss.Text = "Knick-Senkfuß";
            this._radioKnickSenkfuss.UseVisualStyleBackColor = true;
            this._radioKnickSenkfuss.Enter += new System.EventHandler(this._element_Enter);
            this._radioKnickSenkfuss.CheckedChanged += new System.EventHandler(this._radioKnickSenkfuss_CheckedChanged);
            // 
            // _radioSichelfuss
            // 
            this._radioSichelfuss.AutoSize = true;
            this._radioSichelfuss.Location = new System.Drawing.Point(184, 23);
            this._radioSichelfuss.Name = "_radioSichelfuss";
            this._radioSichelfuss.Size = new System.Drawing.Size(69, 17);
            this._radioSichelfuss.TabIndex = 3;
            this._radioSichelfuss.Text = "Sichelfuß";
            this._radioSichelfuss.UseVisualStyleBackColor = true;
            this._radioSichelfuss.Enter += new System.EventHandler(this._element_Enter);
            this._radioSichelfuss.CheckedChanged += new System.EventHandler(this._radioSichelfuss_CheckedChanged);
            // 
            // _picture
            // 
            this._picture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picture.Location = new System.Drawing.Point(509, 33);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(179, 298);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picture.TabIndex = 7;
            this._picture.TabStop = false;
            // 
            // _groupAnomalien
            // 
            this._groupAnomalien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAnomalien.BackColor = System.Drawing.SystemColors.Control;
            this._groupAnomalien.Clickable = true;
            this._groupAnomalien.Controls.Add(this._radioKeine);
            this._groupAnomalien.Controls.Add(this._radioDigitus);
            this._groupAnomalien.Controls.Add(this._radioHalluxValgus);
            this._groupAnomalien.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupAnomalien.Location = new System.Drawing.Point(3, 133);
            this._groupAnomalien.Name = "_groupAnomalien";
            this._groupAnomalien.Size = new System.Drawing.Size(500, 66);
            this._groupAnomalien.TabIndex = 10;
            this._groupAnomalien.TabStop = false;
            this._groupAnomalien.Text = "Anomalien";
            // 
            // _radioKeine
            // 
            this._radioKeine.AutoSize = true;
            this._radioKeine.Checked = true;
            this._radioKeine.Location = new System.Drawing.Point(62, 19);
            this._radioKeine.Name = "_radioKeine";
            this._radioKeine.Size = new System.Drawing.Size(52, 17);
            this._radioKeine.TabIndex = 4;
            this._radioKeine.TabStop = true;
            this._radioKeine.Text = "Keine";
            this._radioKeine.UseVisualStyleBackColor = true;
            this._radioKeine.Enter += new System.EventHandler(this._element_Enter);
            this._radioKeine.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // _radioDigitus
            // 
            this._radioDigitus.AutoSize = true;
            this._radioDigitus.Location = new System.Drawing.Point(184, 43);
            this._radioDigitus.Name = "_radioDigitus";
            this._radioDigitus.Size = new System.Drawing.Size(190, 17);
            this._radioDigitus.TabIndex = 3;
            this._radioDigitus.Text = "Digitus quintus (varus) superductus";
            this._radioDigitus.UseVisualStyleBackColor = true;
            this._radioDigitus.Enter += new System.EventHandler(this._element_Enter);
            this._radioDigitus.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // _radioHalluxValgus
            // 
            this._radioHalluxValgus.AutoSize = true;
            this._radioHalluxValgus.Location = new System.Drawing.Point(62, 43);
            this._radioHalluxValgus.Name = "_radioHalluxValgus";
            this._radioHalluxValgus.Size = new System.Drawing.Size(88, 17);
            this._radioHalluxValgus.TabIndex = 0;
            this._radioHalluxValgus.Text = "Hallux valgus";
            this._radioHalluxValgus.UseVisualStyleBackColor = true;
            this._radioHalluxValgus.Enter += new System.EventHandler(this._element_Enter);
            this._radioHalluxValgus.CheckedChanged += new System.EventHandler(this._radioHalluxValgus_CheckedChanged);
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupAnomalien);
            this.Controls.Add(this._groupText);
            this.Controls.Add(this._groupSelection);
            this.Controls.Add(this._picture);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 341);
            this.Enter += new System.EventHandler(this._element_Enter);
            this._groupText.ResumeLayout(false);
            this._groupText.PerformLayout();
            this._groupSelection.ResumeLayout(false);
            this._groupSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this._groupAnomalien.ResumeLayout(false);
            this._groupAnomalien.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
