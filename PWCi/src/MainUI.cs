/*
 * Window shown when -s is absent, holding only an Exit button; closing it ends Application.Run in
 * Main, which then returns 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PWCi
{
    public class MainUI : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button buttonExit;

        public MainUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing the main form ends the message loop.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            buttonExit = new Button();
            SuspendLayout();

            buttonExit.Location = new Point(596, 378);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(75, 23);
            buttonExit.TabIndex = 0;
            buttonExit.Text = "Exit";
            buttonExit.UseVisualStyleBackColor = true;
            buttonExit.Click += new EventHandler(buttonExit_Click);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(802, 444);
            Controls.Add(buttonExit);
            Name = "MainUI";
            Text = "Form1";
            ResumeLayout(false);
        }
    }
}
