/*
 * Draws a line chart with GDI+: tinted horizontal bands, two axes with ticks, labels and grid
 * lines, up to two data series and an optional vertical marker. RenderCoordSystem derives
 * pixel-per-unit factors from the plot rectangle and the value ranges. It passes them, with the
 * rectangle's edges, to private helpers called in paint order, so bands lie beneath the axes and
 * the series and marker come last. The x-axis helper collects placed label boxes so it can stagger
 * or drop labels that would overlap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
	public static class DiagramRenderer
	{
		/// <summary>
		/// Needs x_max above x_min, y_max above y_min and positive steps, because the factors
		/// divide by the ranges and the tick loops advance by the steps. Example: a 400-pixel-wide
		/// plot for 0 to 20 gives x_factor 20, so X 5 lands 100 pixels right of the left edge.
		/// </summary>
		public static void RenderCoordSystem(
			Graphics g, Rectangle clip,
			double x_min, double x_max, double x_step, double unitScaleX, string unitTextX,
			double y_min, double y_max, double y_step, double unitScaleY, string unitTextY,
			Rectangle system, List<ColoredRange> coloredRanges, Color foreColor, Color foreColorLight, Color rightColor,
			TonusMeasurementSide measurementSide, List<PointF> pointsLeftOrSingle, List<PointF> pointsRight, bool drawPoints, LineType lineType, double xMarker)
		{
			Font font = new Font("Tahoma", 8, FontStyle.Regular);

			double x_units = x_max - x_min;
			double y_units = y_max - y_min;

			double x_factor = (double)system.Width / x_units;
			double y_factor = (double)system.Height / y_units;

			int top = system.Y;
			int left = system.X;
			int bottom = system.Y + system.Height;
			int right = system.X + system.Width;
			int unitLine = 5;

			using (var forePen = new Pen(foreColor))
			using (var forePenRight = new Pen(rightColor))
			using (var foreLightPen = new Pen(foreColorLight))
			{
				system = DrawColoredRanges(g, system, coloredRanges, y_factor, left, bottom);

				DrawSystemLines(g, top, left, bottom, right, unitLine, forePen);
				var xRects = new List<Rectangle>();

				foreColor = DrawXAxisUnits(g, x_min, x_step, unitScaleX, foreColor, font, x_units, x_factor, left, right, bottom, unitLine, forePen, xRects, unitTextX);
				DrawYAxisUnits(g, y_min, y_step, unitScaleY, ref system, ref foreColor, font, y_units, y_factor, left, right, top, bottom, unitLine, forePen, foreLightPen, unitTextY);

				List<PointF> renderPointsLeftOrSingle = new List<PointF>();
				// Points are scaled from zero without subtracting x_min or y_min, which only
				// offset the printed labels. Y is subtracted from bottom because screen y grows
				// downward.
				foreach (var pointF in pointsLeftOrSingle)
				{
					PointF p = new PointF((float)(left + pointF.X * x_factor), (float)(bottom - pointF.Y * y_factor));
					renderPointsLeftOrSingle.Add(p);
				}
				List<PointF> renderPointsRight = new List<PointF>();
				foreach (var pointF in pointsRight)
				{
					PointF p = new PointF((float)(left + pointF.X * x_factor), (float)(bottom - pointF.Y * y_factor));
					renderPointsRight.Add(p);
				}
				
				// The left or single series is drawn whenever the configured device is EasyTorque,
				// whatever the side; otherwise only for Both, Left or Undefined. The right series
				// needs Both or Right.
				if (Config.Instance.DeviceType == TonusDeviceTypeEnum.EasyTorque || measurementSide == TonusMeasurementSide.Both || measurementSide == TonusMeasurementSide.Left || measurementSide == TonusMeasurementSide.Undefined)
				{
					DrawDiagramLine(g, lineType, forePen, renderPointsLeftOrSingle);
					DrawDiagramPoints(g, drawPoints, forePen, renderPointsLeftOrSingle);
				}
				if (measurementSide == TonusMeasurementSide.Both || measurementSide == TonusMeasurementSide.Right)
				{
					DrawDiagramLine(g, lineType, forePenRight, renderPointsRight);
					DrawDiagramPoints(g, drawPoints, forePenRight, renderPointsRight);
				}

				// A marker at zero or below is skipped.
				if (xMarker > 0)
				{
					double xPos = xMarker*x_factor;

					g.DrawLine(forePen,
						new Point((int)(left + xPos), top),
						new Point((int)(left + xPos), bottom));
				}
			}
		}

		/// <summary>
		/// Each point becomes a 4-pixel circle centred on it and filled white, drawn over the line.
		/// </summary>
		private static void DrawDiagramPoints(Graphics g, bool drawPoints, Pen forePen, List<PointF> renderPoints)
		{
			if (drawPoints)
			{
				foreach (var renderPoint in renderPoints)
				{
					RectangleF pointRect = new RectangleF((float) (renderPoint.X - 2), (float) (renderPoint.Y - 2), 4, 4);
					g.FillEllipse(Brushes.White, pointRect);
					g.DrawEllipse(forePen, pointRect);
				}
			}
		}

		/// <summary>
		/// Linear joins neighbouring points with straight segments, Curve passes all points to one
		/// DrawCurve spline, and None draws nothing; a single point never yields a line.
		/// </summary>
		private static void DrawDiagramLine(Graphics g, LineType lineType, Pen forePen, List<PointF> renderPoints)
		{
			if (renderPoints.Count > 0)
			{
				switch (lineType)
				{
					case LineType.Linear:
					{
						for (int index = 0; index < renderPoints.Count - 1; index++)
						{
							g.DrawLine(forePen, renderPoints[index], renderPoints[index + 1]);
						}
						break;
					}
					case LineType.Curve:
					{
						if (renderPoints.Count > 1)
							g.DrawCurve(forePen, renderPoints.ToArray());
						break;
					}
				}
			}
		}

		/// <summary>
		/// Example: y_min 0, y_max 100, y_step 20 and height 200 give y_factor 2, so tick 20 sits
		/// 40 pixels above bottom with a light grid line across the plot; the zero row is the x
		/// axis and gets no grid line.
		/// </summary>
		private static void DrawYAxisUnits(
			Graphics g,
			double y_min, double y_step, double unitScaleY, ref Rectangle system, ref Color foreColor, Font f, double y_units, double y_factor,
			int left,
			int right,
			int top,
			int bottom,
			int unitLine,
			Pen forePen,
			Pen foreLightPen, string unitTextY)
		{
			SizeF strFYSize = g.MeasureString(unitTextY, f);
			g.DrawString(unitTextY, f, new SolidBrush(foreColor),
			             left - strFYSize.ToSize().Width/2, top - 5 - f.Height);


			for (double y = 0; y <= y_units; y += y_step)
			{
				int x1 = left;
				int y1 = bottom - (int) Math.Round(y*y_factor, 0);

				if (y != 0)
					g.DrawLine(foreLightPen,
					           new Point(x1, y1),
					           new Point(x1 + system.Width, y1));

				g.DrawLine(forePen,
				           new Point(x1 - unitLine, y1),
				           new Point(x1, y1));

				string uy = ((y_min + y)*unitScaleY).ToString();
				SizeF strYSize = g.MeasureString(uy, f);
				g.DrawString(uy, f, new SolidBrush(foreColor),
				             x1 - strYSize.ToSize().Width - 7, y1 - strYSize.ToSize().Height/2);
			}


		}


		/// <summary>
		/// The label adds x_min and applies unitScaleX: x 2 with x_min 1 and scale 10 reads 30.
		/// foreColor comes back as it was passed.
		/// </summary>
		private static Color DrawXAxisUnits(
			Graphics g,
			double x_min, double x_step, double unitScaleX,
			Color foreColor, Font f,
			double x_units,
			double x_factor,
			int left,
			int right,
			int bottom,
			int unitLine,
			Pen forePen, List<Rectangle> xRects, string unitTextX)
		{
			g.DrawString(unitTextX, f, new SolidBrush(foreColor), right + 5, bottom - f.Height/2);

			for (double x = 0; x <= x_units; x += x_step)
			{
				int x1 = left + (int) (x*x_factor);
				int y1 = bottom;

				g.DrawLine(forePen, new Point(x1, y1), new Point(x1, y1 + unitLine));

				string ux = ((x + x_min)*unitScaleX).ToString();
				SizeF strXSize = g.MeasureString(ux, f);

				// The box is centred under the tick and is 10 pixels wider than the text, which
				// keeps neighbouring labels apart.
				var rect =
					new Rectangle(
						x1 - strXSize.ToSize().Width/2,
						y1 + 7,
						strXSize.ToSize().Width + 10,
						strXSize.ToSize().Height);

				// On the first overlap the box drops one font height plus 2 into a second row; if
				// it still touches any placed box it is discarded. Dense ticks therefore alternate
				// between rows, and some go unlabelled.
				foreach (var xRect in xRects)
				{
					if (rect.IntersectsWith(xRect))
					{
						rect.Y += f.Height + 2;

						foreach (var xRect2 in xRects)
						{
							if (rect.IntersectsWith(xRect2))
							{
								rect = Rectangle.Empty;
								break;
							}
						}
						break;

					}
				}

				if (rect != Rectangle.Empty)
				{
					g.DrawString(ux, f, new SolidBrush(foreColor), rect);
					xRects.Add(rect);
				}


			}
			return foreColor;
		}

		/// <summary>
		/// Besides the two axes, draws end ticks to the left of the y axis top and under the x axis
		/// end.
		/// </summary>
		private static void DrawSystemLines(Graphics g, int top, int left, int bottom, int right, int unitLine,
		                                    Pen forePen)
		{
			g.DrawLine(forePen, new Point(left, top), new Point(left, bottom));
			g.DrawLine(forePen, new Point(left, bottom), new Point(right, bottom));

			g.DrawLine(forePen, new Point(left - unitLine, top), new Point(left, top));
			g.DrawLine(forePen, new Point(right, bottom), new Point(right, bottom + unitLine));
		}

		/// <summary>
		/// The band's rectangle starts at the To edge and is y1 - y2 tall, so To must exceed From;
		/// it is tinted at alpha 40 across the plot, with a solid 5-pixel strip at the left.
		/// </summary>
		private static Rectangle DrawColoredRanges(Graphics g, Rectangle system, List<ColoredRange> coloredRanges,
		                                           double y_factor, int left, int bottom)
		{
			foreach (var coloredRange in coloredRanges)
			{
				int y1 = bottom - (int) Math.Round(coloredRange.From*y_factor, 0);
				int y2 = bottom - (int) Math.Round(coloredRange.To*y_factor, 0);
				g.FillRectangle(new SolidBrush(Color.FromArgb(40, coloredRange.Color)),
				                new Rectangle(left, y1 - (y1 - y2), system.Width, y1 - y2));
				g.FillRectangle(new SolidBrush(coloredRange.Color),
				                new Rectangle(left + 1, y1 - (y1 - y2), 5, y1 - y2));
			}
			return system;
		}

		public enum LineType
		{
			None,
			Linear,
			Curve
		}

		/// <summary>
		/// Immutable band given in y data units.
		/// </summary>
		public class ColoredRange
		{
			private Color _color;
			private double _from;
			private double _to;

			public ColoredRange(double from, double to, Color color)
			{
				_from = from;
				_to = to;
				_color = color;
			}

			public double From { get { return _from; } }
			public double To { get { return _to; } }
			public Color Color { get { return _color; } }
		}
	}
}
