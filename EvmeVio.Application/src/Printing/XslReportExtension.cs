/*
 * Builds the XML node sets and images that a print stylesheet pulls in for one customer's
 * evaluation reports. Each public method first checks the global evaluation print setting. It then
 * looks up a statistics provider by report id and asks it for report parameters based on the
 * checks loaded once in the constructor. It writes a small XML document and returns an iterator
 * over its root. Images drawn along the way are registered with the shared XslImageExtension under
 * derived ids, and the stylesheet later resolves those ids to image URLs through that extension.
 * Chart diagrams depend on an optional chart renderer module service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using log4net;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Statistics;
using ColorTranslator = System.Drawing.ColorTranslator;

namespace EvmeVio.Application.Printing
{
    public class XslReportExtension
    {
        /// <summary>
        /// Upper limit on date labels under the report gradient; larger data sets get this many
        /// labels at evenly spaced positions.
        /// </summary>
        const int MAX_DESCRIPTIONS = 4;

        private readonly DataObjects.Check[] _checks;
        private readonly DataObjects.Customer _customer;
        private readonly XslImageExtension _images;
        private readonly int _session = -1;

        public XslReportExtension(int session, DataObjects.Customer customer, DataObjects.Check currentCheck, XslImageExtension images)
        {
            _session = session;
            _customer = customer;
            _images = images;
            // The checks are fetched once here and reused by every report call on this instance.
            _checks = DataObjects.Check.GetChecksForCustomer(session, customer, currentCheck);
        }

        /// <summary>
        /// Produces &lt;report id=".." isEmpty="True"/&gt; and returns an iterator selected on "/",
        /// so the stylesheet always receives a node set, even when it is empty.
        /// </summary>
        private XPathNodeIterator CreateEmptyData(string reportId)
        {
            using (var sw = new StringWriter())
            {
                var writer = new XmlTextWriter(sw);
                writer.WriteStartElement("report");
                    writer.WriteAttributeString("id", reportId);
                    writer.WriteAttributeString("isEmpty", System.Boolean.TrueString);
                writer.WriteEndElement();

                var doc = new XmlDocument();
                doc.LoadXml(sw.ToString());
                return doc.CreateNavigator().Select("/");
            }
        }

        /// <summary>
        /// Same as CreateEmptyData plus a &lt;statistics showStatistics="False"/&gt; child, so a
        /// stylesheet testing that flag hides the statistics section.
        /// </summary>
        private XPathNodeIterator CreateEmptyStatisticsData(string reportId)
        {
            using (var sw = new StringWriter())
            {
                var writer = new XmlTextWriter(sw);
                writer.WriteStartElement("report");
                    writer.WriteAttributeString("id", reportId);
                    writer.WriteAttributeString("isEmpty", System.Boolean.TrueString);
                    writer.WriteStartElement("statistics");
                    writer.WriteAttributeString("showStatistics", false.ToString());
                    writer.WriteEndElement();
                writer.WriteEndElement();

                var doc = new XmlDocument();
                doc.LoadXml(sw.ToString());
                return doc.CreateNavigator().Select("/");
            }
        }

        /// <summary>
        /// When the print setting is None, or there is no provider or no data, an empty report is
        /// returned. Any exception from the provider is logged and also becomes an empty report.
        /// </summary>
        public XPathNodeIterator GetReportData(string reportId)
        {
            if (EvmeVioApplication.Instance.Printing.EvaluationSetting == PrintProgressSetting.None)
            {
                return CreateEmptyData(reportId);
            }

            try
            {
                var provider = EvmeVioApplication.Instance.Statistics.GetProvider(reportId);
                if (provider == null)
                {
                    return CreateEmptyData(reportId);
                }

                IReportParameter[] reportdata = provider.GetReport(_session, _customer, _checks);
                if (reportdata == null)
                {
                    return CreateEmptyData(reportId);
                }

                return CreateReport(provider, reportdata);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(XslReportExtension)).Error(ex);
                return CreateEmptyData(reportId);
            }
        }

        /// <summary>
        /// Reports the first and last check parameters as both attributes and element text. Null
        /// parameters are written as empty strings.
        /// </summary>
        public XPathNodeIterator GetFirstAndLastReportData(string reportId)
        {
            if (EvmeVioApplication.Instance.Printing.EvaluationSetting == PrintProgressSetting.None)
            {
                return CreateEmptyData(reportId);
            }

            var provider = EvmeVioApplication.Instance.Statistics.GetProvider(reportId);
            if (provider == null)
            {
                return CreateEmptyData(reportId);
            }

            var lastParam = provider.GetLastCheckParameter(_session, _customer, _checks);
            var firstParam = provider.GetFirstCheckParameter(_session, _customer, _checks);

            using (var sw = new StringWriter())
            {
                var writer = new XmlTextWriter(sw);
                writer.WriteStartElement("report");
                writer.WriteAttributeString("id", provider.Id);
                writer.WriteAttributeString("isEmpty", false.ToString());
                writer.WriteAttributeString("name", provider.DisplayName);
                // The attributes need enough checks to be meaningful. With two checks, firstCheck
                // is "True" and lastCheck is "False"; lastCheck turns True only from three checks
                // up.
                writer.WriteAttributeString("firstCheck", (firstParam != null && _checks.Length > 1).ToString());
                writer.WriteAttributeString("lastCheck", (lastParam != null && _checks.Length > 2).ToString());
                writer.WriteElementString("firstCheck", firstParam != null ? firstParam.Parameter != null ? firstParam.Parameter.ToString() : string.Empty : string.Empty);
                writer.WriteElementString("lastCheck", lastParam != null ? lastParam.Parameter != null ? lastParam.Parameter.ToString() : string.Empty : string.Empty);
                writer.WriteEndElement();

                var doc = new XmlDocument();
                doc.LoadXml(sw.ToString());
                return doc.CreateNavigator().Select("/");
            }
        }

        public XPathNodeIterator GetReportStatisticData(string reportId)
        {
            // Brief prints reports without statistics, so Brief and None both return the empty
            // statistics marker.
            if (EvmeVioApplication.Instance.Printing.EvaluationSetting == PrintProgressSetting.None ||
                EvmeVioApplication.Instance.Printing.EvaluationSetting == PrintProgressSetting.Brief)
            {
                return CreateEmptyStatisticsData(reportId);
                //no statistics will be printed to the report!
            }

            var provider = EvmeVioApplication.Instance.Statistics.GetProvider(reportId);
            if (provider == null)
            {
                return CreateEmptyData(reportId);
            }

            var reportdata = provider.GetReport(_session, _customer, _checks);

            // Fewer than four data points yield a plain empty report with no statistics element.
            // For example, three checks print no statistics.
            if (reportdata == null || reportdata.Length < 4)
            {
                return CreateEmptyData(reportId);
            }

            return CreateStatistics(provider.Id, provider.DisplayName, provider.ShowDetails, reportdata);
        }

        /// <summary>
        /// Returns an iterator over an empty document when nothing can be drawn, so the stylesheet
        /// gets no diagram element. On success it returns &lt;diagram
        /// image="reportId.diagram"/&gt;.
        /// </summary>
        public XPathNodeIterator CreateStatisticsDiagram(string reportId)
        {
            var doc = new XmlDocument();

            if (EvmeVioApplication.Instance.Printing.EvaluationSetting == PrintProgressSetting.None ||
                EvmeVioApplication.Instance.Printing.EvaluationSetting == PrintProgressSetting.Brief)
            {
                return doc.CreateNavigator().Select("/");
                //no statistics will be printed to the report!
            }

            var provider = EvmeVioApplication.Instance.Statistics.GetProvider(reportId);
            if (provider == null)
            {
                return doc.CreateNavigator().Select("/");
            }

            // This data is only tested for null here; CreateStatisticsDiagramImage queries the
            // provider again for the values it plots.
            var reportdata = provider.GetReport(_session, _customer, _checks);
            if (reportdata == null)
            {
                return doc.CreateNavigator().Select("/");
            }

            using (var sw = new StringWriter())
            {
                Image diagram = CreateStatisticsDiagramImage(provider);
                if (diagram == null)
                {
                    LogManager.GetLogger(provider.DisplayName).Error("Unable to create StatisticsDiagramImage.");
                }
                if (diagram != null)
                {
                    string imageId = reportId + ".diagram";
                    // The image is stored under reportId + ".diagram"; the stylesheet passes this
                    // id back to GetImageById to get its URL.
                    _images.AddImage(imageId, diagram);

                    var writer = new XmlTextWriter(sw);
                    writer.WriteStartElement("diagram");
                    writer.WriteAttributeString("image", imageId);
                    writer.WriteEndElement();

                    doc.LoadXml(sw.ToString());
                }
                return doc.CreateNavigator().Select("/");
            }
        }

        /// <summary>
        /// Writes one &lt;check&gt; per parameter, sorted by DataTime in ascending order. Dates use
        /// the current culture's short date format, and values use ToString.
        /// </summary>
        private XPathNodeIterator CreateStatistics(string reportId, string reportName, bool showDetails, IEnumerable<IReportParameter> reportParameters)
        {
            using (var sw = new StringWriter())
            {
                XmlWriter writer = new XmlTextWriter(sw);
                writer.WriteStartElement("statistics");
                writer.WriteAttributeString("id", reportId);
                writer.WriteAttributeString("name", reportName);
                writer.WriteAttributeString("showStatistics", true.ToString());
                writer.WriteAttributeString("showDetails", showDetails.ToString());

                foreach (var param in reportParameters.OrderBy(p => p.DataTime))
                {
                    writer.WriteStartElement("check");
                    writer.WriteAttributeString("date", param.DataTime.ToShortDateString());
                    writer.WriteAttributeString("parameter", param.Parameter.ToString());
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                var doc = new XmlDocument();
                doc.LoadXml(sw.ToString());
                return doc.CreateNavigator().Select("/");
            }
        }

        /// <summary>
        /// Writes a non-empty &lt;report&gt; element with the data count. Only from two data points
        /// up does it also reference a gradient image with the id providerId + ".report".
        /// </summary>
        private XPathNodeIterator CreateReport(IReportProvider provider, IReportParameter[] reportdata)
        {
            using (var sw = new StringWriter())
            {
                XmlWriter writer = new XmlTextWriter(sw);
                writer.WriteStartElement("report");
                writer.WriteAttributeString("isEmpty", false.ToString());
                writer.WriteAttributeString("id", provider.Id);
                writer.WriteAttributeString("name", provider.DisplayName);
                writer.WriteAttributeString("dataCount", reportdata.Length.ToString());

                if (reportdata.Length > 1)
                {
                    string reportImageId = provider.Id + ".report";
                    writer.WriteAttributeString("image", reportImageId);
                    // The image is drawn only once per id and reused by later calls. The check
                    // also keeps AddImage from being called with a duplicate key.
                    if (!_images.ContainsImage(reportImageId))
                    {
                        _images.AddImage(reportImageId, CreateReportImage(provider, reportdata));
                    }
                }

                writer.WriteEndElement();

                var doc = new XmlDocument();
                doc.LoadXml(sw.ToString());
                return doc.CreateNavigator().Select("/");
            }
        }

        /// <summary>
        /// Draws a date label whose anchor is pos. Near starts the text at pos.X, Center centres it
        /// on pos.X, and Far ends it there. For example, a 100-wide label at X=450 centred spans
        /// 400 to 500.
        /// </summary>
        private void DrawDate(Graphics g, IReportParameter param, PointF pos, bool shortDate, Font f, StringAlignment align)
        {
            string s = shortDate ? param.DataTime.ToString("MM/yy") : param.DataTime.ToShortDateString();
            var sf = new StringFormat { Alignment = align };
            RectangleF r = RectangleF.Empty;

            SizeF ss = g.MeasureString(s, f);
            switch (align)
            {
                case StringAlignment.Center:
                    r = new RectangleF(pos.X - ss.Width / 2.0f, pos.Y, ss.Width, ss.Height);
                    break;
                case StringAlignment.Far:
                    r = new RectangleF(pos.X - ss.Width, pos.Y, ss.Width, ss.Height);
                    break;
                case StringAlignment.Near:
                    r = new RectangleF(pos.X, pos.Y, ss.Width, ss.Height);
                    break;
            }

            g.DrawString(s, f, Brushes.Black, r, sf);
        }

        /// <summary>
        /// Draws a 900x90 legend strip. The top 45 rows form a horizontal colour gradient through
        /// each parameter's scale colour, and the lower half holds tick marks with dates. Returns
        /// null when the provider has no ReportScale.
        /// </summary>
        private Image CreateReportImage(IReportProvider provider, IReportParameter[] parameter)
        {
            if (provider.ReportScale == null)
            {
                return null;
            }

            const int RESX = 900;
            const int RESY = 90;

            Image img = new Bitmap(RESX, RESY);
            var lightRect = new Rectangle(0, 0, img.Width, img.Height / 2);
            Graphics g = Graphics.FromImage(img);

            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            g.SmoothingMode = SmoothingMode.HighQuality;

            g.Clear(Color.White);

            float alpha = 0;

            // Opacity rises by 255/44 per row, from 0 on the top row to 255 on row 44. For
            // example, row 10 gets alpha 57.95, truncated to 57.
            float alphaWidth = 255f / (lightRect.Height - 1);
            var f = new Font("Tahoma", 20);
            for (int i = 0; i < lightRect.Height; i++)
            {
                var rect = new Rectangle(0, i, lightRect.Width, 1);

                float aw = alpha;
                // The first three and last three rows stay fully opaque, which gives the band a
                // solid top and bottom edge.
                if (i >= 0 && i < 3 || i >= lightRect.Height - 3)
                {
                    aw = 255f;
                }

                // The brush's two end colours are the scale colours of the first and last value.
                // With one value both are the same, and the band is a single flat colour.
                using (var brush = new LinearGradientBrush(rect,
                                                           Color.FromArgb((int)aw, provider.ReportScale.GetValueColors(parameter[0].ScaleIndex)[0]),
                                                           Color.FromArgb((int)aw, provider.ReportScale.GetValueColors(parameter[parameter.Length - 1].ScaleIndex)[0]),
                                                           LinearGradientMode.Horizontal))
                {
                    if (parameter.Length >= 2)
                    {
                        var cb = new ColorBlend(parameter.Length);
                        float pos = 0;
                        // Stops are spaced evenly; with three values the positions are 0, 0.5 and
                        // 1. The last stop is forced to exactly 1 so float steps cannot fall short
                        // of the end.
                        float step = 1.0f / (parameter.Length - 1);
                        for (int c = 0; c < parameter.Length; c++)
                        {
                            cb.Positions[c] = (c == 0) ? 0 : (c == parameter.Length - 1) ? 1 : pos;
                            cb.Colors[c] = Color.FromArgb((int)aw, provider.ReportScale.GetValueColors(parameter[c].ScaleIndex)[0]);
                            pos += step;
                        }

                        if (parameter.Length <= MAX_DESCRIPTIONS)
                        {
                            for (int c = 0; c < parameter.Length; c++)
                            {
                                // Ticks run from y=57, which is 12 pixels below the band, up to
                                // y=48. The date is drawn starting at y=57, below the tick.
                                var pos1 = new PointF(lightRect.Width * cb.Positions[c], lightRect.Height + 12);

                                // X is moved one pixel in from either edge of the image so the
                                // 3-pixel tick is not clipped.
                                if (pos1.X == 0)
                                {
                                    pos1.X = 1;
                                }
                                else if (pos1.X == lightRect.Width)
                                {
                                    pos1.X -= 1;
                                }

                                using (Pen penBlack = new Pen(Color.FromArgb(66, 66, 66), 3.0f))
                                {
                                    g.DrawLine(penBlack, pos1, new PointF(pos1.X, pos1.Y - 9));
                                }
                                // The first label is left-aligned and the last right-aligned so
                                // that both stay inside the image; the labels in between are
                                // centred.
                                DrawDate(g, parameter[c], pos1, false, f, c == 0 ? StringAlignment.Near : c == parameter.Length - 1 ? StringAlignment.Far : StringAlignment.Center);
                            }
                        }
                        else
                        {
                            // Each of the four targets 0, 1/3, 2/3 and 1 is matched to the nearest
                            // stop. With seven values (stops 0, 1/6, ... 1), target 1/3 picks
                            // index 2.
                            for (int c = 0; c < MAX_DESCRIPTIONS; c++)
                            {
                                const float d = 1.0f / (MAX_DESCRIPTIONS - 1);
                                float val = c * d;
                                float diff = float.MaxValue;
                                int l = -1;
                                for (int k = 0; k < cb.Positions.Length; k++)
                                {
                                    float tmpDiff = Math.Abs(val - cb.Positions[k]);
                                    if (tmpDiff < diff)
                                    {
                                        diff = tmpDiff;
                                        l = k;
                                    }
                                }

                                if (l > -1)
                                {
                                    var pos1 = new PointF(lightRect.Width * cb.Positions[l], lightRect.Height + 12);

                                    if (pos1.X == 0)
                                    {
                                        pos1.X = 1;
                                    }
                                    else if (pos1.X == lightRect.Width)
                                    {
                                        pos1.X -= 1;
                                    }

                                    using (Pen penBlack = new Pen(Color.FromArgb(66, 66, 66), 3.0f))
                                    {
                                        g.DrawLine(penBlack, pos1, new PointF(pos1.X, pos1.Y - 9));
                                    }
                                    DrawDate(g, parameter[l], pos1, false, f, l == 0 ? StringAlignment.Near : l == parameter.Length - 1 ? StringAlignment.Far : StringAlignment.Center);
                                }
                            }
                        }
                        // Setting InterpolationColors replaces the two-colour gradient with the
                        // full per-value blend.
                        brush.InterpolationColors = cb;
                    }
                    g.FillRectangle(brush, rect);
                }
                alpha += alphaWidth;
            }

            // Vertical 3-pixel lines in the first and last colour mark the left and right ends of
            // the band.
            using (Pen p = new Pen(provider.ReportScale.GetValueColors(parameter[0].ScaleIndex)[0], 3.0f))
            {
                g.DrawLine(p, new Point(lightRect.X, lightRect.Y), new Point(lightRect.X, lightRect.Y + lightRect.Height));
            }

            using (Pen p = new Pen(provider.ReportScale.GetValueColors(parameter[parameter.Length - 1].ScaleIndex)[0], 3.0f))
            {
                g.DrawLine(p, new Point(lightRect.X + lightRect.Width - 2, lightRect.Y), new Point(lightRect.X + lightRect.Width - 2, lightRect.Y + lightRect.Height));
            }
            g.Dispose();

            return img;
        }

        /// <summary>
        /// Returns null when the chart renderer service is missing. Without provider axes it plots
        /// the raw values as a single curve; otherwise it adds one curve per axis. The chart is
        /// enlarged three times, so a 300x200 chart becomes 900x600.
        /// </summary>
        private Image CreateStatisticsDiagramImage(IReportProvider provider)
        {
            if (!Broker.ModuleBroker.Instance.ServiceAvailable("evmevio.chartrenderer"))
            {
                return null;
            }
            // The module service is a delegate whose invocation yields the renderer instance.
            var chartRenderer = (IChartRenderer)Broker.ModuleBroker.Instance.GetModuleService("evmevio.chartrenderer").DynamicInvoke();

            IReportParameter[] reportdata = provider.GetReport(_session, _customer, _checks);

            chartRenderer.IsXAxisDateType = true;
            if (provider.Axes == null || !provider.Axes.Any())
            {
                // CreateDynamicAxesChart gives a blank 10x10 image for empty or non-numeric data,
                // so reaching null here means the renderer itself returned nothing.
                var diagram = CreateDynamicAxesChart(reportdata, chartRenderer);
                if (diagram == null)
                {
                    LogManager.GetLogger(GetType()).Error("CreateDynamicAxesChart returned null! Reportdata-Info follows...");
                    foreach (IReportParameter rdi in reportdata)
                    {
                        if (rdi != null)
                        {
                            LogManager.GetLogger(GetType()).Error("ReportParameter Id:" + rdi.ReportParameterId + " type:" + rdi.ParameterType.ToString());
                        }
                        else
                        {
                            LogManager.GetLogger(GetType()).Error("ReportParameter was null!");
                        }
                    }
                    return null;
                }
                return diagram;
            }
            foreach (Modules.Axis axis in provider.Axes)
            {
                AddAxisToChart(axis, reportdata, chartRenderer);
            }

            // On a null chart the axis definitions are logged to help trace which settings
            // produced it.
            Image img = chartRenderer.CreateLineChart();
            if (img == null)
            {
                LogManager.GetLogger(GetType()).Error("ChartRenderer returned empty diagramm (null value). Axisdata follows...");
                if (provider == null)
                {
                    LogManager.GetLogger(GetType()).Error("provider==null!");
                    return null;
                }
                if (provider.Axes == null)
                {
                    LogManager.GetLogger(GetType()).Error("provider.Axes==null!");
                    return null;
                }
                if (provider.Axes.Count() == 0)
                {
                    LogManager.GetLogger(GetType()).Error("provider.Axes.Count()==0!");
                    return null;
                }
                foreach (Modules.Axis ax in provider.Axes)
                {
                    if (ax != null)
                    {
                        LogManager.GetLogger(GetType()).Error("Axis:" + ax.Text + " type:" + ax.Type +
                                                              " from:" + ax.From + " to:" + ax.To +
                                                              " divisions:" + ax.Divisions + " parameter:" + ax.Parameter);
                    }
                    else
                    {
                        LogManager.GetLogger(GetType()).Error("Axis was null!");
                    }
                }
                return null;
            }
            if (img.Width <= 0 || img.Height <= 0)
            {
                LogManager.GetLogger(GetType()).Error("Tried to scale a diagram with width=" + img?.Width + " and height=" + img.Height);
                return null;
            }
            return Resize(img, 3);
        }

        /// <summary>
        /// Adds one curve with dates on X. The axis Parameter "." plots the parameter value itself.
        /// Any other Parameter names a property that is read by reflection from each value; the
        /// value is 0 if that property is missing. The colour is an HTML colour string such as
        /// "#FF0000".
        /// </summary>
        private static void AddAxisToChart(Modules.Axis axis, IReportParameter[] reportdata, IChartRenderer chartRenderer)
        {
            IEnumerable<double> yValues;

            if (axis.Parameter == ".")
            {
                var list = new List<double>();
                foreach (object o in reportdata.Select(rd => rd.Parameter))
                {
                    if (o.GetType() == typeof(double))
                    {
                        list.Add((double)o);
                    }
                    else
                    {
                        // Non-double values are converted, so an int 5 or the string "5" becomes
                        // 5.0.
                        list.Add(Convert.ToDouble(o));
                    }
                }
                yValues = list;
            }
            else
            {
                var ydata = new List<double>();
                foreach (IReportParameter rdi in reportdata)
                {
                    var propertyInfo = rdi.Parameter.GetType().GetProperty(axis.Parameter);
                    if (propertyInfo == null)
                    {
                        ydata.Add(0d);
                    }
                    else
                    {
                        // This is an unboxing cast, so the property must hold a double; an int
                        // property throws InvalidCastException.
                        var val = (double)propertyInfo.GetValue(rdi.Parameter, null);
                        ydata.Add(val);
                    }
                }
                yValues = ydata;
            }

            chartRenderer.AddCurve(axis.Text,
                                    reportdata.Select(rd => rd.DataTime),
                                    yValues,
                                    ColorTranslator.FromHtml(axis.Color));
        }

        private static Image CreateDynamicAxesChart(IReportParameter[] reportdata, IChartRenderer chartRenderer)
        {
            if (reportdata == null || reportdata.Length == 0 || (reportdata.First()?.Parameter?.IsNumericType() != true))
            {
                return CreateEmptyImage();
            }
            IEnumerable<double> yData = reportdata.Select(reportParameter => Convert.ToDouble(reportParameter.Parameter));

            chartRenderer.AddCurve(string.Empty, reportdata.Select(rd => rd.DataTime), yData, Color.Black);
            return chartRenderer.CreateLineChart();
        }

        private static Image CreateEmptyImage()
        {
            Image retVal = new Bitmap(10, 10, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            using (var graphics = Graphics.FromImage(retVal))
            {
                graphics.FillRectangle(Brushes.White, 0, 0, 10, 10);
            }
            return retVal;
        }

        /// <summary>
        /// Returns null for null. It returns the input unchanged for a zero-sized image or a NaN or
        /// zero scale. Otherwise it returns a new bitmap and disposes the input, so the caller must
        /// not use the original afterwards.
        /// </summary>
        public static Image Resize(Image image, double scale)
        {
            if (image == null) return null;

            if (image.Width < 1 || image.Height < 1) return image;

            if (double.IsNaN(scale) || scale == 0) return image;

            var newWidth = (int)(image.Width * scale);
            var newHeight = (int)(image.Height * scale);
            // Truncation can yield 0; for example, 0.1 times 5 pixels gives 0, which is raised to
            // 1 so the Bitmap constructor accepts it.
            if (newWidth < 1) newWidth = 1;
            if (newHeight < 1) newHeight = 1;

            var newImage = new Bitmap(newWidth, newHeight);
            using (Graphics gr = Graphics.FromImage(newImage))
                gr.DrawImage(image, new Rectangle(0, 0, newWidth, newHeight));
            image.Dispose();
            return newImage;
        }
    }
}
