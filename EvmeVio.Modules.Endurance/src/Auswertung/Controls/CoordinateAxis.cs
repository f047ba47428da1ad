using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.Modules.Endurance.Auswertung.Controls
{
    /// <summary>
    /// a class that describes a coordinate axis of the chart
    /// </summary>
    class CoordinateAxis
    {
        internal enum AxisTypes : int { Horizontal, Vertical }
        internal enum VerticalAxisPositions { Left, Right }
        internal enum PositionsOfSubdivisions { ToHigherCoordinates, ToLowerCoordinates }

        Graphics _canvas;
        Rectangle _clippingRectangle;
        string _iD;

        /// <summary>
        /// The ID is fixed at construction and is exposed read-only.
        /// </summary>
        public CoordinateAxis(String iD) // Konstruktor
        {
            _iD = iD;
        }

        public string ID
        {
            get { return _iD; }
        }
        AxisTypes AxisType { get; set; }
        VerticalAxisPositions VerticalAxisPosition { get; set; }
        public bool DrawArrow { get; set; }
        public Rectangle DrawingRectangle { get; private set; }
        public PositionsOfSubdivisions PositionOfSubDivisions { get; set; }
        public Color Color { get; set; }
        public float PenWidth { get; set; }
        /// <summary>
        /// high end value on either axis
        /// </summary>
        public double HighEndValue { get; set; }
        /// <summary>
        /// low end value on either axis
        /// </summary>
        public double LowEndValue { get; set; }
        public int HighEndCoordinate { get; set; }
        public int LowEndCoordinate { get; set; }
        /// <summary>
        /// calculated value that is needed to convert screen coordinates to values. 
        /// </summary>
        public double ValuePerPixel { get; private set; }
        /// <summary>
        /// screen coordinate at which the axis line is drawn
        /// </summary>
        public int AxisPosition { get; set; }
        /// <summary>
        /// minimal distance between the divisions
        /// </summary>
        public int StandardSpace { get; set; }
        /// <summary>
        /// distance between two divisions in the value of the axis
        /// </summary>
        public int ValuePerDivision { get; set; }
        /// <summary>
        /// ammount of subdivisions between two divisions
        /// </summary>
        public int SubDivisions { get; set; }
        /// <summary>
        /// space that is left blank when no drawing shall occur (i.e. dash) or length of a dash 
        /// </summary>
        public int DashLength { get; set; }
        /// <summary>
        /// Unit of the axis that is displayed next to the label
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// Font in which the units of this axis shall be rendered
        /// </summary>
        public Font UnitFont { get; set; }
        /// <summary>
        /// whether the unit text shall be rendered
        /// </summary>
        public bool RenderUnit { get; set; }
        /// <summary>
        /// Label of the axis
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// Font to render the axis label
        /// </summary>
        public Font LabelFont { get; set; }
        /// <summary>
        /// whether the label text shall be rendered
        /// </summary>
        public bool RenderLabel { get; set; }
        /// <summary>
        /// height of the label measured
        /// </summary>
        public float LabelHeight
        {
            get { return _canvas.MeasureString(Label, LabelFont).Height; }
        }
        /// <summary>
        /// width of the label measured
        /// </summary>
        public float LabelWidth
        {
            get { return _canvas.MeasureString(Label, LabelFont).Width; }
        }
        /// <summary>
        /// height of the unit measured
        /// </summary>
        public float UnitHeight
        {
            get { return _canvas.MeasureString(Unit, UnitFont).Height; }
        }
        /// <summary>
        /// width of the unit measured
        /// </summary>
        public float UnitWidth
        {
            get { return _canvas.MeasureString(Unit, UnitFont).Width; }
        }

        /// <summary>
        /// Drawing steps run in the order axis, divisions, labels. Any exception turns into false,
        /// so a failed draw can leave a partly drawn axis behind. The Graphics and rectangle are
        /// kept for the measuring properties, which throw until Render has run.
        /// </summary>
        public bool Render(Graphics graphicsObject, Rectangle clippingRectangle)
        {
            try
            {
                _canvas = graphicsObject;
                _clippingRectangle = clippingRectangle;

                RenderAxis();
                RenderDivisions();
                RenderLabels();
            }
            catch (Exception)
            {
                return false; // error: unable to render in provided rectangle
            }
            return true; // everything ok. Rendering completed.
        }

        /// <summary>
        /// computes a ratio used to calculate coordinates in the diagram
        /// </summary>
        /// <returns>true if the values are meaningfull, false if not</returns>
        public bool CalculateCoordinateTranslationConstants()
        {
            // Equal end values or equal end coordinates would give a zero ratio or a division by
            // zero. The method returns false in that case and leaves ValuePerPixel unchanged, so
            // it must be called and checked before converting.
            if (HighEndValue == LowEndValue || HighEndCoordinate == LowEndCoordinate)
                return false;

            // Despite its name, this ratio is value span over pixel span. For values 0..200 on
            // coordinates 400..0 it is 200 / -400 = -0.5, with the sign carrying the screen's
            // downward y axis.
            ValuePerPixel = (HighEndValue - LowEndValue) / (HighEndCoordinate - LowEndCoordinate);
            return true;
        }

        /// <summary>
        /// converts a value to a screen coordinate
        /// </summary>
        /// <remarks>WARNING: only valid for the y axis of the chart where the screen and the diagram coordinate systems' y axes have different orientations</remarks>
        /// <param name="value">value to convert</param>
        /// <returns>screen coordinate with y axis pointing down</returns>
        public double ValueToCoordinate(double value)
        {
            // With ValuePerPixel stored as value per pixel, this divides by it. For the example
            // above, value 100 gives (100-0)/-0.5+400 = 200, the midpoint.
            return (value - LowEndValue) / ValuePerPixel + LowEndCoordinate;
        }

        /// <summary>
        /// converts a screen coordinate to a value
        /// </summary>
        /// <param name="coordinate">screen coordinate with y axis pointing down</param>
        /// <remarks>
        ///  WARNING: only valid for the y axis of the chart where the screen and the diagram coordinate systems' y axes have different orientations
        /// </remarks>
        /// <returns>diagram coordinate with y axis pointing up</returns>
        public double CoordinateToValue(int coordinate)
        {
            // A zero ratio, for example before the constants have been calculated, yields 0
            // instead of infinity.
            if (ValuePerPixel == 0) return 0.0;
            // This multiplies by the same ratio, so it is the inverse of ValueToCoordinate. With
            // the example, coordinate 200 gives (200-400)*-0.5+0 = 100.
            return (coordinate - LowEndCoordinate) * ValuePerPixel + LowEndValue;
        }

        /// <summary>
        /// renders the labels of this axis according to their position in the chart
        /// </summary>
        void RenderLabels()
        {
            using (Brush textBrush = new SolidBrush(this.Color))
            {
                SizeF labelSize = _canvas.MeasureString(Label, LabelFont);
                // The label, a single space and the unit are measured together so that label and
                // unit fit side by side to the left of the clipping rectangle.
                SizeF oneSpaceSize = _canvas.MeasureString(" ", LabelFont);
                SizeF unitSize = _canvas.MeasureString(Unit, UnitFont);
                float width = labelSize.Width + oneSpaceSize.Width + unitSize.Width;

                switch (this.AxisType)
                {
                    case (AxisTypes.Horizontal):
                        // The y position is taken from the rectangle height without adding its Y
                        // offset, so the text only sits at the bottom when the rectangle starts at
                        // y = 0.
                        _canvas.DrawString(Label, LabelFont, textBrush, _clippingRectangle.X - width, (float)(_clippingRectangle.Height - this.LabelFont.Height));
                        _canvas.DrawString(Unit, UnitFont, textBrush, _clippingRectangle.X - unitSize.Width, (float)(_clippingRectangle.Height - this.UnitFont.Height));
                        break;
                    case (AxisTypes.Vertical):
                        // The wider of label and unit decides the horizontal offset for the
                        // vertical axis.
                        float width2 = (labelSize.Width > unitSize.Width) ? labelSize.Width : unitSize.Width;
                        switch (this.VerticalAxisPosition)
                        {
                            case (VerticalAxisPositions.Left):
                                _canvas.DrawString(Label, LabelFont, textBrush, _clippingRectangle.X + width2 + this.StandardSpace, (float)(_clippingRectangle.Y));
                                // The second line is drawn one and a half label-font heights below
                                // the first, truncated to whole pixels, and it draws the Unit.
                                _canvas.DrawString(Unit, UnitFont, textBrush, _clippingRectangle.X + width2 + this.StandardSpace, (float)(_clippingRectangle.Y + (int)(this.LabelFont.Height * 1.5)));
                                break;
                            case (VerticalAxisPositions.Right):
                                _canvas.DrawString(Label, LabelFont, textBrush, _clippingRectangle.X + _clippingRectangle.Width - width2, (float)(_clippingRectangle.Y));
                                _canvas.DrawString(Unit, UnitFont, textBrush, _clippingRectangle.X + _clippingRectangle.Width - width2, (float)(_clippingRectangle.Y + (int)(this.LabelFont.Height * 1.5)));
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// renders the divisions on this axis
        /// </summary>
        void RenderDivisions()
        {
        }

        /// <summary>
        /// renders the line representing this axis
        /// </summary>
        void RenderAxis()
        {
            // For a vertical axis the x value is the fixed AxisPosition and the line spans Low to
            // HighEndCoordinate along y; for a horizontal axis the roles of x and y are exchanged.
            Point p = (this.AxisType == AxisTypes.Vertical) ? new Point(this.AxisPosition, this.HighEndCoordinate) : new Point(this.HighEndCoordinate, this.AxisPosition);
            using (Pen pen = new Pen(this.Color, this.PenWidth))
            {
                switch (this.AxisType)
                {
                    case (AxisTypes.Vertical):
                        _canvas.DrawLine(pen, new Point(this.AxisPosition, this.LowEndCoordinate), p);
                        if (this.DrawArrow)
                        {
                            // The arrowhead arms are 5 pixels to each side and 5 pixels back from
                            // the tip.
                            _canvas.DrawLine(pen, p, new Point(p.X - 5, this.HighEndCoordinate - 5));
                            _canvas.DrawLine(pen, p, new Point(p.X + 5, this.HighEndCoordinate - 5));
                        }
                        break;
                    case (AxisTypes.Horizontal):
                        // This case uses AxisPosition as y and draws the line along x, ending in
                        // point p from above.
                        _canvas.DrawLine(pen, new Point(this.LowEndCoordinate, this.AxisPosition), p);
                        if (this.DrawArrow)
                        {
                            // The arrow arms are measured from HighEndCoordinate on x, matching
                            // p's X and the line drawn just before.
                            _canvas.DrawLine(pen, p, new Point(this.HighEndCoordinate - 5, p.Y - 5));
                            _canvas.DrawLine(pen, p, new Point(this.HighEndCoordinate - 5, p.Y + 5));
                        }
                        break;
                }
            }
        }

    }
}
