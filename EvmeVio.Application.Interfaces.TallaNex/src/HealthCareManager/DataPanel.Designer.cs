using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    partial class DataPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this._labelName = new System.Windows.Forms.Label();
            this._tbValue = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._cbSubmit = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _labelName
            // 
            this._labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._labelName.Location = new System.Drawing.Point(-3, 0);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(92, 40);
            this._labelName.TabIndex = 0;
            this._labelName.Text = "Name:";
            this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbValue
            // 
            this._tbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._tbValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbValue.Location = new System.Drawing.Point(95, 6);
            this._tbValue.Name = "_tbValue";
            this._tbValue.ReadOnly = true;
            this._tbValue.Size = new System.Drawing.Size(409, 27);
            this._tbValue.TabIndex = 1;
            // 
            // _cbSubmit
            // 
            this._cbSubmit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._cbSubmit.AutoSize = true;
            this._cbSubmit.Location = new System.Drawing.Point(510, 13);
            this._cbSubmit.Name = "_cbSubmit";
            this._cbSubmit.Size = new System.Drawing.Size(85, 17);
            this._cbSubmit.TabIndex = 2;
            this._cbSubmit.Text = "übernehmen";
            this._cbSubmit.UseVisualStyleBackColor = true;
            this._cbSubmit.CheckedChanged += new System.EventHandler(this.CbSubmitCheckedChanged);
            // 
            // DataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._cbSubmit);
            this.Controls.Add(this._tbValue);
            this.Controls.Add(this._labelName);
            this.Name = "DataPanel";
            this.Size = new System.Drawing.Size(598, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label _labelName;
        private OskTextBox _tbValue;
        private CheckBox _cbSubmit;
    }
}
