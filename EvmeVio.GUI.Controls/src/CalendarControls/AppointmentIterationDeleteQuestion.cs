/*
 * Builds the control's layout: a white 318x60 title panel holding the title and notice labels,
 * then three radio buttons drawn as push buttons at y 70, 120 and 170, each wiring CheckedChanged
 * to a handler that sets Result. The constructor calls InitializeComponent before Init, so Init
 * overwrites the German texts set here with localized strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class AppointmentIterationDeleteQuestion
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit dispose; a finalizer call skips
            // the container.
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
            this._panelTitle = new System.Windows.Forms.Panel();
            this._labelNotice = new System.Windows.Forms.Label();
            this._labelTitle = new System.Windows.Forms.Label();
            this._radioButtonSingleDelete = new System.Windows.Forms.RadioButton();
            this._radioButtonDeleteAll = new System.Windows.Forms.RadioButton();
            this._radioButtonDeleteFollowing = new System.Windows.Forms.RadioButton();
            this._panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelTitle
            // 
            this._panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelTitle.BackColor = System.Drawing.Color.White;
            this._panelTitle.Controls.Add(this._labelNotice);
            this._panelTitle.Controls.Add(this._labelTitle);
            this._panelTitle.Location = new System.Drawing.Point(0, 0);
            this._panelTitle.Name = "_panelTitle";
            this._panelTitle.Size = new System.Drawing.Size(318, 60);
            this._panelTitle.TabIndex = 0;
            // 
            // _labelNotice
            // 
            this._labelNotice.AutoSize = true;
            this._labelNotice.Location = new System.Drawing.Point(10, 40);
            this._labelNotice.Name = "_labelNotice";
            this._labelNotice.Size = new System.Drawing.Size(168, 13);
            this._labelNotice.TabIndex = 1;
            this._labelNotice.Text = "ist ein sich wiederholender Termin";
            // 
            // _labelTitle
            // 
            this._labelTitle.AutoSize = true;
            this._labelTitle.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTitle.Location = new System.Drawing.Point(10, 10);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(59, 23);
            this._labelTitle.TabIndex = 0;
            this._labelTitle.Text = "[Title]";
            // 
            // _radioButtonSingleDelete
            // 
            this._radioButtonSingleDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonSingleDelete.Appearance = System.Windows.Forms.Appearance.Button;
            this._radioButtonSingleDelete.Location = new System.Drawing.Point(60, 70);
            this._radioButtonSingleDelete.Name = "_radioButtonSingleDelete";
            this._radioButtonSingleDelete.Size = new System.Drawing.Size(200, 40);
            this._radioButtonSingleDelete.TabIndex = 3;
            this._radioButtonSingleDelete.TabStop = true;
            this._radioButtonSingleDelete.Text = "Nur dieses Ereignis löschen";
            this._radioButtonSingleDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._radioButtonSingleDelete.UseVisualStyleBackColor = true;
            this._radioButtonSingleDelete.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedSelectedChanged);
            // 
            // _radioButtonDeleteAll
            // 
            this._radioButtonDeleteAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonDeleteAll.Appearance = System.Windows.Forms.Appearance.Button;
            this._radioButtonDeleteAll.Location = new System.Drawing.Point(60, 120);
            this._radioButtonDeleteAll.Name = "_radioButtonDeleteAll";
            this._radioButtonDeleteAll.Size = new System.Drawing.Size(200, 40);
            this._radioButtonDeleteAll.TabIndex = 4;
            this._radioButtonDeleteAll.TabStop = true;
            this._radioButtonDeleteAll.Text = "Alle Ereignisse löschen";
            this._radioButtonDeleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._radioButtonDeleteAll.UseVisualStyleBackColor = true;
            this._radioButtonDeleteAll.CheckedChanged += new System.EventHandler(this.RadioButtonDeleteAllCheckedChanged);
            // 
            // _radioButtonDeleteFollowing
            // 
            this._radioButtonDeleteFollowing.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonDeleteFollowing.Appearance = System.Windows.Forms.Appearance.Button;
            this._radioButtonDeleteFollowing.Location = new System.Drawing.Point(60, 170);
            this._radioButtonDeleteFollowing.Name = "_radioButtonDeleteFollowing";
            this._radioButtonDeleteFollowing.Size = new System.Drawing.Size(200, 40);
            this._radioButtonDeleteFollowing.TabIndex = 5;
            this._radioButtonDeleteFollowing.TabStop = true;
            this._radioButtonDeleteFollowing.Text = "Alle folgenden Ereignisse löschen";
            this._radioButtonDeleteFollowing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._radioButtonDeleteFollowing.UseVisualStyleBackColor = true;
            this._radioButtonDeleteFollowing.CheckedChanged += new System.EventHandler(this.RadioButtonDeleteFollowingCheckedChanged);
            // 
            // AppointmentIterationDeleteQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._radioButtonDeleteFollowing);
            this.Controls.Add(this._radioButtonDeleteAll);
            this.Controls.Add(this._radioButtonSingleDelete);
            this.Controls.Add(this._panelTitle);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "AppointmentIterationDeleteQuestion";
            this.Size = new System.Drawing.Size(318, 231);
            this._panelTitle.ResumeLayout(false);
            this._panelTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelTitle;
        private System.Windows.Forms.Label _labelNotice;
        private System.Windows.Forms.Label _labelTitle;
        private System.Windows.Forms.RadioButton _radioButtonSingleDelete;
        private System.Windows.Forms.RadioButton _radioButtonDeleteAll;
        private System.Windows.Forms.RadioButton _radioButtonDeleteFollowing;
    }
}
