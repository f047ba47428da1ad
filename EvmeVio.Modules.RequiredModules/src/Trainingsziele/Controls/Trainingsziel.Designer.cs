using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele.Controls {
  partial class Trainingsziel {
    private IContainer components;
    private RadioButton _rbPrimaer;
    private CheckBox _cbSedundaer;
    private Label _labelText;
    private Label _labelUnit;
    private OskTextBox _textBox;
    private OskTextBox _textBoxName;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      _rbPrimaer = new RadioButton();
      _cbSedundaer = new CheckBox();
      _labelText = new Label();
      _labelUnit = new Label();
      _textBox = new OskTextBox();
      _textBoxName = new OskTextBox();
      SuspendLayout();
      // 
      // _rbPrimaer
      // 
      _rbPrimaer.AutoSize = true;
      _rbPrimaer.BackColor = Color.Transparent;
      _rbPrimaer.Location = new Point(25, 8);
      _rbPrimaer.Name = "_rbPrimaer";
      _rbPrimaer.Size = new Size(14, 13);
      _rbPrimaer.TabIndex = 0;
      _rbPrimaer.TabStop = true;
      _rbPrimaer.UseVisualStyleBackColor = false;
      _rbPrimaer.CheckedChanged += _rbPrimaer_CheckedChanged;
      _rbPrimaer.Enter += _labelText_Enter;
      _rbPrimaer.Leave += _labelText_Leave;
      _rbPrimaer.MouseEnter += _labelText_Enter;
      _rbPrimaer.MouseLeave += _labelText_Leave;
      // 
      // _cbSedundaer
      // 
      _cbSedundaer.AutoSize = true;
      _cbSedundaer.BackColor = Color.Transparent;
      _cbSedundaer.Location = new Point(78, 8);
      _cbSedundaer.Name = "_cbSedundaer";
      _cbSedundaer.Size = new Size(15, 14);
      _cbSedundaer.TabIndex = 1;
      _cbSedundaer.UseVisualStyleBackColor = false;
      _cbSedundaer.CheckedChanged += _cbSedundaer_CheckedChanged;
      _cbSedundaer.Enter += _labelText_Enter;
      _cbSedundaer.Leave += _labelText_Leave;
      _cbSedundaer.MouseEnter += _labelText_Enter;
      _cbSedundaer.MouseLeave += _labelText_Leave;
      // 
      // _labelText
      // 
      _labelText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      _labelText.BackColor = Color.Transparent;
      _labelText.Location = new Point(121, 8);
      _labelText.Name = "_labelText";
      _labelText.Size = new Size(247, 14);
      _labelText.TabIndex = 2;
      _labelText.Enter += _labelText_Enter;
      _labelText.Leave += _labelText_Leave;
      _labelText.MouseEnter += _labelText_Enter;
      _labelText.MouseLeave += _labelText_Leave;
      // 
      // _labelUnit
      // 
      _labelUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      _labelUnit.BackColor = Color.Transparent;
      _labelUnit.Location = new Point(495, 8);
      _labelUnit.Name = "_labelUnit";
      _labelUnit.Size = new Size(76, 14);
      _labelUnit.TabIndex = 3;
      _labelUnit.Enter += _labelText_Enter;
      _labelUnit.Leave += _labelText_Leave;
      _labelUnit.MouseEnter += _labelText_Enter;
      _labelUnit.MouseLeave += _labelText_Leave;
      // 
      // _textBox
      // 
      _textBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      _textBox.Enabled = false;
      _textBox.Location = new Point(374, 5);
      _textBox.Name = "_textBox";
      _textBox.Size = new Size(115, 20);
      _textBox.TabIndex = 4;
      _textBox.TextChanged += _textBoxName_TextChanged;
      _textBox.Enter += _labelText_Enter;
      _textBox.Leave += _labelText_Leave;
      _textBox.MouseEnter += _labelText_Enter;
      _textBox.MouseLeave += _labelText_Leave;
      // 
      // _textBoxName
      // 
      _textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      _textBoxName.Enabled = false;
      _textBoxName.Location = new Point(121, 5);
      _textBoxName.Name = "_textBoxName";
      _textBoxName.Size = new Size(247, 20);
      _textBoxName.TabIndex = 5;
      _textBoxName.Visible = false;
      _textBoxName.TextChanged += _textBoxName_TextChanged;
      _textBoxName.Enter += _labelText_Enter;
      _textBoxName.Leave += _labelText_Leave;
      _textBoxName.MouseEnter += _labelText_Enter;
      _textBoxName.MouseLeave += _labelText_Leave;
      // 
      // Trainingsziel
      // 
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(_textBoxName);
      Controls.Add(_textBox);
      Controls.Add(_labelUnit);
      Controls.Add(_labelText);
      Controls.Add(_cbSedundaer);
      Controls.Add(_rbPrimaer);
      Name = "Trainingsziel";
      Size = new Size(591, 30);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
