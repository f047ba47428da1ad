/*
 * Shows a panel holding a drop-down-only combo box that lists the intensities 1 to 10 and paints
 * each entry in its own color. The Intensity property converts between the 1-based value and the
 * zero-based selection index, clamping values outside the range. The static GetColor method maps
 * each intensity to a color scale and is also used by the item drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Scheduling
{
    /// <summary>
    /// Ein spezielles Panel mit darin enthaltener Combobox zur Eingabe und Anzeige der Trainingsintensität.
    /// </summary>
    public partial class IntensityComboBox : Panel
    {
        private ComboBox _combo;

        public IntensityComboBox()
        {
            InitializeComponent();
            _combo = new ComboBox();
            _combo.Dock = DockStyle.Fill;
            // OwnerDrawFixed makes the combo raise DrawItem for every entry, so _combo_DrawItem
            // paints the background colors; DropDownList prevents typing a value that is not in
            // the list.
            _combo.DrawMode = DrawMode.OwnerDrawFixed;
            _combo.DropDownStyle = ComboBoxStyle.DropDownList;
            _combo.DrawItem += new DrawItemEventHandler(_combo_DrawItem);
            Controls.Add(_combo);
            // The items are the ints 1 to 10 in ascending order, so item index equals intensity
            // minus one, which the Intensity property relies on.
            for (int c = 1; c <= 10; c++)
            {
                _combo.Items.Add(c);
            }
            // Index 0 makes intensity 1 the default.
            _combo.SelectedIndex = 0;
        }

        private void _combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The item is cast back to int to pick its scale color; the brush is disposed right
            // after filling the item bounds, and the number is drawn centered on top.
            using (SolidBrush b = new SolidBrush(GetColor((int)_combo.Items[e.Index])))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
            }
            GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.MiddleCenter, _combo.Items[e.Index].ToString(), _combo.Font, false, ForeColor, EvmeVioStyle.Background);
        }

        /// <summary>
        /// Die Trainingsintensität
        /// </summary>
        public int Intensity
        {
            get { return _combo.SelectedIndex + 1; }
            set
            {
                // Clamps to 1..10 before converting to an index, e.g. 0 becomes 1 (index 0) and 15
                // becomes 10 (index 9).
                int i = value;
                if (i < 1)
                    i = 1;
                if (i > 10)
                    i = 10;
                _combo.SelectedIndex = i - 1;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Runs from dark green for 1 to dark red for 10; any value outside 1..10 gets white.
        /// </summary>
        public static Color GetColor(int intensity)
        {
            switch (intensity)
            {
                case 10:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkRed);
                case 9:
                    return GUITools.GetColor(EvmeVioColors.ScaleRed);
                case 8:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkOrange);
                case 7:
                    return GUITools.GetColor(EvmeVioColors.ScaleOrange);
                case 6:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkYellow);
                case 5:
                    return GUITools.GetColor(EvmeVioColors.ScaleYellow);
                case 4:
                    return GUITools.GetColor(EvmeVioColors.ScaleLightYellow);
                case 3:
                    return GUITools.GetColor(EvmeVioColors.ScaleLightGreen);
                case 2:
                    return GUITools.GetColor(EvmeVioColors.ScaleGreen);
                case 1:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkGreen);
                default:
                    return Color.White;
            }
        }
    }
}
