using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CalendarParticipantFunctions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this._topPanel = new System.Windows.Forms.Panel();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._rbPanelAttendace = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbAppeared = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbAbsent = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this._buttonMove = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolBar1.SuspendLayout();
            this._rbPanelAttendace.SuspendLayout();
            this.SuspendLayout();
            // 
            // _topPanel
            // 
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Location = new System.Drawing.Point(0, 0);
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(180, 10);
            this._topPanel.TabIndex = 49;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar1.Controls.Add(this._rbPanelAttendace);
            this.evmeVioToolBar1.Controls.Add(this.panel1);
            this.evmeVioToolBar1.Controls.Add(this._buttonMove);
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(180, 160);
            this.evmeVioToolBar1.TabIndex = 50;
            // 
            // _rbPanelAttendace
            // 
            this._rbPanelAttendace.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbAppeared,
        this._rbAbsent};
            this._rbPanelAttendace.Controls.Add(this._rbAppeared);
            this._rbPanelAttendace.Controls.Add(this._rbAbsent);
            this._rbPanelAttendace.Location = new System.Drawing.Point(10, 70);
            this._rbPanelAttendace.Name = "_rbPanelAttendace";
            this._rbPanelAttendace.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbPanelAttendace.SelectedIndex = -1;
            this._rbPanelAttendace.Size = new System.Drawing.Size(160, 80);
            this._rbPanelAttendace.TabIndex = 50;
            this._rbPanelAttendace.Text = "_filterPanel";
            // 
            // _rbAppeared
            // 
            this._rbAppeared.AlwaysShowChecked = false;
            this._rbAppeared.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAppeared.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Silver;
            this._rbAppeared.CheckedImage = null;
            this._rbAppeared.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAppeared.ImageId = "icon_clientpresenceyes_big";
            this._rbAppeared.Location = new System.Drawing.Point(0, 0);
            this._rbAppeared.Name = "_rbAppeared";
            this._rbAppeared.OverImage = null;
            this._rbAppeared.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbAppeared.ShowText = false;
            this._rbAppeared.Size = new System.Drawing.Size(80, 80);
            this._rbAppeared.TabIndex = 0;
            this._rbAppeared.Text = "Erschienen";
            this._rbAppeared.UseVisualStyleBackColor = true;
            this._rbAppeared.CheckedChanged += new System.EventHandler(this.CheckBoxAppearedCheckedChanged);
            // 
            // _rbAbsent
            // 
            this._rbAbsent.AlwaysShowChecked = false;
            this._rbAbsent.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAbsent.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Silver;
            this._rbAbsent.CheckedImage = null;
            this._rbAbsent.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAbsent.ImageId = "icon_clientpresenceno_big";
            this._rbAbsent.Location = new System.Drawing.Point(80, 0);
            this._rbAbsent.Name = "_rbAbsent";
            this._rbAbsent.OverImage = null;
            this._rbAbsent.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbAbsent.ShowText = false;
            this._rbAbsent.Size = new System.Drawing.Size(80, 80);
            this._rbAbsent.TabIndex = 1;
            this._rbAbsent.Text = "Nicht erschienen";
            this._rbAbsent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAbsent.UseVisualStyleBackColor = true;
            this._rbAbsent.CheckedChanged += new System.EventHandler(this.CheckBoxAbsentCheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 10);
            this.panel1.TabIndex = 48;
            // 
            // _buttonMove
            // 
            this._buttonMove.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Silver;
            this._buttonMove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonMove.ForeColor = System.Drawing.Color.White;
            this._buttonMove.ImageId = null;
            this._buttonMove.IsSelected = false;
            this._buttonMove.Location = new System.Drawing.Point(10, 10);
            this._buttonMove.Name = "_buttonMove";
            this._buttonMove.Size = new System.Drawing.Size(90, 40);
            this._buttonMove.TabIndex = 4;
            this._buttonMove.Text = "Verschieben";
            this._buttonMove.UseVisualStyleBackColor = true;
            this._buttonMove.Click += new System.EventHandler(this.ButtonMoveClick);
            // 
            // CalendarParticipantFunctions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._topPanel);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Name = "CalendarParticipantFunctions";
            this.Size = new System.Drawing.Size(180, 160);
            this.Load += new System.EventHandler(this.CalendarParticipantFunctionsLoad);
            this.evmeVioToolBar1.ResumeLayout(false);
            this._rbPanelAttendace.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVioToolbarButton _buttonMove;
        private Panel _topPanel;
        private EvmeVioToolBar evmeVioToolBar1;
        private Panel panel1;
        private EvmeVioRadioButtonPanel _rbPanelAttendace;
        private EvmeVioRadioButton _rbAppeared;
        private EvmeVioRadioButton _rbAbsent;
    }
}
