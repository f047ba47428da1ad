using EvmeVio.Application;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class EditWorkShiftPopup
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this._dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this._labelFrom = new System.Windows.Forms.Label();
            this._labelTo = new System.Windows.Forms.Label();
            this._labelIteration = new System.Windows.Forms.Label();
            this._labelWarning = new System.Windows.Forms.Label();
            this._comboBoxCategory = new System.Windows.Forms.ComboBox();
            this._pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this._topPanel = new System.Windows.Forms.Panel();
            this._buttonClose = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // _dateTimePickerFrom
            // 
            this._dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._dateTimePickerFrom.Location = new System.Drawing.Point(10, 30);
            this._dateTimePickerFrom.Name = "_dateTimePickerFrom";
            this._dateTimePickerFrom.ShowUpDown = true;
            this._dateTimePickerFrom.Size = new System.Drawing.Size(250, 21);
            this._dateTimePickerFrom.TabIndex = 3;
            this._dateTimePickerFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePickerKeyDown);
            this._dateTimePickerFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateTimePickerToKeyPress);
            // 
            // _dateTimePickerTo
            // 
            this._dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._dateTimePickerTo.Location = new System.Drawing.Point(10, 80);
            this._dateTimePickerTo.Name = "_dateTimePickerTo";
            this._dateTimePickerTo.ShowUpDown = true;
            this._dateTimePickerTo.Size = new System.Drawing.Size(250, 21);
            this._dateTimePickerTo.TabIndex = 1;
            this._dateTimePickerTo.ValueChanged += new System.EventHandler(this.DateTimePickerValueChanged);
            this._dateTimePickerTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateTimePickerToKeyPress);
            this._dateTimePickerTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DateTimePickerKeyDown);
            // 
            // _labelFrom
            // 
            this._labelFrom.Location = new System.Drawing.Point(10, 10);
            this._labelFrom.Name = "_labelFrom";
            this._labelFrom.Size = new System.Drawing.Size(100, 20);
            this._labelFrom.TabIndex = 91;
            this._labelFrom.Text = "von";
            this._labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelTo
            // 
            this._labelTo.Location = new System.Drawing.Point(10, 60);
            this._labelTo.Name = "_labelTo";
            this._labelTo.Size = new System.Drawing.Size(100, 20);
            this._labelTo.TabIndex = 88;
            this._labelTo.Text = "bis";
            this._labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelIteration
            // 
            this._labelIteration.Location = new System.Drawing.Point(10, 130);
            this._labelIteration.Name = "_labelIteration";
            this._labelIteration.Size = new System.Drawing.Size(100, 20);
            this._labelIteration.TabIndex = 95;
            this._labelIteration.Text = "Kategorie";
            this._labelIteration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelWarning
            // 
            this._labelWarning.ForeColor = System.Drawing.Color.DarkRed;
            this._labelWarning.Location = new System.Drawing.Point(40, 100);
            this._labelWarning.Name = "_labelWarning";
            this._labelWarning.Size = new System.Drawing.Size(220, 20);
            this._labelWarning.TabIndex = 92;
            this._labelWarning.Text = "Enddatum befindet sich vor dem Startdatum";
            this._labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelWarning.Visible = false;
            // 
            // _comboBoxCategory
            // 
            this._comboBoxCategory.DisplayMember = "Title";
            this._comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxCategory.FormattingEnabled = true;
            this._comboBoxCategory.Location = new System.Drawing.Point(10, 150);
            this._comboBoxCategory.Name = "_comboBoxCategory";
            this._comboBoxCategory.Size = new System.Drawing.Size(250, 21);
            this._comboBoxCategory.TabIndex = 2;
            this._comboBoxCategory.DropDown += new System.EventHandler(this.ComboBoxCategoryDropDown);
            this._comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCategorySelectedIndexChanged);
            this._comboBoxCategory.DropDownClosed += new System.EventHandler(this.ComboBoxCategoryDropDownClosed);
            // 
            // _pictureBoxWarning
            // 
            this._pictureBoxWarning.Image = global::EvmeVio.GUI.Controls.Properties.Resources.bullet_error;
            this._pictureBoxWarning.Location = new System.Drawing.Point(10, 100);
            this._pictureBoxWarning.Name = "_pictureBoxWarning";
            this._pictureBoxWarning.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxWarning.TabIndex = 93;
            this._pictureBoxWarning.TabStop = false;
            this._pictureBoxWarning.Visible = false;
            // 
            // _topPanel
            // 
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Location = new System.Drawing.Point(0, 0);
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(270, 10);
            this._topPanel.TabIndex = 96;
            this._topPanel.Visible = false;
            // 
            // _buttonClose
            // 
            this._buttonClose.Action = null;
            this._buttonClose.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonClose.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonClose.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonClose.InvertBackground = false;
            this._buttonClose.Location = new System.Drawing.Point(10, 180);
            this._buttonClose.MouseOverImage = null;
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.RenderBorder = true;
            this._buttonClose.Rounded = true;
            this._buttonClose.Size = new System.Drawing.Size(250, 50);
            this._buttonClose.TabIndex = 98;
            this._buttonClose.Text = "Fertig";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Visible = false;
            this._buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // EditWorkShiftPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._buttonClose);
            this.Controls.Add(this._topPanel);
            this.Controls.Add(this._dateTimePickerFrom);
            this.Controls.Add(this._dateTimePickerTo);
            this.Controls.Add(this._labelFrom);
            this.Controls.Add(this._labelTo);
            this.Controls.Add(this._labelIteration);
            this.Controls.Add(this._labelWarning);
            this.Controls.Add(this._comboBoxCategory);
            this.Controls.Add(this._pictureBoxWarning);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "EditWorkShiftPopup";
            this.Size = new System.Drawing.Size(270, 240);
            this.Load += new System.EventHandler(this.EditWorkShiftPopupLoad);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxWarning)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker _dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker _dateTimePickerTo;
        private System.Windows.Forms.Label _labelFrom;
        private System.Windows.Forms.Label _labelTo;
        private System.Windows.Forms.Label _labelIteration;
        private System.Windows.Forms.Label _labelWarning;
        private System.Windows.Forms.ComboBox _comboBoxCategory;
        private System.Windows.Forms.PictureBox _pictureBoxWarning;
        private System.Windows.Forms.Panel _topPanel;
        private Common.ToolBar.ToolBarButton _buttonClose;

    }
}
