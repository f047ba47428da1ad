/*
 * Provides a Button base class that paints itself: it turns on user painting with double
 * buffering, clears to BackColor, draws the parent background and then calls DrawCustomContent,
 * which is empty here and is filled in by subclasses. Mouse, focus and Enabled events move
 * _currentState between Normal, Pushed, Checked and Inactive and switch the cursor, and subclasses
 * read CurrentState and IsMouseOver when they draw. The style setters invalidate the control, but
 * the state changes do not.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using EvmeVio.GUI.Style;

	public class EvmeVioButton : Button
	{
		private ButtonState _currentState;
		private const byte DISABLED_ALPHA = 150;
		private bool _invertBackground;
		private Image _mouseOverImage;
		private System.ComponentModel.IContainer components;
		private bool _rounded = true;
		private bool _drawBorder = true;

		public EvmeVioButton()
		{
			IsMouseOver = false;
			InitializeComponent();

			// UserPaint together with AllPaintingInWmPaint sends all drawing through OnPaint, and
			// ResizeRedraw repaints the whole face after every size change.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			if(!this.DesignMode)
			{
				InitializeStyles();
			}
		}

		/// <summary>
		/// Read-only for callers; only InitializeStyles and the event overrides below change the
		/// state.
		/// </summary>
		public ButtonState CurrentState
		{
			get { return _currentState; }
		}

		public bool Rounded
		{
			get { return _rounded; }
			set
			{
				_rounded = value;
				this.Invalidate();
			}
		}

		public Image MouseOverImage
		{
			get { return _mouseOverImage; }
			set
			{
				_mouseOverImage = value;
				this.Invalidate();
			}
		}

		public bool RenderBorder
		{
			get { return _drawBorder; }
			set
			{
				_drawBorder = value;
				this.Invalidate();
			}
		}

		public bool InvertBackground
		{
			get { return _invertBackground; }
			set
			{
				_invertBackground = value;
				this.Invalidate();
			}
		}

		protected bool IsMouseOver { get; private set; }

		private void InitializeStyles()
		{
			// The starting state is Inactive for a disabled button and Normal otherwise.
			_currentState = this.Enabled ? ButtonState.Normal : ButtonState.Inactive;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.Clear(this.BackColor);

			// Covers the full client area with the parent's background, so anything
			// DrawCustomContent leaves unpainted shows what lies behind the button.
			ButtonRenderer.DrawParentBackground(g, new Rectangle(0, 0, this.Width, this.Height), this);

			DrawCustomContent(g);
		}

		protected virtual void DrawCustomContent(Graphics g)
		{
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			_currentState = ButtonState.Checked;
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			_currentState = ButtonState.Pushed;
			base.OnMouseUp(mevent);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// Hovering only promotes a Normal button; a Checked or Inactive state is kept, but
			// IsMouseOver is still set.
			if(_currentState == ButtonState.Normal)
			{
				_currentState = ButtonState.Pushed;
				this.Cursor = Cursors.Hand;
			}

			IsMouseOver = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Only Pushed falls back to Normal, so a Checked state left by a mouse down is kept
			// when the pointer leaves.
			if(_currentState == ButtonState.Pushed)
			{
				_currentState = ButtonState.Normal;
				this.Cursor = Cursors.Default;
			}

			IsMouseOver = false;
			base.OnMouseLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// Focus makes the same Normal-to-Pushed change as hovering, and OnLostFocus reverses
			// it the same way OnMouseLeave does.
			if(_currentState == ButtonState.Normal)
			{
				_currentState = ButtonState.Pushed;
				this.Cursor = Cursors.Hand;
			}

			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if(_currentState == ButtonState.Pushed)
			{
				_currentState = ButtonState.Normal;
				this.Cursor = Cursors.Default;
			}

			base.OnLostFocus(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// Example: re-enabling while the pointer is over the button gives Pushed, re-enabling
			// anywhere else gives Normal, and disabling always gives Inactive.
			_currentState = this.Enabled ? (IsMouseOver ? ButtonState.Pushed : ButtonState.Normal) : ButtonState.Inactive;
			base.OnEnabledChanged(e);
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
			components = new System.ComponentModel.Container();
		}
	}
}
