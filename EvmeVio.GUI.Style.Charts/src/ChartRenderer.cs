/*
 * Builds ZedGraph charts from workshift, check-in, check-value, count and receipt data and turns
 * them into System.Drawing bitmaps. Each public chart method first groups its input into values
 * per day, per weekday or per month. It then creates a fresh GraphPane, styles it through
 * DesignPane, adds bar, line or pie items, calls AxisChange and passes the pane to RenderToImage.
 * The only shared state is the static ColourCycleIndex read by ColourCycle. The four pie wrappers
 * seed that index with 4 before calling DrawDictionaryChart, which then takes one colour per slice
 * from the cycle. DesignPane clears the pane title and turns font scaling off, so anything that
 * overrides those settings has to run after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Localization;
using ZedGraph;
using Color = System.Drawing.Color;
using EvmeVio.Application.DataObjects;
using Localization = EvmeVio.Localization;
using log4net;

namespace EvmeVio.GUI.Style.Charts
{
    public static class ChartRenderer
    {
        // For Pie charts only
        private static int ColourCycleIndex = 0;

        // Create a chart for the workshifts: Available hours per day
		public static Image DrawWorkshiftMonthDataChart(DateTime refDateTime, IEnumerable<WorkShift> workdata)
        {
            // Keys are XDate day values converted to double and values are hours rounded to two
            // decimals; each day is added once, so no key repeats.
            Dictionary<double, double> workHoursPerDay = new Dictionary<double, double>();
            int daysInMonth = DateTime.DaysInMonth(refDateTime.Year, refDateTime.Month);

			// Turns the input into an array once, so the query that runs for every day of the
			// month does not enumerate workdata again.
			WorkShift[] workshifts = workdata as EvmeVio.Application.Calendar.WorkShift[] ?? workdata.ToArray();

			// Groupby day -> sum(Minutes) -> List(day, hours)
			int day = 1;
            // Every day of the month gets an entry, so days without shifts still show up as
            // zero-height bars.
            while (day <= daysInMonth)
            {
                // A shift counts toward the day it begins, even if it runs past midnight; shifts
                // from other months are filtered out. For example, shifts of 240 and 90 minutes
                // that begin on the 3rd give 330 minutes, stored as 5.5 hours.
                double hoursThisDay =
                    (from wd in workshifts select new {wd, date = wd.Begin.Date}
                        into a where a.date.Year == refDateTime.Year && a.date.Month == refDateTime.Month && a.date.Day == day 
                        select a.wd.Duration.TotalMinutes).Sum();
                // The XDate is converted to the double that the DateAsOrdinal axis shows as a date
                // label.
                workHoursPerDay.Add(new XDate(refDateTime.Year, refDateTime.Month, day), Math.Round(hoursThisDay / 60.0d, 2));
                day++;
            }

            // Create Graphpane on drawing surface
            GraphPane zedChartPane = new GraphPane();
            zedChartPane.XAxis.Title.Text = Localization.Application.ChartRenderer_Day;
            zedChartPane.YAxis.Title.Text = Localization.Application.ChartRenderer_Hours;
			DesignPane(zedChartPane);
            // Data preparation

            List<double> graphListX = new List<double>(workHoursPerDay.Keys);
            // Keys and Values of the same dictionary enumerate in the same order, so the X and Y
            // arrays stay paired by index.
            List<double> graphListY = new List<double>(workHoursPerDay.Values);

            double[] valuesX = graphListX.ToArray();
            double[] valuesY = graphListY.ToArray();

            // No label is given because DesignPane hides the legend.
            BarItem curve = zedChartPane.AddBar(null, valuesX, valuesY, EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull));

            // Replaces the fill that AddBar created with a plain solid brush in the same product
            // colour.
            curve.Bar.Fill = new Fill(new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull)));
            curve.Bar.Border.IsVisible = false;
            // DateAsOrdinal spaces the bars evenly by index and labels them with their dates.
            zedChartPane.XAxis.Type = AxisType.DateAsOrdinal;
            zedChartPane.BarSettings.Type = BarType.Overlay;

            // Any exception from AxisChange is discarded and the pane is still drawn with whatever
            // scale it has.
            try
            {
               zedChartPane.AxisChange();
            }
            catch
            {
            }

            return RenderToImage(zedChartPane);
        }

        // Create chart to display Checkins per weekday
		public static Image DrawCustomerCheckInDayChart(DateTime refDate, List<CustomerCheckInOut> list, Customer customer)
        {
            // All seven weekdays are set to zero in advance, so the increment below never hits a
            // missing key.
            Dictionary<DayOfWeek, double> checkinDays = new Dictionary<DayOfWeek, double>
            {
                {DayOfWeek.Monday, 0},
                {DayOfWeek.Tuesday, 0},
                {DayOfWeek.Wednesday, 0},
                {DayOfWeek.Thursday, 0},
                {DayOfWeek.Friday, 0},
                {DayOfWeek.Saturday, 0},
                {DayOfWeek.Sunday, 0}
            };

            foreach (var curDayOfWeek in from checkin in list select checkin.CheckInOutDate.DayOfWeek)
            {
                // Each record adds one to its weekday, whatever its time of day.
                checkinDays[curDayOfWeek]++;
            }

            // Create Graphpane on drawing surface
            GraphPane zedChartPane = new GraphPane();

            DesignPane(zedChartPane);

            // Only weekdays with at least one check-in get a slice, and each weekday has a fixed
            // colour grade; an empty list leaves the pane without slices.
            if (checkinDays[DayOfWeek.Monday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Monday], EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull), 0, Localization.Common.Weekdays_Monday);
            if (checkinDays[DayOfWeek.Tuesday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Tuesday], EvmeVioStyle.GetProductColor(ColorGraduations.Color85), 0, Localization.Common.Weekdays_Tuesday);
            if (checkinDays[DayOfWeek.Wednesday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Wednesday], EvmeVioStyle.GetProductColor(ColorGraduations.Color70), 0, Localization.Common.Weekdays_Wednesday);
            if (checkinDays[DayOfWeek.Thursday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Thursday], EvmeVioStyle.GetProductColor(ColorGraduations.Color55), 0, Localization.Common.Weekdays_Thursday);
            if (checkinDays[DayOfWeek.Friday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Friday], EvmeVioStyle.GetProductColor(ColorGraduations.Color40), 0, Localization.Common.Weekdays_Friday);
            if (checkinDays[DayOfWeek.Saturday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Saturday], EvmeVioStyle.GetProductColor(ColorGraduations.Color25), 0, Localization.Common.Weekdays_Saturday);
            if (checkinDays[DayOfWeek.Sunday] > 0) zedChartPane.AddPieSlice(checkinDays[DayOfWeek.Sunday], EvmeVioStyle.GetProductColor(ColorGraduations.Color10), 0, Localization.Common.Weekdays_Sunday);

            // The cast to PieItem holds because only pie slices were added to this pane.
            foreach (PieItem curve in zedChartPane.CurveList)
            {
                curve.Border.IsVisible = false;
                curve.LabelDetail.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
                curve.LabelDetail.FontSpec.FontColor = EvmeVioStyle.Gray_40;
                curve.LabelDetail.FontSpec.Size = 11;
                curve.LabelDetail.FontSpec.Border.IsVisible = false;
            }

            try
            {
                zedChartPane.AxisChange();
            }
            catch
            {
            }

            return RenderToImage(zedChartPane);
        }

        // Create data chart to display all checkins over time
        // Default time range: Now - member since or valid from
		public static Image DrawCustomerCheckInDataChart(DateTime refDate, List<CustomerCheckInOut> list, Customer customer)
        {
            // Keys take the form "month/year", for example "3/2024", in the order the months are
            // visited.
            Dictionary<string, double> graphData = new Dictionary<string, double>();

            // The range starts at the parsed ValidFrom value, or at the customer's creation time
            // when ValidFrom is empty.
            DateTime refDateTime = string.IsNullOrEmpty(customer.CRMInformation.ValidFrom) ? customer.Internal.Created : CRMInformation.ParseCRMDateTimeString(customer.CRMInformation.ValidFrom);
            TimeSpan timespan = DateTime.Now - refDateTime;

            int monthCounter = 0; // Count Months for which we are creating the data
            int curYear = 0; // Current Loop Year
            int curMonthCounter = 0; // Count number of checkins per month
            int curMonth = 0; // Current Loop Month
            // Runs from day 0 to Days + 1. For example, with a start on 30 Jan at 10:00 and now 2
            // Feb at 09:00, Days is 2, so days 0 to 3 cover 30 Jan to 2 Feb.
            for (int curDay = 0; curDay <= timespan.Days + 1; curDay++) // + 1 to make it evaluate also the remains starting at 0:00 last day
            {
                DateTime curDate = refDateTime.AddDays(curDay);

                // curMonth starts at 0, so the first iteration always enters this branch, and
                // because monthCounter is still 0 nothing is stored yet.
                if (curDate.Month != curMonth) // Check if month changes -> store data to list and reset relevant vars
                {
                    if (monthCounter != 0)
                    {
                        graphData.Add(string.Format("{0}/{1}", curMonth, curYear), curMonthCounter);
                    }
                    curMonth = curDate.Month;
                    curYear = curDate.Year;
                    monthCounter++;
                    curMonthCounter = 0;
                }

                // Counts the check-ins whose date equals this day by scanning the whole list, so
                // the cost grows with days times check-ins; check-ins outside the range are never
                // counted.
                curMonthCounter = curMonthCounter + list.Count(checkin => checkin.CheckInOutDate.Date == curDate.Date);
            }
            // The month that is still open when the loop ends is stored here, because no month
            // change follows it.
            graphData.Add(string.Format("{0}/{1}", curMonth, curYear), curMonthCounter); // Add most current month which doesnt have its completion date yet

            // Create Graphpane on drawing surface
            GraphPane zedChartPane = new GraphPane();
            zedChartPane.XAxis.Title.Text = Localization.Application.ChartRenderer_Time;
            zedChartPane.YAxis.Title.Text = Localization.Application.ChartRenderer_NumberOfCheckins;

            DesignPane(zedChartPane);

            List<double> graphDataValues = new List<double>(graphData.Values);
            double[] valuesY = graphDataValues.ToArray();
            // No X values are passed; the text axis below places the points in order and labels
            // them with the month keys.
            zedChartPane.AddCurve(null, null, valuesY, EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull), SymbolType.Circle);

            zedChartPane.XAxis.Type = AxisType.Text;
            zedChartPane.XAxis.Scale.TextLabels = new List<string>(graphData.Keys).ToArray();

            try
            {
                zedChartPane.AxisChange();
            }
            catch
            {
            }

            return RenderToImage(zedChartPane);
        }

        // Create data chart to check values
		public static Image DrawCheckValues(string valueDescription, List<KeyValuePair<DateTime, double>> checkData, bool forPrint)
        {
            // Any exception in building or drawing the chart is logged, and a 1x1 bitmap is
            // returned instead.
            try
            {
                // Create Graphpane on drawing surface
                GraphPane zedChartPane = new GraphPane();

                if (forPrint)
                {
                    // For print, the pane is made three times wider and taller and the reference
                    // dimension used for scaling is set to 6.
                    zedChartPane.Rect = new RectangleF(zedChartPane.Rect.X, zedChartPane.Rect.Y, zedChartPane.Rect.Width * 3f, zedChartPane.Rect.Height * 3f);
                    zedChartPane.BaseDimension = 6f;
                }

                zedChartPane.XAxis.Title.Text = Localization.Application.ChartRenderer_Day;
                zedChartPane.YAxis.Title.Text = valueDescription;

                var graphDataX = new List<double>();
                var graphDataY = new List<double>();

                foreach (var dataElement in checkData)
                {
                    // The time of day is dropped, so two readings on the same date become two
                    // points with the same X value.
                    graphDataX.Add(new XDate(dataElement.Key.Year, dataElement.Key.Month, dataElement.Key.Day));
                    graphDataY.Add(dataElement.Value);
                }

                // DesignPane turns font scaling off, so the print settings below must come after
                // this call to switch scaling back on.
                DesignPane(zedChartPane, forPrint);

                if (forPrint)
                {
                    zedChartPane.IsFontsScaled = true;
                    zedChartPane.IsPenWidthScaled = true;
                }

                zedChartPane.XAxis.Type = AxisType.DateAsOrdinal;
				// Axis labels use the localized short date pattern.
				zedChartPane.XAxis.Scale.Format = LocalizationProperties.LocalizedShortDatePattern;

                zedChartPane.AddCurve(null, graphDataX.ToArray(), graphDataY.ToArray(), EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull), SymbolType.Circle);

                try
                {
                    zedChartPane.AxisChange();
                }
                catch
                {
                }

                // Passing forPrint makes RenderToImage give the bitmap 300 dpi.
                return RenderToImage(zedChartPane, forPrint);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(typeof(ChartRenderer));
                log.Error("DiagramRenderer Failure:" + ex);

                // A 1x1 placeholder image, so callers always receive an image.
                return new Bitmap(1, 1);
            }
        }

        /// <summary>
        /// Passing init resets the cycle; without it the index advances by one, wrapping over 0..4.
        /// With init 4 the next call without an argument wraps to 0, so the first slice gets
        /// Color40, then Color55, and so on. The index is a shared static field, so it is also shared
        /// by charts drawn at the same time.
        /// </summary>
        private static ColorGraduations ColourCycle(int init = -1)
        {
            if (init != -1)
            {
                // The remainder keeps non-negative seeds within 0..4. A negative seed such as -2
                // stays negative and falls through to the default case, Color10.
                ColourCycleIndex = init % 5;
            }
            else
            {
                ColourCycleIndex++;
                ColourCycleIndex = ColourCycleIndex % 5;
            }

            switch (ColourCycleIndex)
            {
                case 0:
                    return ColorGraduations.Color40;
                case 1:
                    return ColorGraduations.Color55;
                case 2:
                    return ColorGraduations.Color70;
                case 3:
                    return ColorGraduations.Color85;
                case 4:
                    return ColorGraduations.ColorFull;
                // Reached only when the index is negative.
                default:
                    return ColorGraduations.Color10;
            }
        }

		/// <summary>
		/// The headline format receives the total count first and the attended count second.
		/// </summary>
		public static Image DrawAppointmentChart(DateTime beginDate, DateTime endDate, Dictionary<string, int> appointmentList, Customer customer, int attendedAppointments, int totalAppointments)
        {
            ColourCycle(4);
            return DrawDictionaryChart(beginDate, endDate, appointmentList, customer, string.Format(Localization.Application.ChartRenderer_AppointmentChartHeadline, totalAppointments, attendedAppointments));
        }

		public static Image DrawEventChart(DateTime beginDate, DateTime endDate, Dictionary<string, int> eventList, Customer customer, int totalContacts)
        {
            ColourCycle(4);
            return DrawDictionaryChart(beginDate, endDate, eventList, customer, string.Format(Localization.Application.ChartRenderer_EventChartHeadline, totalContacts));
        }

		public static Image DrawCustomerContactsByTrainer(DateTime beginDate, DateTime endDate, Dictionary<string, int> trainerList, Customer customer, int totalContacts)
        {
            ColourCycle(4);
            return DrawDictionaryChart(beginDate, endDate, trainerList, customer, string.Format(Localization.Application.ChartRenderer_CustomerContactsChartHeadline, totalContacts));
        }

		public static Image DrawCheckUpsByTemplate(DateTime beginDate, DateTime endDate, Dictionary<string, int> checkUpList, Customer customer, int totalCheckups)
        {
            ColourCycle(4);
            return DrawDictionaryChart(beginDate, endDate, checkUpList, customer, string.Format(Localization.Application.ChartRenderer_CheckUpTypeChartHeadline, totalCheckups));
        }

		public static System.Drawing.Image DrawDictionaryChart(DateTime beginDate, DateTime endDate, Dictionary<string, int> data, Customer customer, string title)
        {
            // Create Graphpane on drawing surface
            GraphPane zedChartPane = new GraphPane();

            DesignPane(zedChartPane);

            // The title is set after DesignPane because DesignPane clears Title.Text.
            zedChartPane.Title.Text = title;

            var datakeys = data.Keys.ToList();
            // Sorts keys by ascending count, so the smallest slice comes first and colours are
            // handed out in that order. For example, {A:3, B:1, C:5} gives B Color40, A Color55
            // and C Color70; with more than five keys the colours repeat.
            datakeys.Sort((a, b) => data[a].CompareTo(data[b]));
            foreach (var key in datakeys)
            {
                // Each label shows the key and its count, as in "Name (4)"; a zero count still
                // adds a slice.
                zedChartPane.AddPieSlice(data[key], EvmeVioStyle.GetProductColor(ColourCycle()), 0,  string.Format("{0} ({1})", key, data[key]));
            }

            foreach (PieItem curve in zedChartPane.CurveList)
            {
                curve.Border.IsVisible = false;
                curve.LabelDetail.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
                curve.LabelDetail.FontSpec.FontColor = EvmeVioStyle.Gray_40;
                curve.LabelDetail.FontSpec.Size = 11;
                curve.LabelDetail.FontSpec.Border.IsVisible = false;
            }

            // Unlike the other chart methods, an exception here is not caught and reaches the
            // caller.
            zedChartPane.AxisChange();

            return RenderToImage(zedChartPane);
        }

        // Render Graph Object to image
		public static Image RenderToImage(GraphPane pane, bool forPrint = false)
        {
            // Create bitmap for pane drawing
            Bitmap bitmap = new Bitmap(pane.Rect.Size.ToSize().Width, pane.Rect.Size.ToSize().Height);

            if (forPrint)
            {
                // Sets only the resolution stored with the image; the pixel size stays the same.
                bitmap.SetResolution(300f, 300f);
            }

            // Draw Chart to bitmap
            using (Graphics gra = Graphics.FromImage(bitmap))
            {
                gra.SmoothingMode = SmoothingMode.AntiAlias;
                gra.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                // The pane is drawn with antialiasing and ClearType text rendering.
                pane.Draw(gra);
            }

            return bitmap;
        }

		public static void DesignPane(GraphPane pane, bool forPrint = false)
        {
            pane.Chart.Border.IsVisible = false;
            // Clears any title, so callers that want a title must set it after this call.
            pane.Title.Text = "";

			// Charts that need scaled fonts have to set IsFontsScaled to true after calling this
			// method.
			pane.IsFontsScaled = false;

            // The pane border is drawn on screen and hidden for print.
            pane.Border.IsVisible = !forPrint;
            pane.Border.Color = EvmeVioStyle.Gray_10;

            pane.Legend.IsVisible = false;

            // Axis lines and tic marks are black for print and light gray on screen.
            pane.XAxis.MajorTic.Color = pane.XAxis.MinorTic.Color = pane.XAxis.Color = forPrint ? Color.Black : EvmeVioStyle.Gray_20;
			pane.YAxis.MajorTic.Color = pane.YAxis.MinorTic.Color = pane.YAxis.Color = forPrint ? Color.Black : EvmeVioStyle.Gray_20;
			
            pane.XAxis.Title.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            pane.XAxis.Title.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_90;
            pane.XAxis.Title.FontSpec.Size = 11;

            pane.YAxis.Title.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            pane.YAxis.Title.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_90;
            pane.YAxis.Title.FontSpec.Size = 11f;

            pane.YAxis.MajorGrid.IsVisible = true;
			// Horizontal grid lines are kept for both outputs, darker for print.
			pane.YAxis.MajorGrid.Color = forPrint ? EvmeVioStyle.Gray_50 : EvmeVioStyle.Gray_20;
            pane.YAxis.MajorGrid.PenWidth = 1.0f;
			
            pane.YAxis.Scale.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_50;
            pane.YAxis.Scale.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            pane.YAxis.Scale.FontSpec.Size = 11;
            pane.YAxis.Scale.FontSpec.IsBold = pane.YAxis.Scale.FontSpec.IsItalic = pane.YAxis.Scale.FontSpec.IsUnderline = false;

            pane.XAxis.Scale.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_50;
            pane.XAxis.Scale.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            pane.XAxis.Scale.FontSpec.IsBold = pane.XAxis.Scale.FontSpec.IsItalic = pane.YAxis.Scale.FontSpec.IsUnderline = false;
            pane.XAxis.Scale.FontSpec.Size = 11;
        }

        public static Image RenderSalesDataChart(IEnumerable<MCReceipt> receipts, CultureInfo culture)
        {
            // Keys take the form "month / year" and values are the summed receipt amounts.
            var data = new Dictionary<string, double>();

            var r = receipts.ToList();
            // Receipts are sorted by payment day because the grouping below only notices a change
            // between consecutive receipts.
            r.Sort((a, b) => a.PaymentDay.CompareTo(b.PaymentDay));

            int currentMonth = 0;
            int currentYear = 0;
            double currentValue = 0.0;

            r.ForEach(receipt =>
            {
                if (receipt.PaymentDay.Month != currentMonth)
                {
                    // A currentMonth of 0 means no month is open yet, since real months start at
                    // 1.
                    if (currentMonth > 0)
                        data.Add(currentMonth.ToString() + " / " + currentYear.ToString(), currentValue);

                    currentMonth = receipt.PaymentDay.Month;
                    currentYear = receipt.PaymentDay.Year;

                    currentValue = 0.0;
                }

                // For example, receipts of 20 and 35 in the same month give one bar of 55.
                currentValue += receipt.Amount;
            });

            // Stores the month that is still open; with no receipts the dictionary stays empty and
            // the chart has no bars.
            if (currentMonth > 0)
                data.Add(currentMonth.ToString() + " / " + currentYear.ToString(), currentValue);


            // Create Graphpane on drawing surface
            var zedChartPane = new GraphPane();
            zedChartPane.XAxis.Title.Text = Localization.Application.ChartRenderer_Time;
            // The axis title puts the currency symbol of the given culture after a fixed text
            // prefix.
            zedChartPane.YAxis.Title.Text = "Umsatz in " + culture.NumberFormat.CurrencySymbol;

            DesignPane(zedChartPane);

            double[] values = new List<double>(data.Values).ToArray();
            var list = new List<double>();
            // Bars are placed at indices 0..n-1 and the text axis labels them with the month keys
            // in the same order.
            for (int i = 0; i < data.Keys.Count; ++i)
                list.Add(Convert.ToDouble(i));

            zedChartPane.AddBar(null, list.ToArray(), values, EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull));
            zedChartPane.XAxis.Type = AxisType.Text;
            zedChartPane.XAxis.Scale.TextLabels = data.Keys.ToArray();

            // There is no try block here, so an exception from AxisChange reaches the caller.
            zedChartPane.AxisChange();
            return RenderToImage(zedChartPane);
        }
    }
}
