using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.Pickers
{
    /// <summary>
    /// Picks a colour: shows the current colour and its html name, a click opens the colour dialog.
    /// ValueChanged is raised when the colour changes.
    /// </summary>
    public class ColorPicker : Control
    {
        private Color _value = Color.Black;

        public event EventHandler ValueChanged;

        public ColorPicker()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Cursor = Cursors.Hand;
        }

        public Color Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                    return;
                _value = value;
                Invalidate();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = _value })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Value = dialog.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            var swatch = new Rectangle(2, 2, Height - 4, Height - 4);
            using (var brush = new SolidBrush(_value))
                e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
            TextRenderer.DrawText(e.Graphics, ColorTranslator.ToHtml(_value), Font,
                new Rectangle(swatch.Right + 4, 0, Width - swatch.Right - 4, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
