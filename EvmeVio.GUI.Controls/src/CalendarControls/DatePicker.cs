/*
 * An abstract base for week pickers whose selection is always stored as the Monday of a week.
 * OnPaint draws a 32 pixel header and the calendar body below it. Subclasses paint the label text
 * and the calendar, and handle the arrow and item clicks. Painting stores the arrow rectangles in
 * screen coordinates. Mouse moves test Control.MousePosition against them to set IsOverButton,
 * which the next click reads. The arrow areas are empty until the first paint, so no click counts
 * as a button before then.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.CalendarControls
{
  /// <summary>
  ///   Isolated this class for designer support
  /// </summary>
  public abstract class DatePicker : Control
  {
    #region Fields

    /// <summary>
    /// Holds the Monday at midnight when written through SelectedDate. Subclasses can write it
    /// directly, which skips the snapping, the repaint and DateChanged.
    /// </summary>
    protected DateTime _selectedDate;

    #endregion Fields

    #region Constructors (1)

    protected DatePicker()
    {
#pragma warning disable 618
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      SetStyle(ControlStyles.ContainerControl, true);
#pragma warning restore 618

      RowMinHeight = 20;
      ColumnMinWidth = 20;
      // Goes through the setter, so the first value is already snapped to this week's Monday. No
      // handler can be attached yet, so DateChanged reaches no one.
      SelectedDate = DateTime.Now;
      MinimumAllowedDate = DateTime.MinValue;

      PreviousButtonArea = Rectangle.Empty;
      NextButtonArea = Rectangle.Empty;
      MouseOverArea = Rectangle.Empty;
      OverRect = Rectangle.Empty;
    }

    #endregion Constructors (1)

    #region Events (1)

    public event EventHandler DateChanged;

    #endregion Events (1)

    #region Properties (13)

    public DateTime SelectedDate
    {
      get
      {
        return _selectedDate;
      }
      set
      {
        // DateTime.MinValue means no date: the assignment is dropped with no repaint and no
        // DateChanged.
        if (value == DateTime.MinValue) return;
        // Snaps to the Monday of the week. DayOfWeek counts Sunday as 0, so it counts as six days
        // after Monday: a Wednesday (3) moves by -2 days and a Sunday (0) by -6 days to the Monday
        // before it, so Sunday closes its week.
        _selectedDate = value.Date.AddDays(-(((int)value.DayOfWeek + 6) % 7));
        // Invalidate(true) followed by Update repaints the control and its children at once, so
        // DateChanged listeners see the new week already drawn.
        Invalidate(true);
        Update();
        InvokeDateChanged();
      }
    }

    public DateTime SelectedDateEnd
    {
      get
      {
        // The Sunday that closes the selected week, at midnight: a week that starts on day 3 of a
        // month ends on day 9.
        return _selectedDate.AddDays(6);
      }
    }

    public int RowMinHeight
    {
      get;
      set;
    }

    public int ColumnMinWidth
    {
      get;
      set;
    }

    public int RowHeight
    {
      get;
      protected set;
    }

    public int ColumnWidth
    {
      get;
      protected set;
    }

    public DateTime MinimumAllowedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Stored in screen coordinates by PaintPreviousButton and PaintNextButton and refreshed on
    /// every paint.
    /// </summary>
    protected Rectangle PreviousButtonArea
    {
      get;
      set;
    }

    protected Rectangle NextButtonArea
    {
      get;
      set;
    }

    protected Rectangle MouseOverArea
    {
      get;
      set;
    }

    protected Rectangle OverRect
    {
      get;
      set;
    }

    protected bool IsOverButton
    {
      get;
      set;
    }

    public Color MonthSelectionForeground
    {
      get
      {
        return EvmeVioStyle.EvmeVio_Product;
      }
    }

    public Color DefaultBorderColor
    {
      get
      {
        return EvmeVioStyle.Gray_10;
      }
    }

    public Color MonthSelectionButtonsForeground
    {
      get
      {
        return EvmeVioStyle.Gray_50;
      }
    }

    public Color WeekDayForeground
    {
      get
      {
        return EvmeVioStyle.EvmeVio_Product;
      }
    }

    public Color WeekNumberForeground
    {
      get
      {
        return EvmeVioStyle.EvmeVio_Product;
      }
    }

    public Color WeekNumberOverForeground
    {
      get
      {
        return EvmeVioStyle.EvmeVio_Product;
      }
    }

    public Color WeekNumberSelectedForeground
    {
      get
      {
        return EvmeVioStyle.Gray_20;
      }
    }

    public Color DayForeground
    {
      get
      {
        return EvmeVioStyle.Gray_90;
      }
    }

    public Color DayLightForeground
    {
      get
      {
        return EvmeVioStyle.Gray_50;
      }
    }    

    public Color DayOverForeground
    {
      get
      {
        return EvmeVioStyle.Gray_50;
      }
    }

    public Color DaySelectedForeground
    {
      get
      {
        return EvmeVioStyle.Background;
      }
    }

    public Color MouseOverColor
    {
      get
      {
        return EvmeVioStyle.Gray_10;
      }
    }

    public Color SelectedColor
    {
      get
      {
        return EvmeVioStyle.EvmeVio_Product;
      }
    }

    #endregion Properties (13)

    #region Methods

    // abstract methods for different datepickers
    protected abstract void ItemClicked();

    protected abstract void PreviousButtonClicked();

    protected abstract void NextButtonClicked();

    protected abstract void PaintSelectionLabelText(Graphics g, Rectangle clip);

    protected abstract void PaintCalendarArea(Graphics g, Rectangle clip);

    /// <summary>
    /// Sets BackColor once the control joins a layout; OnPaint clears the whole surface with this
    /// color.
    /// </summary>
    protected override void InitLayout()
    {
      base.InitLayout();
      BackColor = EvmeVioStyle.Background;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      // Control.MousePosition is in screen coordinates, the same space as the stored arrow
      // rectangles, so no client-to-screen conversion is needed here.
      if (PreviousButtonArea.Contains(Control.MousePosition) || NextButtonArea.Contains(Control.MousePosition))
      {
        IsOverButton = true;
        Cursor = Cursors.Hand;
      }
      else
      {
        IsOverButton = false;
        Cursor = Cursors.Default;
      }

      // Repaints only while the pointer is inside MouseOverArea, so a subclass can redraw its
      // hover state.
      if (!MouseOverArea.Contains(Control.MousePosition)) return;
      Invalidate();
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);

      // After an arrow click the method goes on to the item check below, so both paths run if the
      // point lies in both areas.
      if (IsOverButton)
      {
        HandleButtonClick();
      }

      if (!MouseOverArea.Contains(Control.MousePosition)) return;
      ItemClicked();
      Invalidate();
      // DateChanged is raised on every item click, even when the selection ends up unchanged.
      InvokeDateChanged();
    }

    private void HandleButtonClick()
    {
      // The previous arrow is tested first, and at most one of the two handlers runs per click.
      if (PreviousButtonArea.Contains(Control.MousePosition))
      {
        PreviousButtonClicked();
      }
      else if (NextButtonArea.Contains(Control.MousePosition))
      {
        NextButtonClicked();
      }

      Invalidate(true);
      Update();
    }
    
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      e.Graphics.Clear(BackColor);

      // The top 32 pixels of the client area hold the label and the arrows, and the rest goes to the
      // calendar. A 200 pixel client area leaves a 168 pixel calendar area.
      var selLabelArea = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, 32);
      var calendarArea = new Rectangle(ClientRectangle.X, ClientRectangle.Y + 32, ClientRectangle.Width, ClientRectangle.Height - 32);

      e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

      PaintSelectionLabel(e.Graphics, selLabelArea);
      PaintCalendarArea(e.Graphics, calendarArea);

      // Width - 1 and Height - 1 keep the right and bottom border lines inside the client area.
      // The border is drawn last, so it sits over both painted regions.
      e.Graphics.DrawRectangle(new Pen(DefaultBorderColor), ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
    }

    protected void PaintSelectionLabel(Graphics g, Rectangle clip)
    {
      PaintSelectionLabelText(g, clip);

      PaintPreviousButton(g, clip);

      PaintNextButton(g, clip);

      // ClientRectangle always starts at y = 0, so clip.Height is the header's bottom edge: the
      // separator lies at y = 32.
      g.DrawLine(new Pen(DefaultBorderColor), clip.X, clip.Height, clip.X + clip.Width, clip.Height);
    }

    protected void PaintPreviousButton(Graphics g, Rectangle clip)
    {
      // A square inset by 2 pixels: with a 32 pixel header it spans 28 by 28 at (2, 2). The
      // chevron runs from (18, 8) to (12, 16) to (18, 24).
      var rect = new Rectangle(clip.X + 2, clip.Y + 2, clip.Height - 4, clip.Height - 4);
      
      //Using rect: draw <
      var l1 = new Point(rect.Width - 10, rect.Y + 6);
      var l2 = new Point(rect.X + 10, rect.Height / 2 + 2);
      var l3 = new Point(rect.Width - 10, rect.Y + rect.Height - 6);
      g.DrawLine(new Pen(MonthSelectionButtonsForeground), l1, l2);
      g.DrawLine(new Pen(MonthSelectionButtonsForeground), l2, l3);
      // The area is stored in screen coordinates to match Control.MousePosition. It is refreshed
      // only when the control paints.
      PreviousButtonArea = RectangleToScreen(rect);
    }

    protected void PaintNextButton(Graphics g, Rectangle clip)
    {
      // Placed clip.Height pixels from the right edge. In a 200 pixel wide header it starts at x =
      // 168, and the chevron runs (179, 8) to (186, 16) to (179, 24).
      var rect = new Rectangle(clip.X + clip.Width - clip.Height, clip.Y + 2, clip.Height - 4, clip.Height - 4);

      //Using rect: draw >
      var l1 = new Point(rect.X + 11, rect.Y + 6);
      var l2 = new Point(rect.X + rect.Width - 10, rect.Height / 2 + 2);
      var l3 = new Point(rect.X + 11, rect.Y + rect.Height - 6);
      g.DrawLine(new Pen(MonthSelectionButtonsForeground), l1, l2);
      g.DrawLine(new Pen(MonthSelectionButtonsForeground), l2, l3);
      NextButtonArea = RectangleToScreen(rect);
    }

    protected void InvokeDateChanged()
    {
      // Does nothing when there are no subscribers. Otherwise it passes a new, empty EventArgs.
      if (DateChanged != null) DateChanged(this, new EventArgs());
    }

    #endregion Methods
  }
}
