/*
 * A page-break entry in the workout exercise list. It is a fixed 540 by 50 row that draws its
 * counter, a frame and a gray bar with a localized label. It can be dragged as a move, and it
 * saves itself as a new SeitenumbruchTextHolder.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
  public class SeitenumbruchListElement : CountListElement, IDragable
  {
    public SeitenumbruchListElement(Control parent) : base(parent) {}

    public SeitenumbruchListElement(Control parent, SeitenumbruchTextHolder umbruch) : base(parent) {}

	private static readonly Font Font = new Font("Tahoma", 10.25f, FontStyle.Italic);

	public override Size RequiredSize
	{
		get { return new Size(540, 50); }
	}

	public object DragObject
	{
		get { return this; }
	}

	public DragDropEffects DragDropEffects
	{
		get 
        {
            return DragDropEffects.Move;
        }
	}

	public override void DrawElement(Graphics g, Rectangle clip, bool over)
	{
		DrawCounter(g, clip, over);

        DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);

        string text = global::EvmeVio.Localization.Application.Workout_PageBreakElementDefaultText;
        // The bar starts 200 px in from the clip's left edge and 10 px down, and is 30 px high.
        // Its width comes from BoundingRect, not from the clip.
        var textRect = new Rectangle(clip.X + 200, clip.Y + 10, BoundingRect.Width - 200, 30);

        Size textSize = g.MeasureString(text, Font).ToSize();
        textSize = new Size(textSize.Width + 5, textSize.Height);

        using (SolidBrush bgBrush = new SolidBrush(EvmeVioStyle.Gray_90))
        {
            g.FillRectangle(bgBrush, textRect);
        }

        RectangleF textPosition = EvmeVioRenderer.GetContentPosition(textSize, textRect, Padding.Empty, ContentAlignment.MiddleCenter);

        using (SolidBrush fgBrush = new SolidBrush(Color.White))
        {
            g.DrawString(text, Font, fgBrush, textPosition);
        }
    }

    public override WorkoutContentDBObject ToDbObject()
    {
      // ToDbObject and ToXmlConvertable each build a fresh empty holder on every call, so none of
      // the element's state is stored.
      return new WorkoutContentDBObject(ToXmlConvertable());
    }

    public override IXmlConvertable ToXmlConvertable()
    {
      return new SeitenumbruchTextHolder();
    }

    public override void HandleTabForward(out bool focusToNextItem)
	{
		focusToNextItem = true;
	}

	public override void HandleTabBackward(out bool focusToPreviousItem)
	{
		focusToPreviousItem = true;
	}

    /// <summary>
    /// Raises OnFocus with this element even though AcceptsFocus reports false.
    /// </summary>
    public override void Focus(bool forward)
	{
	    OnFocus(this);
	}

	public override bool AcceptsFocus()
	{
		return false;
	}
  }
}
