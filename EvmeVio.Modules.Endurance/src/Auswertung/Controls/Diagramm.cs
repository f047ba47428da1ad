using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using EvmeVio.Modules.Endurance.Stufentest;

namespace EvmeVio.Modules.Endurance.Auswertung.Controls
{
	/// <summary>
	/// The step test chart: pulse over power (or over time) with the lactate curve, the lactate
	/// thresholds (IAS/IANS), the PWC mark and the training zones. DiagrammCreator fills it; the
	/// evaluation screen shows it and the print service renders it into an image. The training
	/// zones follow the step-test zone definitions of the pulse limits module (its "pulsbereiche"
	/// configuration: percentages of the IAS or IANS power); with an active watcher they are
	/// published to the pulse limits module as a PulsgrenzenSet.
	/// </summary>
	public class Diagramm : UserControl
	{
		private readonly List<DiagramPoint> _pulsePoints = new List<DiagramPoint>();
		private readonly List<DiagramPoint> _laktatePoints = new List<DiagramPoint>();

		private PulsgrenzenWatcher _watcher;
		private double _laktateTreshold = -1;
		private double _laktateIAS = -1;
		private bool _recomFromIAS;

		private int _pwcType = -1;
		private bool _pwci;
		private double _pwcPower = -1;
		private double _pwcXPos = -1;

		private int _diagrammType;
		private string _headline = "";
		private string _xUnit = "";
		private string _yUnit = "";
		private string _laktatUnit = "";
		private int _powerUnit;
		private bool _showBorg;

		private DiagrammDataResult.ZoneTypes _zones = new DiagrammDataResult.ZoneTypes();

		public Diagramm()
		{
			WatcherActive = true;
			DoubleBuffered = true;
		}

		/// <summary>
		/// When false, the computed zones are not sent to the pulse limits watcher (charts that
		/// are only rendered for printing).
		/// </summary>
		public bool WatcherActive { get; set; }

		public StufentestDataset FullDataSet { get; set; }

		internal void Watcher(PulsgrenzenWatcher watcher)
		{
			_watcher = watcher;
		}

		public void ClearPulsePowerPoints()
		{
			_pulsePoints.Clear();
			_laktatePoints.Clear();
		}

		/// <summary>Lactate of the anaerobic threshold (IANS) in mmol/l; -1 switches it off.</summary>
		public void SetLaktateTreshold(double laktate)
		{
			_laktateTreshold = laktate;
		}

		/// <summary>Lactate of the aerobic threshold (IAS) in mmol/l; -1 switches it off.</summary>
		public void SetLaktateIAS(double laktate)
		{
			_laktateIAS = laktate;
		}

		/// <summary>True: the recovery zone is taken from the IAS instead of its configured source.</summary>
		public void SetRecomSource(bool fromIAS)
		{
			_recomFromIAS = fromIAS;
		}

		/// <summary>
		/// PWC mark: the PWC pulse (or the PWCi target pulse), the power found at that pulse and,
		/// in pulse/time mode, its x position; -1 leaves a value out.
		/// </summary>
		public void ShowPWC(int pwcType, bool pwci, int pwcValue, double pwcPower, double xPos)
		{
			_pwcType = pwcType;
			_pwci = pwci;
			_pwcPower = pwcPower;
			_pwcXPos = xPos;
		}

		/// <summary>A point of the pulse/time chart (x is the time); a pulse of -1 keeps the place of an unmeasured step.</summary>
		public void DrawDiagrammPoint(int number, double x, double time, double heartRate, int borg, int borgType, bool showBorg, string label, double power, double pulse)
		{
			_pulsePoints.Add(new DiagramPoint
			{
				pointNumber = number, x = x, time = time, y = heartRate, heartRate = pulse, borg = borg,
				borgtype = borgType, pointLabel = label ?? string.Empty, power = power, pointType = 1
			});
		}

		/// <summary>A point of the pulse/power chart.</summary>
		public void DrawPulsePowerPoint(int number, double time, int pulse, double power, int powerUnit, int borg, int borgType, bool showBorg, string bloodPressure)
		{
			_powerUnit = powerUnit;
			_pulsePoints.Add(new DiagramPoint
			{
				pointNumber = number, x = power, time = time, y = pulse, heartRate = pulse, borg = borg,
				borgtype = borgType, pointLabel = bloodPressure ?? string.Empty, power = power, pointType = 0
			});
		}

		/// <summary>A lactate point at x (power or time); a lactate of -1 or less is not drawn.</summary>
		public void DrawLaktatePowerPoint(int number, double x, double laktate, double power, double laktate2, int pulse)
		{
			_laktatePoints.Add(new DiagramPoint
			{
				pointNumber = number, x = x, y = laktate, laktat = laktate2, power = power, heartRate = pulse, pointType = 2
			});
		}

		/// <summary>
		/// Chart type (0 pulse/power, 1 pulse/time, 2 pulse/time without lactate, 4 and 5 the first
		/// two with a lactate axis), titles and units. The last call of DiagrammCreator: the
		/// zones are computed here and published to the watcher.
		/// </summary>
		public void SetDiagramParameters(int diagrammType, string headline, string xUnit, string yUnit, int powerUnit, bool showBorg, string laktatUnit)
		{
			_diagrammType = diagrammType;
			_headline = headline ?? "";
			_xUnit = xUnit ?? "";
			_yUnit = yUnit ?? "";
			_powerUnit = powerUnit;
			_showBorg = showBorg;
			_laktatUnit = laktatUnit ?? "";

			_zones = CalculateZones();
			if (WatcherActive && _watcher != null && _zones.Visible)
				_watcher.OnDataChange(CreatePulsgrenzenSet());
		}

		/// <summary>
		/// Renders the chart into an image of the given size (skalar scales lines and fonts) and
		/// hands out the training zones found.
		/// </summary>
		public Image RenderDiagramm(Size size, int skalar, ref DiagrammDataResult.ZoneTypes zones, bool transparent)
		{
			if (skalar < 1) skalar = 1;
			_zones = CalculateZones();
			zones = _zones;
			Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				if (!transparent)
					g.Clear(Color.White);
				Render(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height), skalar);
			}
			return bitmap;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Render(e.Graphics, ClientRectangle, 1);
		}

		#region zones
		private bool HasLaktate
		{
			get { return _diagrammType == 4 || _diagrammType == 5; }
		}

		/// <summary>
		/// Pulse, power and lactate where the lactate curve first reaches the given lactate,
		/// interpolated between the two steps around it; false when it is never reached from below.
		/// </summary>
		private bool FindAtLaktate(double laktate, out double pulse, out double power)
		{
			pulse = -1;
			power = -1;
			if (laktate <= 0) return false;
			DiagramPoint last = null;
			foreach (DiagramPoint p in _laktatePoints)
			{
				if (p.laktat <= 0 || p.heartRate <= 0) continue;
				if (last != null && last.laktat < laktate && p.laktat >= laktate)
				{
					double f = (laktate - last.laktat) / (p.laktat - last.laktat);
					pulse = last.heartRate + f * (p.heartRate - last.heartRate);
					power = last.power + f * (p.power - last.power);
					return true;
				}
				last = p;
			}
			return false;
		}

		/// <summary>Pulse and lactate at a power, interpolated along the measured steps (-1 outside them).</summary>
		private void FindAtPower(double power, out double pulse, out double laktate)
		{
			pulse = -1;
			laktate = -1;
			DiagramPoint last = null;
			foreach (DiagramPoint p in _laktatePoints)
			{
				if (p.heartRate <= 0) continue;
				if (last != null && last.power <= power && p.power >= power && p.power > last.power)
				{
					double f = (power - last.power) / (p.power - last.power);
					pulse = last.heartRate + f * (p.heartRate - last.heartRate);
					if (last.laktat > 0 && p.laktat > 0)
						laktate = last.laktat + f * (p.laktat - last.laktat);
					return;
				}
				last = p;
			}
		}

		private DiagrammDataResult.ZoneTypes CalculateZones()
		{
			DiagrammDataResult.ZoneTypes zones = new DiagrammDataResult.ZoneTypes();
			double iansPulse = -1, iansPower = -1, iasPulse = -1, iasPower = -1;
			bool ians = HasLaktate && FindAtLaktate(_laktateTreshold, out iansPulse, out iansPower);
			bool ias = HasLaktate && FindAtLaktate(_laktateIAS, out iasPulse, out iasPower);
			Pulsbereich[] bereiche = Pulsgrenzen.Module.Configuration != null ? Pulsgrenzen.Module.Configuration.Pulsbereiche : null;
			if (!ians && !ias || bereiche == null)
				return zones;

			zones.Recom = CreateZone(Pulsgrenzen.Configuration.GetPulsBereich(bereiche, "recom"), _recomFromIAS, ias, iasPower, ians, iansPower);
			zones.GA1 = CreateZone(Pulsgrenzen.Configuration.GetPulsBereich(bereiche, "GA1"), false, ias, iasPower, ians, iansPower);
			zones.GA2 = CreateZone(Pulsgrenzen.Configuration.GetPulsBereich(bereiche, "GA2"), false, ias, iasPower, ians, iansPower);
			zones.GA3 = CreateZone(Pulsgrenzen.Configuration.GetPulsBereich(bereiche, "GA3"), false, ias, iasPower, ians, iansPower);
			zones.GA4 = CreateZone(Pulsgrenzen.Configuration.GetPulsBereich(bereiche, "GA4"), false, ias, iasPower, ians, iansPower);
			zones.Visible = zones.Recom != null || zones.GA1 != null || zones.GA2 != null || zones.GA3 != null || zones.GA4 != null;
			return zones;
		}

		/// <summary>
		/// A zone from its definition: bounds are percentages of the IAS or IANS power; pulse and
		/// lactate are read off the curve at those powers, Load is the upper power. Null when the
		/// zone is not shown or its threshold is missing.
		/// </summary>
		private DiagrammDataResult.Zone CreateZone(Pulsbereich bereich, bool forceIAS, bool ias, double iasPower, bool ians, double iansPower)
		{
			if (bereich == null || !bereich.Visible) return null;
			bool fromIAS = forceIAS || bereich.fromIAS && !bereich.fromIANS;
			if (fromIAS ? !ias : !ians) return null;
			double basePower = fromIAS ? iasPower : iansPower;

			DiagrammDataResult.Zone zone = new DiagrammDataResult.Zone();
			zone.Zonename = bereich.Name;
			zone.fromIAS = fromIAS;
			zone.fromIANS = !fromIAS;
			zone.lowerPercentage = bereich.lowerPercentage;
			zone.upperPercentage = bereich.upperPercentage;
			zone.lowerBound = basePower * bereich.lowerPercentage / 100.0;
			zone.upperBound = basePower * bereich.upperPercentage / 100.0;
			zone.Load = Math.Round(zone.upperBound);
			FindAtPower(zone.lowerBound, out zone.lowerPulse, out zone.lowerLak);
			FindAtPower(zone.upperBound, out zone.upperPulse, out zone.upperLak);
			zone.lowerPulse = zone.lowerPulse > 0 ? Math.Round(zone.lowerPulse) : -1;
			zone.upperPulse = zone.upperPulse > 0 ? Math.Round(zone.upperPulse) : -1;
			zone.lowerLak = zone.lowerLak > 0 ? Math.Round(zone.lowerLak, 1) : -1;
			zone.upperLak = zone.upperLak > 0 ? Math.Round(zone.upperLak, 1) : -1;
			return zone;
		}

		/// <summary>
		/// The zones as pulse limits from the step test: the pulses go to the first column for
		/// Watt and to the second for the speed units, as the pulse limits module keeps them.
		/// </summary>
		private PulsgrenzenSet CreatePulsgrenzenSet()
		{
			PulsgrenzenSet set = new PulsgrenzenSet();
			set.SourceType = Pulsgrenzen.ModuleUI.StufentestSourceType.Stufentest;
			set.SelectedSourceType = Pulsgrenzen.ModuleUI.StufentestSourceType.Stufentest;
			set.LeistungEinheit = _powerUnit;
			set.ShowLaktate = true;

			double pulse, power;
			if (FindAtLaktate(_laktateTreshold, out pulse, out power))
			{
				set.IANSLak = _laktateTreshold;
				set.IANSPuls = (int)Math.Round(pulse);
				set.IANSLeistung = Math.Round(power, 1);
			}
			if (FindAtLaktate(_laktateIAS, out pulse, out power))
			{
				set.IASLak = _laktateIAS;
				set.IASPuls = (int)Math.Round(pulse);
				set.IASLeistung = Math.Round(power, 1);
			}

			bool first = _powerUnit == 0;
			if (_zones.Recom != null)
			{
				set.RecomName = _zones.Recom.Zonename;
				set.Recom1PercentL = _zones.Recom.lowerPercentage;
				set.Recom1PercentU = _zones.Recom.upperPercentage;
				set.RecomLowerLak = _zones.Recom.lowerLak;
				set.RecomUpperLak = _zones.Recom.upperLak;
				if (first) { set.RecomLowerPuls = (int)_zones.Recom.lowerPulse; set.RecomUpperPuls = (int)_zones.Recom.upperPulse; }
				else { set.RecomLowerPuls2 = (int)_zones.Recom.lowerPulse; set.RecomUpperPuls2 = (int)_zones.Recom.upperPulse; }
			}
			if (_zones.GA1 != null)
			{
				set.GA1Name = _zones.GA1.Zonename;
				set.GA1PercentL = _zones.GA1.lowerPercentage;
				set.GA1PercentU = _zones.GA1.upperPercentage;
				set.GA1LakL = _zones.GA1.lowerLak;
				set.GA1LakU = _zones.GA1.upperLak;
				if (first) { set.GA1LowerPuls1 = (int)_zones.GA1.lowerPulse; set.GA1UpperPuls1 = (int)_zones.GA1.upperPulse; }
				else { set.GA1LowerPuls2 = (int)_zones.GA1.lowerPulse; set.GA1UpperPuls2 = (int)_zones.GA1.upperPulse; }
			}
			if (_zones.GA2 != null)
			{
				set.GA2Name = _zones.GA2.Zonename;
				set.GA2PercentL = _zones.GA2.lowerPercentage;
				set.GA2PercentU = _zones.GA2.upperPercentage;
				set.GA2LakL = _zones.GA2.lowerLak;
				set.GA2LakU = _zones.GA2.upperLak;
				if (first) { set.GA2LowerPuls1 = (int)_zones.GA2.lowerPulse; set.GA2UpperPuls1 = (int)_zones.GA2.upperPulse; }
				else { set.GA2LowerPuls2 = (int)_zones.GA2.lowerPulse; set.GA2UpperPuls2 = (int)_zones.GA2.upperPulse; }
			}
			if (_zones.GA3 != null)
			{
				set.GA3Name = _zones.GA3.Zonename;
				set.GA3PercentL = _zones.GA3.lowerPercentage;
				set.GA3PercentU = _zones.GA3.upperPercentage;
				set.GA3LakL = _zones.GA3.lowerLak;
				set.GA3LakU = _zones.GA3.upperLak;
				if (first) { set.GA3LowerPuls1 = (int)_zones.GA3.lowerPulse; set.GA3UpperPuls1 = (int)_zones.GA3.upperPulse; }
				else { set.GA3LowerPuls2 = (int)_zones.GA3.lowerPulse; set.GA3UpperPuls2 = (int)_zones.GA3.upperPulse; }
			}
			if (_zones.GA4 != null)
			{
				set.GA4Name = _zones.GA4.Zonename;
				set.GA4PercentL = _zones.GA4.lowerPercentage;
				set.GA4PercentU = _zones.GA4.upperPercentage;
				set.GA4LakL = _zones.GA4.lowerLak;
				set.GA4LakU = _zones.GA4.upperLak;
				if (first) { set.GA4LowerPuls1 = (int)_zones.GA4.lowerPulse; set.GA4UpperPuls1 = (int)_zones.GA4.upperPulse; }
				else { set.GA4LowerPuls2 = (int)_zones.GA4.lowerPulse; set.GA4UpperPuls2 = (int)_zones.GA4.upperPulse; }
			}
			return set;
		}
		#endregion

		#region drawing
		private void Render(Graphics g, Rectangle canvas, int skalar)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Font font = new Font(FontFamily.GenericSansSerif, 8f * skalar, GraphicsUnit.Pixel))
			using (Font titleFont = new Font(FontFamily.GenericSansSerif, 11f * skalar, FontStyle.Bold, GraphicsUnit.Pixel))
			using (Pen axisPen = new Pen(Color.FromArgb(66, 66, 66), skalar))
			using (Pen pulsePen = new Pen(Color.Firebrick, 2 * skalar))
			using (Pen laktatePen = new Pen(Color.RoyalBlue, 2 * skalar))
			using (Pen markPen = new Pen(Color.DarkOrange, skalar) { DashStyle = DashStyle.Dash })
			using (Brush textBrush = new SolidBrush(Color.FromArgb(66, 66, 66)))
			{
				int margin = 40 * skalar;
				Rectangle area = new Rectangle(canvas.Left + margin, canvas.Top + margin, canvas.Width - 2 * margin, canvas.Height - 2 * margin);
				if (area.Width <= 0 || area.Height <= 0) return;

				g.DrawString(_headline, titleFont, textBrush, canvas.Left + margin, canvas.Top + 4 * skalar);
				g.DrawLine(axisPen, area.Left, area.Bottom, area.Right, area.Bottom);
				g.DrawLine(axisPen, area.Left, area.Top, area.Left, area.Bottom);
				g.DrawString(_xUnit, font, textBrush, area.Right - g.MeasureString(_xUnit, font).Width, area.Bottom + 14 * skalar);
				g.DrawString(_yUnit, font, textBrush, canvas.Left + 2 * skalar, area.Top - 14 * skalar);

				List<DiagramPoint> pulse = _pulsePoints.FindAll(p => p.y > 0);
				List<DiagramPoint> laktate = _laktatePoints.FindAll(p => p.y > 0);
				if (pulse.Count == 0) return;

				double minX = 0, maxX = 1, minY = 40, maxY = 200, maxLak = 10;
				foreach (DiagramPoint p in pulse) { maxX = Math.Max(maxX, p.x); maxY = Math.Max(maxY, p.y + 10); }
				foreach (DiagramPoint p in laktate) { maxX = Math.Max(maxX, p.x); maxLak = Math.Max(maxLak, p.y + 1); }
				Func<double, float> px = v => (float)(area.Left + (v - minX) / (maxX - minX) * area.Width);
				Func<double, float> py = v => (float)(area.Bottom - (v - minY) / (maxY - minY) * area.Height);
				Func<double, float> pl = v => (float)(area.Bottom - v / maxLak * area.Height);

				// training zones as bands over the power axis
				if (_zones.Visible && _diagrammType != 1 && _diagrammType != 2 && _diagrammType != 5)
				{
					DiagrammDataResult.Zone[] zones = { _zones.Recom, _zones.GA1, _zones.GA2, _zones.GA3, _zones.GA4 };
					int alpha = 30;
					foreach (DiagrammDataResult.Zone z in zones)
					{
						if (z == null || z.upperBound <= z.lowerBound) continue;
						using (Brush b = new SolidBrush(Color.FromArgb(alpha, Color.SeaGreen)))
							g.FillRectangle(b, px(z.lowerBound), area.Top, px(z.upperBound) - px(z.lowerBound), area.Height);
						g.DrawString(z.Zonename ?? "", font, textBrush, px(z.lowerBound), area.Top);
						alpha += 20;
					}
				}

				DrawCurve(g, pulsePen, pulse.ConvertAll(p => new PointF(px(p.x), py(p.y))));
				foreach (DiagramPoint p in pulse)
				{
					g.DrawString(p.y.ToString("0"), font, textBrush, px(p.x) + 2 * skalar, py(p.y) - 12 * skalar);
					if (_showBorg && p.borg > 0)
						g.DrawString("Borg " + p.borg, font, textBrush, px(p.x) + 2 * skalar, py(p.y) + 2 * skalar);
				}
				if (HasLaktate)
				{
					DrawCurve(g, laktatePen, laktate.ConvertAll(p => new PointF(px(p.x), pl(p.y))));
					g.DrawString(_laktatUnit, font, textBrush, area.Right - 30 * skalar, area.Top - 14 * skalar);
					foreach (double t in new[] { _laktateIAS, _laktateTreshold })
						if (t > 0)
							g.DrawLine(markPen, area.Left, pl(t), area.Right, pl(t));
				}

				// PWC: the pulse line and the power (or time) found at it
				if (_pwcType > 0)
				{
					g.DrawLine(markPen, area.Left, py(_pwcType), area.Right, py(_pwcType));
					double x = _diagrammType == 1 || _diagrammType == 2 || _diagrammType == 5 ? _pwcXPos : _pwcPower;
					if (x > 0)
					{
						g.DrawLine(markPen, px(x), area.Top, px(x), area.Bottom);
						g.DrawString((_pwci ? "PWCi " : "PWC ") + _pwcType + ": " + Math.Round(_pwcPower, 1), font, textBrush, px(x) + 2 * skalar, py(_pwcType) - 12 * skalar);
					}
				}
			}
		}

		private static void DrawCurve(Graphics g, Pen pen, List<PointF> points)
		{
			if (points.Count > 1)
				g.DrawLines(pen, points.ToArray());
			foreach (PointF p in points)
				g.FillEllipse(Brushes.Black, p.X - pen.Width, p.Y - pen.Width, 2 * pen.Width, 2 * pen.Width);
		}
		#endregion
	}
}
