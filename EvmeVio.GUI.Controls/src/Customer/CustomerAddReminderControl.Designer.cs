namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerAddReminderControl
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerAddReminderControl));
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._labelTitle = new System.Windows.Forms.Label();
            this._buttonCreateReminder = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this.oskTextBoxReminderName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelReminderName = new System.Windows.Forms.Label();
            this.labelDueDate = new System.Windows.Forms.Label();
            this.dateTimePickerDueDate = new System.Windows.Forms.DateTimePicker();
            this._buttonNo = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.bottomPanel1 = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this.evmeVioToolBar1.SuspendLayout();
            this.bottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Controls.Add(this._labelTitle);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(450, 52);
            this.evmeVioToolBar1.TabIndex = 28;
            // 
            // _labelTitle
            // 
            this._labelTitle.BackColor = System.Drawing.Color.Transparent;
            this._labelTitle.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTitle.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this._labelTitle.Location = new System.Drawing.Point(16, 14);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(400, 25);
            this._labelTitle.TabIndex = 34;
            this._labelTitle.Text = "Neue Aufgabe";
            // 
            // _buttonCreateReminder
            // 
            this._buttonCreateReminder.Action = null;
            this._buttonCreateReminder.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonCreateReminder.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonCreateReminder.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCreateReminder.InvertBackground = false;
            this._buttonCreateReminder.Location = new System.Drawing.Point(20, 170);
            this._buttonCreateReminder.MouseOverImage = null;
            this._buttonCreateReminder.Name = "_buttonCreateReminder";
            this._buttonCreateReminder.RenderBorder = true;
            this._buttonCreateReminder.Rounded = true;
            this._buttonCreateReminder.Size = new System.Drawing.Size(410, 50);
            this._buttonCreateReminder.TabIndex = 3;
            this._buttonCreateReminder.Text = "Aufgabe erstellen";
            this._buttonCreateReminder.UseVisualStyleBackColor = true;
            this._buttonCreateReminder.Visible = false;
            this._buttonCreateReminder.Click += new System.EventHandler(this.ButtonCreateEntryClick);
            // 
            // oskTextBoxReminderName
            // 
            this.oskTextBoxReminderName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxReminderName.Location = new System.Drawing.Point(20, 84);
            this.oskTextBoxReminderName.Name = "oskTextBoxReminderName";
            this.oskTextBoxReminderName.Size = new System.Drawing.Size(410, 27);
            this.oskTextBoxReminderName.TabIndex = 29;
            // 
            // labelReminderName
            // 
            this.labelReminderName.AutoSize = true;
            this.labelReminderName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReminderName.Location = new System.Drawing.Point(17, 62);
            this.labelReminderName.Name = "labelReminderName";
            this.labelReminderName.Size = new System.Drawing.Size(60, 16);
            this.labelReminderName.TabIndex = 30;
            this.labelReminderName.Text = "Aufgabe:";
            // 
            // labelDueDate
            // 
            this.labelDueDate.AutoSize = true;
            this.labelDueDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDueDate.Location = new System.Drawing.Point(17, 132);
            this.labelDueDate.Name = "labelDueDate";
            this.labelDueDate.Size = new System.Drawing.Size(65, 16);
            this.labelDueDate.TabIndex = 31;
            this.labelDueDate.Text = "Fällig am:";
            // 
            // dateTimePickerDueDate
            // 
            this.dateTimePickerDueDate.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerDueDate.Location = new System.Drawing.Point(88, 130);
            this.dateTimePickerDueDate.Name = "dateTimePickerDueDate";
            this.dateTimePickerDueDate.Size = new System.Drawing.Size(200, 21);
            this.dateTimePickerDueDate.TabIndex = 32;
            // 
            // _buttonNo
            // 
            this._buttonNo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._buttonNo.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Secondary;
            this._buttonNo.CenterText = false;
            this._buttonNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonNo.Image = ((System.Drawing.Image)(resources.GetObject("_buttonNo.Image")));
            this._buttonNo.ImageId = "icon_cancel";
            this._buttonNo.IsSelected = false;
            this._buttonNo.Location = new System.Drawing.Point(140, 10);
            this._buttonNo.Name = "_buttonNo";
            this._buttonNo.ProcessGlobalKeyEvents = true;
            this._buttonNo.Size = new System.Drawing.Size(120, 30);
            this._buttonNo.TabIndex = 33;
            this._buttonNo.Text = "Abbrechen";
            this._buttonNo.UseVisualStyleBackColor = true;
            this._buttonNo.Click += new System.EventHandler(this._buttonNo_Click);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Primary;
            this._buttonOk.CenterText = false;
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(266, 10);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(173, 30);
            this._buttonOk.TabIndex = 0;
            this._buttonOk.Text = "Aufgabe erstellen";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.bottomPanel1.Controls.Add(this._buttonNo);
            this.bottomPanel1.Controls.Add(this._buttonOk);
            this.bottomPanel1.Location = new System.Drawing.Point(-1, 284);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(452, 50);
            this.bottomPanel1.TabIndex = 40;
            // 
            // CustomerAddReminderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.bottomPanel1);
            this.Controls.Add(this.dateTimePickerDueDate);
            this.Controls.Add(this.labelDueDate);
            this.Controls.Add(this.labelReminderName);
            this.Controls.Add(this.oskTextBoxReminderName);
            this.Controls.Add(this._buttonCreateReminder);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CustomerAddReminderControl";
            this.Size = new System.Drawing.Size(450, 333);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.bottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private System.Windows.Forms.Label _labelTitle;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonCreateReminder;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxReminderName;
        private System.Windows.Forms.Label labelReminderName;
        private System.Windows.Forms.Label labelDueDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDueDate;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonNo;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private EvmeVio.GUI.Style.Controls.BottomPanel bottomPanel1;
    }
}
