/*
 * Draws a workout list entry with a customer's heart-rate training zones: a title, a header row
 * for cycling, running and lactate, then optional rows for a recom zone, GA1 to GA4, a fat-burning
 * maximum and a maximum pulse, each with lower-upper values per column. The constructor that takes
 * a holder keeps it, fills its Pulsgrenzen from the data module service when that is available,
 * and otherwise makes sure a set exists. CalcHeight counts the rows that will be shown, and
 * RequiredSize uses that height in Full view; DrawElement lays rows out at the same line step. The
 * same holder is returned for database and XML storage, and the entry never takes keyboard focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Endurance.Pulsgrenzen;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
  public class TrainingspulseListElement : CountListElement, IDragable
  {
    public string Text
    {
      get { return _pulsgrenzen.Text; }
    }

    private static readonly Font Font = new Font("Tahoma", 9.25f, FontStyle.Regular);

    private static readonly Image TmpImage = new Bitmap(1, 1);

    /// <summary>
    /// The holder given to the second constructor. ToDbObject and ToXmlConvertable hand it out, and
    /// CalcHeight and DrawElement read its Pulsgrenzen set.
    /// </summary>
    private readonly TrainingspulseTextHolder _pulsgrenzen;

    private int _height = 45;

    /// <summary>
    /// Left edge of every colored row band; labels start XOffsetLabel further in.
    /// </summary>
    private const int XBorder = 45;
    private const int XOffsetLabel = 20;
    /// <summary>
    /// DrawElement does not read this constant; CalcHeight adds it as fixed height on top of the
    /// zone rows.
    /// </summary>
    private const int ColumnWidth = 100;
    /// <summary>
    /// X offsets from the clip's left edge for the cycling, running and lactate value columns; the
    /// title also starts at the cycling offset.
    /// </summary>
    private const int XOffsetCyclingColumn = 200;
    private const int XOffsetRunningColumn = 300;
    private const int XOffsetLaktateColumn = 400;
    /// <summary>
    /// A range is drawn with the lower value at the column start, '-' at +28 and the upper value at
    /// +40. Single values and column headers are centered around the '-' position.
    /// </summary>
    private const int XOffsetForMinus = 28;
    private const int XOffsetSecondColumn = 40;

    public TrainingspulseListElement(Control parent)
      : base(parent)
    {
      // With this constructor _pulsgrenzen stays null, and CalcHeight counts
      // only the four fixed zone rows.
      CalcHeight();
    }

    public TrainingspulseListElement(Control parent, TrainingspulseTextHolder pulse)
      : base(parent)
    {
      _pulsgrenzen = pulse;

      // The customer's stored set is fetched only when the application instance exists and the
      // data service is registered. A null result leaves the holder's own set in place.
      if (EvmeVioApplication.Instance != null && ModuleBroker.Instance.ServiceAvailable("Pulsgrenzen.data"))
      {
        var customer = ModuleBroker.Instance.CurrentCustomer;
        var pm = (PulsgrenzenDataService)ModuleBroker.Instance.GetModuleService("Pulsgrenzen.data");
        var pgSet = pm.Invoke(customer.Internal.InternalId);
        if (pgSet != null)
          _pulsgrenzen.Pulsgrenzen = pgSet;
      }

      // Ensures the holder carries a set whether or not the service supplied one.
      if (_pulsgrenzen.Pulsgrenzen == null)
        _pulsgrenzen.Pulsgrenzen = new PulsgrenzenSet();

      CalcHeight();
    }

    public override Size RequiredSize
    {
      get
      {
        // Recomputed on each read, so the height follows any change to the set's recom name or
        // maximum values.
        CalcHeight();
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

    public override WorkoutContentDBObject ToDbObject()
    {
      return new WorkoutContentDBObject(_pulsgrenzen);
    }

    public override IXmlConvertable ToXmlConvertable()
    {
      return _pulsgrenzen;
    }

    private void CalcHeight()
    {
      var gxt = Graphics.FromImage(TmpImage);
      // One row is the font height plus 10 px, the same step DrawElement uses between rows.
      float lh = (float)Font.Height + 10;

      gxt.Dispose();

      // Four rows are always counted for the GA1 to GA4 slots, which keep fixed positions in
      // DrawElement even when a GA name is empty. The recom, max pulse and fat-burn rows each add
      // one.
      int pulsgrenzenCount = 4;
      if (_pulsgrenzen != null && _pulsgrenzen.Pulsgrenzen != null)
      {
        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.RecomName))
          ++pulsgrenzenCount;

        if (_pulsgrenzen.Pulsgrenzen.medicalMaxPulse > 0 || _pulsgrenzen.Pulsgrenzen.MaxPulse > 0)
          ++pulsgrenzenCount;

        if (_pulsgrenzen.Pulsgrenzen.MaxFettverbrennung1 > 0 || _pulsgrenzen.Pulsgrenzen.MaxFettverbrennung2 > 0)
          ++pulsgrenzenCount;
      }

      // Example: if Font.Height is 15, lh is 25. With a recom name, a max pulse and a fat-burn
      // value the count is 7, so the height is 25 * 7 + 100 = 275. Without a holder the count
      // stays 4, giving 200.
      _height = Math.Max(50, (int)Math.Round(lh * pulsgrenzenCount + ColumnWidth));
    }


    public override void DrawElement(Graphics g, Rectangle clipRectangle, bool over)
    {
      // Shared black brush for all text; it is disposed on both the early return and the normal
      // end.
      var brush = new SolidBrush(Color.Black);

      DrawCounter(g, clipRectangle, over);

      DrawFrameBorder(g, new Rectangle(clipRectangle.X, clipRectangle.Y, clipRectangle.Width, clipRectangle.Height), over);

      // The title row sits 10 px down in every view mode and uses a 12 pt font of the same family.
      PlaceText(g, new Font(Font.FontFamily, 12, FontStyle.Regular), brush, clipRectangle.X + XOffsetCyclingColumn, clipRectangle.Y + 10, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "trainingspulse"));

      // Outside Full view only the counter, frame and title are drawn, which fits the fixed 50 px
      // height from RequiredSize.
      if (ViewMode != ExerciseViewMode.Full)
      {
        brush.Dispose();
        return;
      }

      if (_pulsgrenzen.Pulsgrenzen != null)
      {
        // Same row step as CalcHeight's lh, as an int. Each band starts lstart px above its text
        // line so the text sits inside it.
        int lh = Font.Height + 10;

        int lstart = 5;

        // Each zone gets a solid brush for the 10 px stripe at the band's left and an alpha-30
        // version of the same color for the band itself.
        Brush rcnB = new SolidBrush(GUITools.GetColor(EvmeVioColors.RecomColor));

        Brush ga1B = new SolidBrush(GUITools.GetColor(EvmeVioColors.GA1Color));
        Brush ga2B = new SolidBrush(GUITools.GetColor(EvmeVioColors.GA2Color));
        Brush ga3B = new SolidBrush(GUITools.GetColor(EvmeVioColors.GA3Color));
        Brush ga4B = new SolidBrush(GUITools.GetColor(EvmeVioColors.GA4Color));
        Brush rcnBG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.RecomColor)));

        Brush ga1BG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.GA1Color)));
        Brush ga2BG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.GA2Color)));
        Brush ga3BG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.GA3Color)));
        Brush ga4BG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.GA4Color)));

        Brush opt1BG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.GrayDarkDark)));
        Brush opt2BG = new SolidBrush(Color.FromArgb(30, GUITools.GetColor(EvmeVioColors.GrayDark)));



        // The column header line sits 50 px below the element top, and zone row k is drawn at yPos
        // + k * lh.
        int yPos = clipRectangle.Y + 50;

        int xText = clipRectangle.X + XBorder + XOffsetLabel;

        int xPos = clipRectangle.X + XOffsetCyclingColumn;
        // The local columnWidth is the measured width of '-'. CenterText therefore centers headers
        // and single values on each column's dash position, not across a 100 px column.
        int columnWidth = (int)g.MeasureString("-", Font).Width;
 
        CenterText(g, brush, xPos + XOffsetForMinus, columnWidth, yPos, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "radfahren"));
        CenterText(g, brush, clipRectangle.X + XOffsetRunningColumn + XOffsetForMinus, columnWidth, yPos, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "laufen"));
        CenterText(g, brush, clipRectangle.X + XOffsetLaktateColumn + XOffsetForMinus, columnWidth, yPos, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "laktat"));


        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.RecomName))
        {
          g.FillRectangle(rcnBG, clipRectangle.X + XBorder, yPos + lh - lstart, BoundingRect.Width - XBorder, lh);
          g.FillRectangle(rcnB, clipRectangle.X + XBorder, yPos + lh - lstart, 10, lh);
          
          PlaceText(g, Font, brush, xText, yPos + lh, _pulsgrenzen.Pulsgrenzen.RecomName + ": ");
          PlaceText(g, Font, brush, xPos, yPos + lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.RecomLowerPuls, _pulsgrenzen.Pulsgrenzen.RecomUpperPuls);
        }
        else
        {
          // Without a recom row, yPos moves up one line so GA1 takes the first row slot. Example
          // with lh 25 and top 0: GA1 is drawn at 100 with a recom row and at 75 without.
          yPos -= lh;
        }

        // A GA row with an empty name draws no band, label or cycling values, but its slot stays
        // reserved; the running and lactate values below are still drawn there.
        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.GA1Name))
        {
          g.FillRectangle(ga1BG, clipRectangle.X + XBorder, yPos + 2 * lh - lstart, BoundingRect.Width - XBorder, lh);
          g.FillRectangle(ga1B, clipRectangle.X + XBorder, yPos + 2 * lh - lstart, 10, lh);

          
          PlaceText(g, Font, brush, xText, yPos + 2 * lh, _pulsgrenzen.Pulsgrenzen.GA1Name + ": ");
          PlaceText(g, Font, brush, xPos, yPos + 2 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA1LowerPuls1, _pulsgrenzen.Pulsgrenzen.GA1UpperPuls1);
        }

        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.GA2Name))
        {
          g.FillRectangle(ga2BG, clipRectangle.X + XBorder, yPos + 3 * lh - lstart, BoundingRect.Width - XBorder, lh);
          g.FillRectangle(ga2B, clipRectangle.X + XBorder, yPos + 3 * lh - lstart, 10, lh);

          PlaceText(g, Font, brush, xText, yPos + 3 * lh, _pulsgrenzen.Pulsgrenzen.GA2Name + ": ");
          PlaceText(g, Font, brush, xPos, yPos + 3 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA2LowerPuls1, _pulsgrenzen.Pulsgrenzen.GA2UpperPuls1);
        }

        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.GA3Name))
        {
          g.FillRectangle(ga3BG, clipRectangle.X + XBorder, yPos + 4 * lh - lstart, BoundingRect.Width - XBorder, lh);
          g.FillRectangle(ga3B, clipRectangle.X + XBorder, yPos + 4 * lh - lstart, 10, lh);

          PlaceText(g, Font, brush, xText, yPos + 4 * lh, _pulsgrenzen.Pulsgrenzen.GA3Name + ": ");
          PlaceText(g, Font, brush, xPos, yPos + 4 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA3LowerPuls1, _pulsgrenzen.Pulsgrenzen.GA3UpperPuls1);
        }

        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.GA4Name))
        {
          g.FillRectangle(ga4BG, clipRectangle.X + XBorder, yPos + 5 * lh - lstart, BoundingRect.Width - XBorder, lh);
          g.FillRectangle(ga4B, clipRectangle.X + XBorder, yPos + 5 * lh - lstart, 10, lh);

          PlaceText(g, Font, brush, xText, yPos + 5 * lh, _pulsgrenzen.Pulsgrenzen.GA4Name + ": ");
          PlaceText(g, Font, brush, xPos, yPos + 5 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA4LowerPuls1, _pulsgrenzen.Pulsgrenzen.GA4UpperPuls1);
        }
        // Rows after GA4 start at slot 6. The fat-burn row takes slot 6 and, when present, pushes
        // the max-pulse row to slot 7.
        int extraLineCount = 6;
        if (_pulsgrenzen.Pulsgrenzen.MaxFettverbrennung1 > 0 || _pulsgrenzen.Pulsgrenzen.MaxFettverbrennung2 > 0)
        {
          g.FillRectangle(opt2BG, clipRectangle.X + XBorder, yPos + extraLineCount * lh - lstart, BoundingRect.Width - XBorder, lh);
          g.FillRectangle(opt1BG, clipRectangle.X + XBorder, yPos + extraLineCount * lh - lstart, 10, lh);

          PlaceText(g, Font, brush, xText, yPos + extraLineCount * lh, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "maxFatBurnText") + ": ");
          
          // MaxFettverbrennung1 is shown in the cycling column; MaxFettverbrennung2 is drawn in
          // the running column further down, also at slot 6.
          if (_pulsgrenzen.Pulsgrenzen.MaxFettverbrennung1 > 0)
            CenterText(g, brush, xPos + XOffsetForMinus, columnWidth, yPos + extraLineCount * lh, _pulsgrenzen.Pulsgrenzen.MaxFettverbrennung1.ToString());

          extraLineCount++;
        }

        // A medical max pulse takes precedence over MaxPulse, and its label depends on
        // medicalFromFacharzt. This row gets no band.
        if (_pulsgrenzen.Pulsgrenzen.medicalMaxPulse > 0)
        {
          if (_pulsgrenzen.Pulsgrenzen.medicalFromFacharzt)
            PlaceText(g, Font, brush, xText, yPos + extraLineCount * lh, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "maxPulseCardiologist") + ": ");
          else
            PlaceText(g, Font, brush, xText, yPos + extraLineCount * lh, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "medicalMaxPulse") + ": ");

          CenterText(g, brush, xPos + XOffsetForMinus, columnWidth, yPos + extraLineCount * lh, _pulsgrenzen.Pulsgrenzen.medicalMaxPulse.ToString());
        }
        else if (_pulsgrenzen.Pulsgrenzen.MaxPulse > 0)
        {
          PlaceText(g, Font, brush, xText, yPos + extraLineCount * lh, GlobalizationManager.Instance.GetUIString(typeof(PulsgrenzenSummaryController), "maximalpuls") + ": ");
          CenterText(g, brush, xPos + XOffsetForMinus, columnWidth, yPos + extraLineCount * lh, _pulsgrenzen.Pulsgrenzen.MaxPulse.ToString());
        }
        
        // Running values are drawn for all five slots whatever the zone names; PlaceText skips
        // pairs where both values are below 1.
        xPos = clipRectangle.X + XOffsetRunningColumn;

        PlaceText(g, Font, brush, xPos, yPos + 1 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.RecomLowerPuls2, _pulsgrenzen.Pulsgrenzen.RecomUpperPuls2);
        PlaceText(g, Font, brush, xPos, yPos + 2 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA1LowerPuls2, _pulsgrenzen.Pulsgrenzen.GA1UpperPuls2);
        PlaceText(g, Font, brush, xPos, yPos + 3 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA2LowerPuls2, _pulsgrenzen.Pulsgrenzen.GA2UpperPuls2);
        PlaceText(g, Font, brush, xPos, yPos + 4 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA3LowerPuls2, _pulsgrenzen.Pulsgrenzen.GA3UpperPuls2);
        PlaceText(g, Font, brush, xPos, yPos + 5 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA4LowerPuls2, _pulsgrenzen.Pulsgrenzen.GA4UpperPuls2);
        if (_pulsgrenzen.Pulsgrenzen.MaxFettverbrennung2 > 0)
        {
          CenterText(g, brush, xPos + XOffsetForMinus, columnWidth, yPos + 6 * lh, _pulsgrenzen.Pulsgrenzen.MaxFettverbrennung2.ToString());
        }
          
        // The recom lactate range is drawn only when a recom name exists, but the GA lactate
        // ranges always are.
        xPos = clipRectangle.X + XOffsetLaktateColumn;
        if (!String.IsNullOrEmpty(_pulsgrenzen.Pulsgrenzen.RecomName))
        {
          PlaceText(g, Font, brush, xPos, yPos + 1 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.RecomLowerLak, _pulsgrenzen.Pulsgrenzen.RecomUpperLak);
        }

        PlaceText(g, Font, brush, xPos, yPos + 2 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA1LakL, _pulsgrenzen.Pulsgrenzen.GA1LakU);
        PlaceText(g, Font, brush, xPos, yPos + 3 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA2LakL, _pulsgrenzen.Pulsgrenzen.GA2LakU);
        PlaceText(g, Font, brush, xPos, yPos + 4 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA3LakL, _pulsgrenzen.Pulsgrenzen.GA3LakU);
        PlaceText(g, Font, brush, xPos, yPos + 5 * lh, XOffsetForMinus, XOffsetSecondColumn, _pulsgrenzen.Pulsgrenzen.GA4LakL, _pulsgrenzen.Pulsgrenzen.GA4LakU);

        ga1BG.Dispose();
        ga2BG.Dispose();
        ga3BG.Dispose();
        ga4BG.Dispose();

        ga1B.Dispose();
        ga2B.Dispose();
        ga3B.Dispose();
        ga4B.Dispose();
        rcnB.Dispose();
        rcnBG.Dispose();

        opt1BG.Dispose();
        opt2BG.Dispose();
      }
      brush.Dispose();
    }

    /// <summary>
    /// Shifts the text by half the difference between columnWidth and its measured width, which is
    /// negative for text wider than columnWidth. Example: a 6 px column and 40 px text give -17, so
    /// drawing starts 17 px left of xOffset. The result is clamped at 0 in absolute coordinates,
    /// not to the clip.
    /// </summary>
    private void CenterText(Graphics g, SolidBrush brush, int xOffset, int columnWidth, int yoffset, string centeredText)
    {
      float txtWidth = (columnWidth - g.MeasureString(centeredText, Font).Width) / 2f;
      int xPos = xOffset + (int)txtWidth;
      if (xPos < 0)
        xPos = 0;

      PlaceText(g, Font, brush, xPos, yoffset, centeredText);      
    }
    /// <summary>
    /// Draws a lower-upper pair. When both values are below 1 nothing is drawn; when both are above
    /// 0 the pair shows as lower, dash, upper; otherwise each positive value is drawn alone at its
    /// own position without the dash. Example: 1.5 and 2.5 give '1.5 - 2.5', 0.5 and 0.8 give
    /// nothing, and 0.5 and 3 still give '0.5 - 3'. Values use the current culture's number format.
    /// </summary>
    private static void PlaceText(Graphics graphicsObject, Font font, Brush brush, int xPos, int yPos, int xOffsetForMinus, int xOffsetSecondColumn, double lowerPulse, double upperPulse)
    {
      if (lowerPulse < 1 && upperPulse < 1)
        return;

      if (lowerPulse > 0 && upperPulse > 0)
      {
        graphicsObject.DrawString(lowerPulse.ToString(), font, brush, xPos, yPos);
        graphicsObject.DrawString("-", font, brush, xPos + xOffsetForMinus, yPos);
        graphicsObject.DrawString(upperPulse.ToString(), font, brush, xPos + xOffsetSecondColumn, yPos);
        return;
      }
      if (lowerPulse > 0)
        graphicsObject.DrawString(lowerPulse.ToString(), font, brush, xPos, yPos);

      if (upperPulse > 0)
        graphicsObject.DrawString(upperPulse.ToString(), font, brush, xPos + xOffsetSecondColumn, yPos);
    }

	/// <summary>
	/// Draws nothing for null or empty text, such as an empty zone name.
	/// </summary>
	private static void PlaceText(Graphics graphicsObject, Font font, Brush brush, int xPos, int yPos, string text)
	{
		if (!String.IsNullOrEmpty(text))   
			graphicsObject.DrawString(text, font, brush, xPos, yPos);
	}






    /// <summary>
    /// Tab moves straight past this element in both directions, and AcceptsFocus reports false.
    /// </summary>
    public override void HandleTabForward(out bool focusToNextItem)
    {
      focusToNextItem = true;
    }

    public override void HandleTabBackward(out bool focusToPreviousItem)
    {
      focusToPreviousItem = true;
    }

    public override void Focus(bool forward)
    {
      
    }

    public override bool AcceptsFocus()
    {
      return false;
    }
  }
}
