using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    partial class AttributeActionSelectorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            _checkBoxActivate = new System.Windows.Forms.CheckBox();
            _comboBoxSelectedAction = new System.Windows.Forms.ComboBox();
            _textBoxValue = new OskTextBox();
            this.SuspendLayout();
            // 
            // _checkBoxActivate
            // 
            this._checkBoxActivate.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this._checkBoxActivate.Location = new System.Drawing.Point(3, 10);
            this._checkBoxActivate.Name = "_checkBoxActivate";
            this._checkBoxActivate.Size = new System.Drawing.Size(129, 24);
            this._checkBoxActivate.TabIndex = 1;
            this._checkBoxActivate.Text = "checkBox1";
            this._checkBoxActivate.UseVisualStyleBackColor = true;
            this._checkBoxActivate.CheckedChanged += CheckBoxActivateCheckedChanged;
            // 
            // _comboBoxSelectedAction
            // 
            this._comboBoxSelectedAction.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this._comboBoxSelectedAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this._comboBoxSelectedAction.FormattingEnabled = true;
            this._comboBoxSelectedAction.Location = new System.Drawing.Point(379, 12);
            this._comboBoxSelectedAction.Name = "_comboBoxSelectedAction";
            this._comboBoxSelectedAction.Size = new System.Drawing.Size(176, 21);
            this._comboBoxSelectedAction.TabIndex = 2;
            this._comboBoxSelectedAction.SelectedIndexChanged += ComboBoxSelectedActionSelectedIndexChanged;
            // 
            // _textBoxValue
            // 
            this._textBoxValue.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this._textBoxValue.Location = new System.Drawing.Point(136, 12);
            this._textBoxValue.MaximumSize = new System.Drawing.Size(80, 20);
            this._textBoxValue.MinimumSize = new System.Drawing.Size(80, 20);
            this._textBoxValue.Name = "_textBoxValue";
            this._textBoxValue.Size = new System.Drawing.Size(80, 20);
            this._textBoxValue.TabIndex = 3;
            this._textBoxValue.TextChanged += TextBoxValueTextChanged;
            // 
            // AttributeActionSelectorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textBoxValue);
            this.Controls.Add(this._comboBoxSelectedAction);
            this.Controls.Add(this._checkBoxActivate);
            this.MaximumSize = new System.Drawing.Size(560, 35);
            this.MinimumSize = new System.Drawing.Size(560, 35);
            this.Name = "AttributeActionSelectorControl";
            this.Size = new System.Drawing.Size(560, 35);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CheckBox _checkBoxActivate;
        private ComboBox _comboBoxSelectedAction;
        private OskTextBox _textBoxValue;
    }
}
