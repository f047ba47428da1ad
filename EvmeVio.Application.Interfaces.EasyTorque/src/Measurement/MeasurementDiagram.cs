/*
 * Draws a chart of measured points for a left-or-single series and a right series, with a marker
 * position and an optional countdown image, all painted by the control itself. A measuring worker
 * feeds it through ShowMeasurement and SetCountdown. These change the shared state under _lockObj
 * and then ask for a repaint on the control's thread. OnPaint takes the same lock, clears the
 * surface, hands the whole state to DiagramRenderer.RenderCoordSystem and overlays the countdown
 * image. The range list and both point lists are returned by reference, so changes made through
 * them show on the next paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Interfaces.EasyTorque.Properties;
using EvmeVio.GUI.Style;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
    public class MeasurementDiagram : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MeasurementDiagram));
        /// <summary>
        /// Passed to the renderer on every paint; callers fill it through ColoredRanges, which
        /// returns this same list.
        /// </summary>
        private readonly List<DiagramRenderer.ColoredRange> _ranges = new List<DiagramRenderer.ColoredRange>();
        private System.ComponentModel.IContainer components;
        private bool _fastRendering;
        private List<PointF> _measurePointsLeftOrSingle = new List<PointF>();
        private List<PointF> _measurePointsRight = new List<PointF>();
        private TonusMeasurementSide _measurementSide;
        /// <summary>
        /// Only values above 0 show an image, so both the initial -1 and 0 show none.
        /// </summary>
        private double _countDown = -1;
        /// <summary>
        /// The only axis bound that is not a fixed literal in OnPaint; it stays 50 until Maximum is
        /// set.
        /// </summary>
        private double _maximum = 50;
        /// <summary>
        /// Starts at -1, the same value ResetMarker restores.
        /// </summary>
        private double _xValue = -1;
        /// <summary>
        /// Guards the points, marker, countdown and maximum, which the worker changes on its own
        /// thread while OnPaint reads them.
        /// </summary>
        private object _lockObj = new object();

        public MeasurementDiagram()
        {
            // With AllPaintingInWmPaint and the empty OnPaintBackground, each double-buffered
            // frame is drawn once, entirely from OnPaint.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();

            // Without a running application instance the config is not read, so _fastRendering
            // stays false and antialiasing stays on.
            if (EvmeVioApplication.Instance != null)
            {
                var config = Config.Instance;
                if (config != null)
                {
                    _fastRendering = config.UseFastRendering;
                } 
            } 
        }

        public double Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                lock (_lockObj)
                {
                    _maximum = value;
                }
                Invalidate();
            }
        }

        public List<DiagramRenderer.ColoredRange> ColoredRanges
        {
            get { return _ranges; }
        }
        public List<PointF> MeasuringPointsLeftOrSingle
        {
            get { return _measurePointsLeftOrSingle; }
        }
        public List<PointF> MeasuringPointsRight
        {
            get { return _measurePointsRight; }
        }

        /// <summary>
        /// OnPaint clears the whole surface with BackColor before drawing, so a separate background
        /// pass would only paint it twice.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Do not allow the background to be painted
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Held for the whole render so ShowMeasurement cannot add points while the renderer
            // walks the lists.
            lock (_lockObj)
            {
                Graphics g = e.Graphics;
                g.Clear(BackColor);
                if (!_fastRendering)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                }
                try
                {
                    // The plot area is inset from the control bounds: on a 541 by 451 control it
                    // starts at (50, 20) and is 441 by 401, leaving 50 px on the right and 30 px
                    // at the bottom.
                    DiagramRenderer.RenderCoordSystem(g,
                                                      new Rectangle(0, 0, Width,
                                                                    Height),
                                                      0, 500, 100, 0.01, "sec", 0, _maximum, 50, 1,
                                                      "N",
                                                      new Rectangle(50, 20, Width - 100, Height - 50),
                                                      _ranges, Color.Black, Color.LightGray,
                                                      EvmeVioStyle.Red, _measurementSide,
                                                      _measurePointsLeftOrSingle,
                                                      _measurePointsRight, false,
                                                      DiagramRenderer.LineType.Linear, _xValue);
                    if (_countDown > 0)
                    {
                        // The resource name is built from the count, so a countdown of 3 loads
                        // "messung_go3"; if no image matches, nothing is drawn.
                        var img = Properties.Resources.ResourceManager.GetObject("messung_go" + _countDown) as Image;
                        if (img != null)
                            g.DrawImage(img, (Width - img.Width) / 2, (Height - img.Height) / 2);
                    }
                }
                catch (Exception ex)
                {
                    // Render errors are logged and swallowed so a failed frame does not throw out
                    // of the paint handler; the next Invalidate tries again.
                    Logger.Error(ex);
                }
            }
        }

        public void ResetMarker()
        {
            lock (_lockObj)
            {
                // No repaint is requested here, so the old marker stays on screen until the next
                // paint.
                _xValue = -1;
            }
        }

        public TonusMeasurementSide SetMeasurementSide
        {
            set { _measurementSide = value; }
        }

        public void ShowMeasurement(double xMarker, double LeftOrSingleValue, double rightValue)
        {
            lock (_lockObj)
            {
                _xValue = xMarker;
                // -1 means no value for that side: ShowMeasurement(2.5, 30, -1) moves the marker
                // to 2.5 and adds (2.5, 30) to the left-or-single list only.
                if (LeftOrSingleValue != -1)
                {
                    _measurePointsLeftOrSingle.Add(new PointF((float)xMarker, (float)LeftOrSingleValue));
                }
                if (rightValue != -1)
                {
                    _measurePointsRight.Add(new PointF((float)xMarker, (float)rightValue));
                }
            }
            // Invalidate is called outside the lock so the repaint can take it; from the measuring
            // worker it is handed to the control's thread.
            InvalidateOnOwnThread();
        }

        public void SetCountdown(int countDown)
        {
            lock (_lockObj)
            {
                _countDown = countDown;
            }
            InvalidateOnOwnThread();
        }

        /// <summary>
        /// The measuring worker adds points and counts down on its own thread; the repaint is asked
        /// for on the control's thread, which alone paints the double buffer.
        /// </summary>
        private void InvalidateOnOwnThread()
        {
            // BeginInvoke queues the call and returns at once, so the worker does not wait for the
            // UI thread.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MeasurementDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "MeasurementDiagram";
            this.Size = new System.Drawing.Size(541, 451);
            this.ResumeLayout(false);
        }
    }
}
