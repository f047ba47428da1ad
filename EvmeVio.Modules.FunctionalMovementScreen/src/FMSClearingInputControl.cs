/*
 * A three-option radio-button input whose Value is the integer Tag of the checked button: -1, 0 or
 * 1. Setting Value checks the matching button or clears all three. Each new selection raises
 * ValueChanged once. Enter and Leave on the buttons are turned into GotFocus and LostFocus for the
 * whole control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EvmeVio.Modules.FunctionalMovementScreen
{
	public class FMSClearingInputControl : UserControl
	{
		/// <summary>
		/// Ensures GotFocus is not raised twice without a LostFocus in between, and the reverse.
		/// </summary>
		private bool _focus;

		private IContainer components;
		private RadioButton _radioButtonNa;
		private RadioButton _radioButtonZeroPoint;
		private RadioButton _radioButtonOnePoint;

		public FMSClearingInputControl()
		{
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			_radioButtonNa.Tag = -1;
			_radioButtonZeroPoint.Tag = 0;
			_radioButtonOnePoint.Tag = 1;
		}

		public bool OptionPainEnabled
		{
			get
			{
				return _radioButtonZeroPoint.Visible;
			}
			set
			{
				_radioButtonZeroPoint.Visible = value;
			}
		}

		public bool OptionGreenEnabled
		{
			get
			{
				return _radioButtonOnePoint.Visible;
			}
			set
			{
				_radioButtonOnePoint.Visible = value;
			}
		}

		public int Value
		{
			get
			{
				foreach (var item in Controls)
				{
					if (item.GetType() == typeof(RadioButton))
					{
						if (((RadioButton)item).Checked)
						{
							// Tag must hold a boxed int, as set in Init; unboxing any other type
							// would throw.
							return (int)((RadioButton)item).Tag;
						}
					}
				}
				return -1;
			}
			set
			{
				foreach (var item in Controls)
				{
					if (item.GetType() == typeof (RadioButton) && (int) ((RadioButton) item).Tag == value)
					{
						((RadioButton)item).Checked=true;
						return;
					}
				}
				// No button carries the given Tag, for example 5, so all are unchecked and the
				// getter then returns -1.
				_radioButtonOnePoint.Checked = _radioButtonZeroPoint.Checked= _radioButtonNa.Checked=false;
			}
		}

		public event EventHandler ValueChanged;

		private void RadioButtonCheckedChanged(object sender, EventArgs e)
		{
			// Unchecking the previous button also fires CheckedChanged; ignoring it keeps one
			// ValueChanged per selection.
			if (sender is RadioButton && !((RadioButton)sender).Checked)
			{
				return;
			}
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
		private void RadioButtonEnter(object sender, EventArgs e)
		{
			if (_focus)
			{
				return;
			}

			_focus = true;
			OnGotFocus(e);
		}

		private void RadioButtonLeave(object sender, EventArgs e)
		{
			if (!_focus)
			{
				return;
			}
			_focus = false;
			OnLostFocus(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._radioButtonNa = new RadioButton();
			this._radioButtonZeroPoint = new RadioButton();
			this._radioButtonOnePoint = new RadioButton();
			this.SuspendLayout();
			// 
			// _radioButtonNa
			// 
			this._radioButtonNa.Anchor = AnchorStyles.Top;
			this._radioButtonNa.AutoSize = true;
			this._radioButtonNa.Checked = true;
			this._radioButtonNa.Location = new Point(25, 8);
			this._radioButtonNa.Name = "_radioButtonNa";
			this._radioButtonNa.Size = new Size(14, 13);
			this._radioButtonNa.TabIndex = 28;
			this._radioButtonNa.TabStop = true;
			this._radioButtonNa.UseVisualStyleBackColor = true;
			this._radioButtonNa.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			this._radioButtonNa.Enter += new EventHandler(this.RadioButtonEnter);
			this._radioButtonNa.Leave += new EventHandler(this.RadioButtonLeave);
			// 
			// _radioButtonZeroPoint
			// 
			this._radioButtonZeroPoint.Anchor = AnchorStyles.Top;
			this._radioButtonZeroPoint.AutoSize = true;
			this._radioButtonZeroPoint.Font = new Font("Tahoma", 8.25F);
			this._radioButtonZeroPoint.Location = new Point(129, 8);
			this._radioButtonZeroPoint.Name = "_radioButtonZeroPoint";
			this._radioButtonZeroPoint.Size = new Size(14, 13);
			this._radioButtonZeroPoint.TabIndex = 32;
			this._radioButtonZeroPoint.UseVisualStyleBackColor = true;
			this._radioButtonZeroPoint.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			this._radioButtonZeroPoint.Enter += new EventHandler(this.RadioButtonEnter);
			this._radioButtonZeroPoint.Leave += new EventHandler(this.RadioButtonLeave);
			// 
			// _radioButtonOnePoint
			// 
			this._radioButtonOnePoint.Anchor = AnchorStyles.Top;
			this._radioButtonOnePoint.AutoSize = true;
			this._radioButtonOnePoint.Font = new Font("Tahoma", 8.25F);
			this._radioButtonOnePoint.Location = new Point(207, 8);
			this._radioButtonOnePoint.Name = "_radioButtonOnePoint";
			this._radioButtonOnePoint.Size = new Size(14, 13);
			this._radioButtonOnePoint.TabIndex = 29;
			this._radioButtonOnePoint.UseVisualStyleBackColor = true;
			this._radioButtonOnePoint.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			this._radioButtonOnePoint.Enter += new EventHandler(this.RadioButtonEnter);
			this._radioButtonOnePoint.Leave += new EventHandler(this.RadioButtonLeave);
			// 
			// FMSClearingInputControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this._radioButtonNa);
			this.Controls.Add(this._radioButtonZeroPoint);
			this.Controls.Add(this._radioButtonOnePoint);
			this.Name = "FMSClearingInputControl";
			this.Size = new Size(250, 28);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
