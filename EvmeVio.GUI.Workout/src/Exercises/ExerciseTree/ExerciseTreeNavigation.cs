/*
 * A bar above the exercise tree that shows either the root title or the current category with a
 * back button, and reports back clicks through OnCloseClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public partial class ExerciseTreeNavigation : UserControl
    {
        public event EventHandler OnCloseClicked;

        public ExerciseTreeNavigation()
        {
            InitializeComponent();
        }

        private void ButtonBackClick(object sender, EventArgs e)
        {
            OnCloseClicked?.Invoke(this, e);
        }

        internal void SetRoot(string name)
        {
            // In root mode the button is hidden and the label moves left to 8 px.
            this._buttonBack.Visible = false;
            this._labelText.Left = 8;
            this._labelText.Text = name;
        }

        internal void SetCategory(string text)
        {
            this._buttonBack.Visible = true;
            // Puts the label at 50 px, just right of the 41 px back button.
            this._labelText.Left = 50;
            this._labelText.Text = text;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws a two-pixel separator along the bottom edge.
            using (Pen p = new Pen(EvmeVioStyle.Gray_10))
            {
                e.Graphics.DrawLine(p, new Point(0, Height - 2), new Point(Width, Height - 2));
                e.Graphics.DrawLine(p, new Point(0, Height - 1), new Point(Width, Height - 1));   
            }
        }
    }
}
