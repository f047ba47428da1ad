using EvmeVio.Application.Broker;
using EvmeVio.GUI.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using log4net;
using ZedGraph;

namespace EvmeVio.Application.Interfaces.ChartRenderer
{
    /// <summary>
    /// Holds one ZedGraph pane that collects curves until a chart is created. Each create call
    /// clears its axes and curves afterwards, so curves added before one render never appear in the
    /// next.
    /// </summary>
    public class ChartRenderer : IChartRenderer
    {
        Size _imageSize;
        float _dimensions;
        string _yAxisTitle;

        readonly GraphPane _pane = new GraphPane();

        /// <summary>
        /// Gets or sets a value indicating whether the graph is to have a
        /// square border.
        /// </summary>
        public bool Border { get; set; } = true;

        /// <summary>
        /// Gets or sets a value indicating whether the font size must be
        /// changed if the image size changes.
        /// </summary>
        public bool ZoomFont { get; set; } = true;

        /// <summary>
        /// Gets or sets a value indicating whether the curve line width must
        /// be changed if the image size changes.
        /// </summary>
        public bool ZoomPen { get; set; } = true;

        /// <summary>
        /// Creates new instance of <see cref="ChartRenderer"/>
        /// </summary>
        public ChartRenderer()
        {
            // A new GraphPane starts with a default Y and Y2 axis. Clearing both lists means the
            // only value axes are the ones AddCurve adds, one per series.
            _pane.Y2AxisList?.Clear();
            _pane.YAxisList?.Clear();
        }

        /// <summary>
        /// Gets or sets the title for this chart.
        /// </summary>
        public string Title
        {
            get => _pane.Title.Text;
            set => _pane.Title.Text = value;
        }

        /// <summary>
        /// Gets or sets the label on the horizontal axis in the chart.
        /// </summary>
        public string XAxisLabel
        {
            get => _pane.XAxis.Title.Text;
            set => _pane.XAxis.Title.Text = value;
        }

        /// <summary>
        /// Gets or sets the label on the vertical axis for this chart.
        /// </summary>
        public string YAxisTitle
        {
            get => _pane.YAxisList.Count > 0 ? _pane.YAxis.Title.Text : _yAxisTitle;
            set
            {
                _yAxisTitle = value;
                if (_pane.YAxisList.Count > 0)
                    _pane.YAxis.Title.Text = value;
            }
        }

        /// <summary>
        /// Set the graph type to Date type
        /// </summary>
        public bool IsXAxisDateType
        {
            get => (_pane.XAxis.Type == AxisType.Date);
            set
            {
                // Set the type to date type
                if (value)
                    SetDateType();
            }
        }

        /// <summary>
        /// Gets or sets the size of the image that will be rendered when using
        /// the desired format.
        /// </summary>
        public Size ImageSize
        {
            get => _imageSize;
            set
            {
                _imageSize = value;
                // The pane rectangle sets the bitmap size in RenderToImage, so an ImageSize left
                // at zero gives a zero-sized bitmap.
                _pane.Rect = new RectangleF(0, 0, _imageSize.Width,
                    _imageSize.Height);
            }
        }

        /// <summary>
        /// Gets or sets a value between 0.1 and 1.0 to specify the size of
        /// small text in relation to medium and large text.
        /// </summary>
        public float Dimensions
        {
            get => _dimensions;
            set
            {
                _dimensions = value;
                // ZedGraph scales font and pen sizes against BaseDimension when IsFontsScaled or
                // IsPenWidthScaled is on.
                _pane.BaseDimension = value;
            }
        }

        /// <summary>
        /// Puts the series on a new left-hand axis.
        /// </summary>
        public void AddCurve(string label, IEnumerable<DateTime> xValues,
            IEnumerable<double> yValues, Color color)
        {
            AddCurve(label, xValues, yValues, color, false);
        }


        /// <summary>
        /// Add curve item to chart using multiple y axes.
        /// </summary>
        public void AddCurve(string label, IEnumerable<DateTime> xValues,
            IEnumerable<double> yValues, Color color, bool right)
        {
            try
            {
                // Reuses the array when the caller passed one, so the sequence is not enumerated
                // twice.
                var yReadings = yValues as double[] ?? yValues.ToArray();
                // An empty series adds neither an axis nor a curve.
                if (yReadings.Length == 0)
                    return;

                // Each series gets its own axis, titled with the series label and colored like its
                // curve. The returned index ties the curve to that axis.
                var yAxisIndex = right ? _pane.AddY2Axis(label) : _pane.AddYAxis(label);
                if (right)
                {
                    // Y2Axis is the first right-hand axis. It is made visible so that right-hand
                    // axes are drawn.
                    _pane.Y2Axis.IsVisible = true;
                    _pane.Y2AxisList[yAxisIndex].Color = color;
                }
                else
                    _pane.YAxisList[yAxisIndex].Color = color;

                // Only the date part is kept, so readings from the same day share one x position.
                // The x and y arrays are paired by position.
                var dataSet = new LineItem(label, xValues.Select(x => (double)new XDate(x.Year, x.Month, x.Day)).ToArray(),
                    yReadings.ToArray(), color, SymbolType.Circle)
                    {
                        YAxisIndex = yAxisIndex,
                        IsY2Axis = right,
                        Color = color
                    };
                _pane.CurveList.Add(dataSet);
            }
            catch (Exception e)
            {
                // On failure the error is logged and the curve is skipped without throwing, so the
                // caller still gets a chart of the other series.
                LogManager.GetLogger(typeof(ChartRenderer)).Error("Unable to render \"" + label + "\": ", e);
            }
        }

        /// <summary>
        /// To create a chart.
        /// </summary>
        /// <returns>
        /// Chart as <see cref="Image"/>, or null if there are no curves
        /// </returns>
        public Image CreateLineChart()
        {
            return DoCreateLineChart(false);
        }

        /// <summary>
        /// Returns null when no curves were added. After rendering, the axes and curves are
        /// cleared, so the pane keeps only title, labels and settings for the next call.
        /// </summary>
        private Image DoCreateLineChart(bool forPrint)
        {
            if (_pane == null || _pane.GraphObjList == null)
                return null;

            if (_pane.CurveList == null || _pane.CurveList.Count < 1)
                return null;

            // ZedGraph needs a left-hand axis, so a hidden one is added when all curves are on the
            // right.
            if (_pane.YAxisList.Count == 0)
                _pane.YAxisList[_pane.AddYAxis(null)].IsVisible = false;

            //Update graph axis and render - based on available xValues
            if (CheckAxisChange(_pane.CurveList))
                _pane.AxisChange();

            // The design step resets the title, border and font scaling, so Border, ZoomFont and
            // ZoomPen must be applied after it to take effect.
            if (forPrint)
                Helper.DesignPaneForPrinting(_pane, true);
            else
                Helper.DesignPaneForScreen(_pane);

            _pane.Border.IsVisible = Border;
            _pane.IsFontsScaled = ZoomFont;
            _pane.IsPenWidthScaled = ZoomPen;

            var image = Helper.RenderToImage(_pane, forPrint);
            _pane.YAxisList?.Clear();
            _pane.Y2AxisList?.Clear();
            _pane.CurveList?.Clear();

            return image;
        }

        /// <summary>
        /// Returns true only when every curve has at least one point. An empty list also returns
        /// true.
        /// </summary>
        bool CheckAxisChange(CurveList curveList)
        {
            foreach (var curve in curveList)
            {
                if (curve.Points.Count <= 0)
                    return false;
            }
            return true;
        }

        public Image CreateLineChartForPrint()
        {
            return DoCreateLineChart(true);
        }

        /// <summary>
        /// Set the required properities for a time chart
        /// </summary>
        void SetDateType()
        {
            // Puts minor tics on days and major tics on months, with a fixed day and short month
            // label in place of ZedGraph's automatic format.
            _pane.XAxis.Type = AxisType.Date;
            _pane.XAxis.Scale.MinorUnit = DateUnit.Day;
            _pane.XAxis.Scale.MajorUnit = DateUnit.Month;
            _pane.XAxis.Scale.FormatAuto = false;
            _pane.XAxis.Scale.Format = "dd MMM";
            // This is overwritten by the Border property when a chart is created.
            _pane.Border.IsVisible = false;
        }
    }

    public class ChartRendererInterface : BaseEvmeVioInterface
    {

        /// <summary>
        /// Each service request builds a fresh ChartRenderer, so callers do not share curves or
        /// settings.
        /// </summary>
        readonly ChartRenderer _chartRenderer = new ChartRenderer();

        public override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService("evmevio.chartrenderer", new Func<IChartRenderer>(() => new ChartRenderer()));
            base.RegisterWatchers(broker);
        }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
        }

        protected override void StartUpService()
        {
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
        }

        protected override void ShutDownService()
        {
        }

        protected override void CleanUp()
        {
        }
    }
}
