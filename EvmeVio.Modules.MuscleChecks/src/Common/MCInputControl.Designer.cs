using System;
using System.Drawing;
using System.Windows.Forms;
namespace EvmeVio.Modules.MuscleChecks.Common {
    partial class MCInputControl {
        private System.ComponentModel.IContainer components;
        private RadioButton _rb20;
        private RadioButton _rb40;
        private RadioButton _rb60;
        private RadioButton _rb80;
        private RadioButton _rb100;
        private RadioButton _rb120;
        private RadioButton _rbCustom;
        private MaskedTextBox _textValue;
        private RadioButton _rbSchmerz;
        private RadioButton _rbNA;
        private Label _labelLock;
        private Button _buttonUnlock;

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release managed resources as well.</param>
        protected override void Dispose ( Boolean disposing ) {
            if ( disposing && components != null )
                components.Dispose();
            base.Dispose ( disposing );
        }

        private void InitializeComponent ( ) {
            _rb20 = new RadioButton();
            _rb40 = new RadioButton();
            _rb60 = new RadioButton();
            _rb80 = new RadioButton();
            _rb100 = new RadioButton();
            _rb120 = new RadioButton();
            _rbCustom = new RadioButton();
            _textValue = new MaskedTextBox();
            _rbSchmerz = new RadioButton();
            _rbNA = new RadioButton();
            _buttonUnlock = new Button();
            _labelLock = new Label();
            SuspendLayout();
            //
            // _rb20
            //
            _rb20.AutoSize = true;
            _rb20.Location = new Point ( 72, 3 );
            _rb20.Name = "_rb20";
            _rb20.Size = new Size ( 14, 13 );
            _rb20.TabIndex = 0;
            _rb20.UseVisualStyleBackColor = true;
            _rb20.CheckedChanged += RbNaCheckedChanged;
            _rb20.Enter += Radio0Enter;
            _rb20.Leave += Radio0Leave;
            //
            // _rb40
            //
            _rb40.AutoSize = true;
            _rb40.Location = new Point ( 122, 3 );
            _rb40.Name = "_rb40";
            _rb40.Size = new Size ( 14, 13 );
            _rb40.TabIndex = 1;
            _rb40.UseVisualStyleBackColor = true;
            _rb40.CheckedChanged += RbNaCheckedChanged;
            _rb40.Enter += Radio0Enter;
            _rb40.Leave += Radio0Leave;
            //
            // _rb60
            //
            _rb60.AutoSize = true;
            _rb60.Location = new Point ( 172, 3 );
            _rb60.Name = "_rb60";
            _rb60.Size = new Size ( 14, 13 );
            _rb60.TabIndex = 2;
            _rb60.UseVisualStyleBackColor = true;
            _rb60.CheckedChanged += RbNaCheckedChanged;
            _rb60.Enter += Radio0Enter;
            _rb60.Leave += Radio0Leave;
            //
            // _rb80
            //
            _rb80.AutoSize = true;
            _rb80.Location = new Point ( 222, 3 );
            _rb80.Name = "_rb80";
            _rb80.Size = new Size ( 14, 13 );
            _rb80.TabIndex = 3;
            _rb80.UseVisualStyleBackColor = true;
            _rb80.CheckedChanged += RbNaCheckedChanged;
            _rb80.Enter += Radio0Enter;
            _rb80.Leave += Radio0Leave;
            //
            // _rb100
            //
            _rb100.AutoSize = true;
            _rb100.Location = new Point ( 272, 3 );
            _rb100.Name = "_rb100";
            _rb100.Size = new Size ( 14, 13 );
            _rb100.TabIndex = 4;
            _rb100.UseVisualStyleBackColor = true;
            _rb100.CheckedChanged += RbNaCheckedChanged;
            _rb100.Enter += Radio0Enter;
            _rb100.Leave += Radio0Leave;
            //
            // _rb120
            //
            _rb120.AutoSize = true;
            _rb120.Location = new Point ( 322, 3 );
            _rb120.Name = "_rb120";
            _rb120.Size = new Size ( 14, 13 );
            _rb120.TabIndex = 5;
            _rb120.UseVisualStyleBackColor = true;
            _rb120.CheckedChanged += RbNaCheckedChanged;
            _rb120.Enter += Radio0Enter;
            _rb120.Leave += Radio0Leave;
            //
            // _rbCustom
            //
            _rbCustom.AutoSize = true;
            _rbCustom.Location = new Point ( 372, 3 );
            _rbCustom.Name = "_rbCustom";
            _rbCustom.Size = new Size ( 14, 13 );
            _rbCustom.TabIndex = 6;
            _rbCustom.UseVisualStyleBackColor = true;
            _rbCustom.CheckedChanged += RbNaCheckedChanged;
            _rbCustom.Enter += Radio0Enter;
            _rbCustom.Leave += Radio0Leave;
            //
            // _textValue
            //
            _textValue.Enabled = false;
            _textValue.Location = new Point ( 389, 0 );
            _textValue.Mask = "999";
            _textValue.Name = "_textValue";
            _textValue.Size = new Size ( 32, 21 );
            _textValue.TabIndex = 8;
            _textValue.TextChanged += TextValueTextChanged;
            _textValue.Enter += Radio0Enter;
            _textValue.Leave += Radio0Leave;
            //
            // _rbSchmerz
            //
            _rbSchmerz.AutoSize = true;
            _rbSchmerz.Location = new Point ( 432, 3 );
            _rbSchmerz.Name = "_rbSchmerz";
            _rbSchmerz.Size = new Size ( 14, 13 );
            _rbSchmerz.TabIndex = 9;
            _rbSchmerz.UseVisualStyleBackColor = true;
            _rbSchmerz.CheckedChanged += RbNaCheckedChanged;
            _rbSchmerz.Enter += Radio0Enter;
            _rbSchmerz.Leave += Radio0Leave;
            //
            // _rbNA
            //
            _rbNA.AutoSize = true;
            _rbNA.Checked = true;
            _rbNA.Location = new Point ( 12, 3 );
            _rbNA.Name = "_rbNA";
            _rbNA.Size = new Size ( 14, 13 );
            _rbNA.TabIndex = 10;
            _rbNA.TabStop = true;
            _rbNA.UseVisualStyleBackColor = true;
            _rbNA.CheckedChanged += RbNaCheckedChanged;
            _rbNA.Enter += Radio0Enter;
            _rbNA.Leave += Radio0Leave;
            //
            // _buttonUnlock
            //
            _buttonUnlock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonUnlock.Image = Properties.Resources.flag_green;
            _buttonUnlock.ImageAlign = ContentAlignment.MiddleLeft;
            _buttonUnlock.Location = new Point ( 392, 0 );
            _buttonUnlock.Name = "_buttonUnlock";
            _buttonUnlock.Size = new Size ( 102, 22 );
            _buttonUnlock.TabIndex = 12;
            _buttonUnlock.Text = "freischalten";
            _buttonUnlock.UseVisualStyleBackColor = true;
            _buttonUnlock.Visible = false;
            _buttonUnlock.Click += ButtonUnlockClick;
            //
            // _labelLock
            //
            _labelLock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _labelLock.Image = Properties.Resources.flag_red;
            _labelLock.ImageAlign = ContentAlignment.MiddleLeft;
            _labelLock.Location = new Point ( 46, 0 );
            _labelLock.Name = "_labelLock";
            _labelLock.Size = new Size ( 354, 21 );
            _labelLock.TabIndex = 11;
            _labelLock.Text = "Der Test sollte nicht durchgeführt werden!";
            _labelLock.TextAlign = ContentAlignment.MiddleCenter;
            _labelLock.Visible = false;
            //
            // MCInputControl
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add ( _buttonUnlock );
            Controls.Add ( _labelLock );
            Controls.Add ( _rbNA );
            Controls.Add ( _rbSchmerz );
            Controls.Add ( _textValue );
            Controls.Add ( _rbCustom );
            Controls.Add ( _rb120 );
            Controls.Add ( _rb100 );
            Controls.Add ( _rb80 );
            Controls.Add ( _rb60 );
            Controls.Add ( _rb40 );
            Controls.Add ( _rb20 );
            Font = new Font ( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            Name = "MCInputControl";
            Size = new Size ( 519, 21 );
            Click += Radio0Enter;
            Enter += Radio0Enter;
            Leave += Radio0Leave;
            ResumeLayout ( false );
            PerformLayout();
        }
    }
}
