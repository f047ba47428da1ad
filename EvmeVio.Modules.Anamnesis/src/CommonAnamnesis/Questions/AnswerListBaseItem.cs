/*
 * A list item control that holds one Answer and a Checked flag, and paints a rounded highlight
 * while the mouse is over it. Mouse enter and leave set the shared Over flag and call Invalidate.
 * The repaint then runs OnPaintBackground, which draws the background fill and then the border.
 * Both paint calls pass false for active, so the fills use only the hover color or BackColor.
 * Subclasses react to checking through the SetChecked hook and can raise SelectedChanged through
 * OnSelectedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public class AnswerListBaseItem : UserControl
	{
		public event EventHandler SelectedChanged;

        private System.ComponentModel.IContainer components;

        public AnswerListBaseItem()
		{
			InitializeComponent();
            // Replaces the 51-pixel designer height with a fixed 25-pixel row.
            Height = 25;
		}

	    protected virtual void OnSelectedChanged()
        {
            if (SelectedChanged != null)
                SelectedChanged(this, new EventArgs());
        }

        private bool _isChecked;
        public virtual bool Checked
        {
            get { return _isChecked; }
            // The field is stored before the hook runs, so an override of SetChecked that reads
            // Checked already sees the new value.
            set { _isChecked = value; SetChecked(value); }
        }
        protected virtual void SetChecked(bool isChecked){}

        public virtual void SetListItem(Answer answer)
        {
            Answer = answer;
        }

        public Answer Answer { get; private set; }

        protected bool Over;

        protected override void OnMouseEnter(EventArgs e)
        {
            Over = true;
            Invalidate();
            
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Over = false;
            Invalidate();

            base.OnMouseLeave(e);
        }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

            if (DesignMode)
                return;

		    DrawBackground(e.Graphics, new Rectangle(0, 0, Width, Height), false, Over);
			DrawBorder(e.Graphics, new Rectangle(0, 0, Width, Height), false, Over);
		}

		private void DrawBackground(Graphics g, Rectangle clip, bool active, bool over)
		{
            // Height of the top band that stays BackColor. For a 25-pixel item (25 - 3) / 5 = 4;
            // any height below 8 gives 0, which skips the gradient block.
            int padding = (clip.Height - 3) / 5;

            Color back = GUITools.GetColor(EvmeVioColors.GrayLightLight);
            Color hot = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);

            Brush bBack = new SolidBrush(BackColor);
            // When not hovered this brush is BackColor, so the corner pies and the bottom strip
            // are invisible.
            Brush bClick = new SolidBrush(active ? hot : (over ? back : BackColor));

            // Fills 6x6 quarter circles in the bottom-left and bottom-right corners so the
            // highlight's lower edge is rounded.
            g.FillPie(bClick, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90, 90);
            g.FillPie(bClick, new Rectangle(clip.X + clip.Width - 6, clip.Y + clip.Height - 7, 6, 6), 0, 90);

            if (clip.Width > 2 && padding > 0)
            {
                // For a 100x25 item this is (0, 4, 99, 19). It is filled with a vertical gradient
                // from BackColor at the top to the highlight color at the bottom; then the band
                // (0, 3, 99, 5) is painted over in plain BackColor.
                Rectangle bRect = new Rectangle(clip.X, clip.Y + padding, clip.Width-1, clip.Height-2-padding);
                Brush bBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bRect, BackColor, (active ? hot : (over ? back : BackColor)), 90);

                g.FillRectangle(bBrush, bRect);
                g.FillRectangle(bBack, new Rectangle(clip.X, clip.Y + 3, clip.Width-1, padding + 1));
            }

            // Closes the bottom edge with a 3-pixel strip, inset 2 pixels from each side to leave
            // room for the corner pies.
            if (clip.Width > 6)
                g.FillRectangle(bClick, new Rectangle(clip.X + 2, clip.Y + clip.Height - 3, clip.Width-4, 3));
		}

		private void DrawBorder(Graphics g, Rectangle clip, bool active, bool over)
		{
            Color back = GUITools.GetColor(EvmeVioColors.Gray);
            Color hot = GUITools.GetColor(EvmeVioColors.EvmeVioCI);

            // When not hovered the pen uses BackColor, so the border blends into the control.
            Pen pen = new Pen(active ? hot : (over ? back : BackColor));

            // Four 6x6 corner arcs form the rounded corners; the lines below join them, starting 3
            // to 4 pixels in from each corner.
            g.DrawArc(pen, new Rectangle(clip.X, clip.Y, 6, 6), 180, 90);
            g.DrawArc(pen, new Rectangle(clip.X + clip.Width - 7, clip.Y, 6, 6), 270, 90);
            g.DrawArc(pen, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90, 90);
            g.DrawArc(pen, new Rectangle(clip.X + clip.Width - 7, clip.Y + clip.Height - 7, 6, 6), 0, 90);

            g.DrawLine(pen, new Point(clip.X + 4, clip.Y), new Point(clip.X + clip.Width - 4, clip.Y));
            g.DrawLine(pen, new Point(clip.X + 4, clip.Y + clip.Height - 1), new Point(clip.X + clip.Width - 4, clip.Y + clip.Height - 1));

            g.DrawLine(pen, new Point(clip.X, clip.Y + 3), new Point(clip.X, clip.Y + clip.Height - 5));
            g.DrawLine(pen, new Point(clip.X + clip.Width - 1, clip.Y + 3), new Point(clip.X + clip.Width - 1, clip.Y + clip.Height - 5));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			    components.Dispose();
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Name = "AnswerListBaseItem";
            Size = new Size(501, 51);
            ResumeLayout(false);
        }
	}
}
