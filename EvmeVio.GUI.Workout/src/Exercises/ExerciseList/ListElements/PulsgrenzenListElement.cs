/*
 * A fixed-width workout list entry that can be dragged as a move. It takes no keyboard focus,
 * passes Tab on in both directions and supplies no database or XML object. Its height comes from
 * CalcHeight, which both constructors and every RequiredSize read run before the size is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
  public class PulsgrenzenListElement : CountListElement, IDragable
  {
    private static readonly Font Font = new Font("Tahoma", 9.25f, FontStyle.Regular);

    private int _height = 45;

    private static readonly Image TmpImage = new Bitmap(1, 1);
    
    public PulsgrenzenListElement(Control parent)
      : base(parent)
    {
      CalcHeight();
    }

    public PulsgrenzenListElement(Control parent, String pulsgrenzen)
      : base(parent)
    {
      if (EvmeVioApplication.Instance != null && ModuleBroker.Instance.ServiceAvailable("Pulsgrenzen.pulsgrenzen"))
      {
      }

      CalcHeight();
    }

    public override Size RequiredSize
    {
      get
      {
        CalcHeight();
        // Width is always 540. Only Full view uses the measured _height; every other view mode
        // gets 50.
        return new Size(540, ViewMode == ExerciseViewMode.Full ? _height : 50);
      }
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

    private void CalcHeight()
    {
      var gxt = Graphics.FromImage(TmpImage);

      int lh = gxt.MeasureString("", Font, (540 - 135)).ToSize().Height;
      gxt.Dispose();
      // The measured line height plus 65, never below 45: a measured height of 15 gives 80.
      _height = Math.Max(45, lh + 65);
    }

    public override WorkoutContentDBObject ToDbObject()
    {
      return null;
    }

    public override IXmlConvertable ToXmlConvertable()
    {
      return null;
    }

    public override void Focus(bool forward)
    {
    }

    public override bool AcceptsFocus()
    {
      return false;
    }

    public override void HandleTabForward(out bool focusToNextItem)
    {
      focusToNextItem = true;
    }

    public override void HandleTabBackward(out bool focusToPreviousItem)
    {
      focusToPreviousItem = true;
    }
  }
}
