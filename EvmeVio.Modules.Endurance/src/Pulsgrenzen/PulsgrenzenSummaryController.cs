/*
 * Paints the pulse-limit summary table into the shared summary control and exports the same data
 * as an XML node for a protocol. One static PulsgrenzenSet is shared by every instance:
 * SetPulsgrenzenSet stores it and requests a repaint, DrawComplexContent reads it, Reset clears
 * it, and ToXml passes it to the set's own node builder. Drawing threads a running height through
 * DrawHeader, DrawRow, DrawSchwellenHeader and DrawRowSchwellen. Each returns the height below its
 * block, so the next block starts directly underneath, measured from the caller's y. Width, font
 * and text color all come from EvmeVioUI.Instance.SummaryController.Control, which must exist
 * while painting.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.Endurance.Stufentest.Controls;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.Endurance.Pulsgrenzen
{
	/// <summary>
	/// Zeichnet die Zusammenfassung für die Pulsgrenzen
	/// </summary>
	public class PulsgrenzenSummaryController : ISummaryComplex 
	{
		/// <summary>
		/// Column offsets are added to the row rectangle's left edge of 10, so the first pulse
		/// column starts at 105, the second at 180 and the lactate column at 255. NAME_X also
		/// serves as the 15-pixel row height and as the x offset of the row name.
		/// </summary>
		private const int NAME_X = 15;
		private const int PULS1_X = 95;
		private const int PULS2_X = 170;
		private const int LAKTAT_X = 245;
		/// <summary>
		/// With a width of 75, the cells at 95, 170 and 245 abut exactly: 95+75 = 170 and 170+75 =
		/// 245.
		/// </summary>
		private const int VALUEWIDTH  = 75;


		/// <summary>
		/// Being static, the set assigned through SetPulsgrenzenSet is seen by every controller
		/// instance until Reset or the next assignment replaces it.
		/// </summary>
		private static PulsgrenzenSet _set;

		/// <summary>
		/// Setzt das gewünschte Pulsgrenzenset und löst somit die Anzeige in der Zusammenfassung aus
		/// </summary>
		/// <param name="set">Das Pulsgrezenset</param>
		public static void SetPulsgrenzenSet(PulsgrenzenSet set)
		{
			_set = set;
			// The repaint is requested only when a summary controller exists; otherwise the set is
			// just stored and shows up on the next paint.
			if(EvmeVioUI.Instance.SummaryController != null) EvmeVioUI.Instance.SummaryController.Refresh();
		}

		#region ISummaryComplex Members

		/// <summary>
		/// Zeichnet den Content
		/// </summary>
		/// <param name="g">Das Grafikobjekt</param>
		/// <param name="y">Die Y Koordinate ab der das Paint beginnen soll</param>
		/// <returns></returns>
		public int DrawComplexContent(Graphics g, int y)
		{
			// height counts pixels below y. It stays 0, and nothing is painted, when no set is
			// stored or the set reports no data. Example for a Karvonen set: 32 for the header
			// plus 5 rows of 16 gives 112 before any threshold block.
			int height = 0;
			if(_set != null && _set.ContainsData)
			{
				height = DrawHeader(g, y, height);
				// A Karvonen-sourced set shows the four zones and the maximal pulse. Other sources
				// add a recommended zone on top and, optionally, a maximal fat-burning row.
				if(_set.SourceType == ModuleUI.StufentestSourceType.Karvonenformel)
				{
					height = DrawRow(g, y, height, _set.GA1Name, Color.FromArgb(0x20, 0xEE, 0x20), Color.FromArgb(0xE5, 0xFD, 0xE5), _set.GA1LowerPuls1, _set.GA1UpperPuls1, _set.GA1LowerPuls2, _set.GA1UpperPuls2, _set.GA1LakL, _set.GA1LakU, _set.GA1PercentL, _set.GA1PercentU);
					height = DrawRow(g, y, height, _set.GA2Name, Color.FromArgb(0xEE, 0xEE, 0x20), Color.FromArgb(0xFD, 0xFD, 0xE5), _set.GA2LowerPuls1, _set.GA2UpperPuls1, _set.GA2LowerPuls2, _set.GA2UpperPuls2, _set.GA2LakL, _set.GA2LakU, _set.GA2PercentL, _set.GA2PercentU);
					height = DrawRow(g, y, height, _set.GA3Name, Color.FromArgb(0xFF, 0x88, 0x20), Color.FromArgb(0xFF, 0xF1, 0xE5), _set.GA3LowerPuls1, _set.GA3UpperPuls1, _set.GA3LowerPuls2, _set.GA3UpperPuls2, _set.GA3LakL, _set.GA3LakU, _set.GA3PercentL, _set.GA3PercentU);
					height = DrawRow(g, y, height, _set.GA4Name, Color.FromArgb(0xEE, 0x00, 0x00), Color.FromArgb(0xFD, 0xE1, 0xE1), _set.GA4LowerPuls1, _set.GA4UpperPuls1, _set.GA4LowerPuls2, _set.GA4UpperPuls2, _set.GA4LakL, _set.GA4LakU, _set.GA4PercentL, _set.GA4PercentU);
					// The maximal pulse row fills only the lower-bound slots of the two pulse
					// columns and passes -1 for every other value.
					height = DrawRow(g, y, height, GlobalizationManager.Instance.GetUIString(this.GetType(), "maximalpuls"), Color.White, Color.White, _set.MaxPulse, -1, _set.MaxPulse2, -1, -1, -1, -1, -1);
				}
				else
				{
					height = DrawRow(g, y, height, _set.RecomName, Color.FromArgb(0x20, 0x90, 0x20), Color.FromArgb(0xE5, 0xF2, 0xE5), _set.RecomLowerPuls, _set.RecomUpperPuls, _set.RecomLowerPuls2, _set.RecomUpperPuls2, _set.RecomLowerLak, _set.RecomUpperLak, _set.Recom1PercentL, _set.Recom1PercentU);
					height = DrawRow(g, y, height, _set.GA1Name, Color.FromArgb(0x20, 0xEE, 0x20), Color.FromArgb(0xE5, 0xFD, 0xE5), _set.GA1LowerPuls1, _set.GA1UpperPuls1, _set.GA1LowerPuls2, _set.GA1UpperPuls2, _set.GA1LakL, _set.GA1LakU, _set.GA1PercentL, _set.GA1PercentU);
					height = DrawRow(g, y, height, _set.GA2Name, Color.FromArgb(0xEE, 0xEE, 0x20), Color.FromArgb(0xFD, 0xFD, 0xE5), _set.GA2LowerPuls1, _set.GA2UpperPuls1, _set.GA2LowerPuls2, _set.GA2UpperPuls2, _set.GA2LakL, _set.GA2LakU, _set.GA2PercentL, _set.GA2PercentU);
					height = DrawRow(g, y, height, _set.GA3Name, Color.FromArgb(0xFF, 0x88, 0x20), Color.FromArgb(0xFF, 0xF1, 0xE5), _set.GA3LowerPuls1, _set.GA3UpperPuls1, _set.GA3LowerPuls2, _set.GA3UpperPuls2, _set.GA3LakL, _set.GA3LakU, _set.GA3PercentL, _set.GA3PercentU);
					height = DrawRow(g, y, height, _set.GA4Name, Color.FromArgb(0xEE, 0x00, 0x00), Color.FromArgb(0xFD, 0xE1, 0xE1), _set.GA4LowerPuls1, _set.GA4UpperPuls1, _set.GA4LowerPuls2, _set.GA4UpperPuls2, _set.GA4LakL, _set.GA4LakU, _set.GA4PercentL, _set.GA4PercentU);
					height = DrawRow(g, y, height, GlobalizationManager.Instance.GetUIString(this.GetType(), "maximalpuls"), Color.White, Color.White, _set.MaxPulse, -1, _set.MaxPulse2, -1, -1, -1, -1, -1);
					// The fat-burning row is added only when at least one of its two values is
					// above -1.
					if(_set.MaxFettverbrennung1 > -1 || _set.MaxFettverbrennung2 > -1) height = DrawRow(g, y, height, GlobalizationManager.Instance.GetUIString(this.GetType(), "maximalfett"), Color.White, Color.White, _set.MaxFettverbrennung1, -1, _set.MaxFettverbrennung2, -1, -1, -1, -1, -1);
				}

				// The threshold block is separated from the zone table by 5 pixels and gets its
				// own header before its rows.
				if(_set.IANSLak > -1 || _set.IANSLeistung > -1 || _set.IANSPuls > 1 || _set.IASLak > -1 || _set.IASLeistung > -1 || _set.IASPuls > -1) 
				{
					height += 5;
					height = DrawSchwellenHeader(g, y, height);
					// Each threshold row is drawn only when one of its own three values is above
					// -1, so the aerobic row can appear without the anaerobic one, and the
					// reverse.
					if(_set.IASLak > -1 || _set.IASLeistung > -1 || _set.IASPuls > -1)height = DrawRowSchwellen(g, y, height, GlobalizationManager.Instance.GetUIString(this.GetType(), "aerobic"), _set.IASPuls, _set.IASLak, _set.IASLeistung);
					if(_set.IANSLak > -1 || _set.IANSLeistung > -1 || _set.IANSPuls > -1)height = DrawRowSchwellen(g, y, height, GlobalizationManager.Instance.GetUIString(this.GetType(), "anaerobic"), _set.IANSPuls, _set.IANSLak, _set.IANSLeistung);
				}
			}
			// The result is the total pixel height painted from y, or 0 when nothing was painted.
			return height;
		}

		/// <summary>
		/// Mouse Move Event Handler
		/// </summary>
		/// <param name="sender">The Sender</param>
		/// <param name="args">Argumente</param>
		public void MouseMove(object sender, System.Windows.Forms.MouseEventArgs args)
		{
		}

		/// <summary>
		/// Mouse Click Event Handler
		/// </summary>
		/// <param name="sender">The Sender</param>
		/// <param name="args">Argumente</param>
		public void MouseClick(object sender, System.Windows.Forms.MouseEventArgs args)
		{
		}

		/// <summary>
		/// setzt zurück
		/// </summary>
		public void Reset()
		{
			// After clearing, DrawComplexContent paints nothing and ToXml returns null until a new
			// set is assigned.
			_set = null;
		}

		/// <summary>
		/// Erstellt einen Node der alle benötigten Daten für die Erstellung eines Protokolles enthält
		/// </summary>
		/// <param name="doc">Xmldokument</param>
		/// <param name="images">Bilder für das Protokoll</param>
		/// <returns>Node</returns>
		public XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images)
		{
			// Without a stored set no protocol node is built, and the caller receives null.
			if(_set != null) return _set.CreatePulsgrenzenNode(doc, images);
			return null;

		}

		/// <summary>
		/// Initialisierungsmethode
		/// </summary>
		/// <param name="configuration">Konfigurationsdatei für die Zusammenfassung</param>
		public void Initialize(XmlNode configuration)
		{
		}

		#endregion

		/// <summary>
		/// Zeichnung der Überschriften
		/// </summary>
		/// <param name="g">Grafikobject</param>
		/// <param name="y">Die Y Koordinate</param>
		/// <param name="height">Die Höhe</param>
		/// <returns></returns>
		private int DrawHeader(Graphics g, int y, int height)
		{
			StringFormat centerFormat = new StringFormat();
			centerFormat.Alignment = StringAlignment.Center;
			centerFormat.LineAlignment = StringAlignment.Center;
			StringFormat rightFormat = new StringFormat();
			rightFormat.Alignment = StringAlignment.Far;
			rightFormat.LineAlignment = StringAlignment.Center;
			Brush textBrush = new SolidBrush(EvmeVioUI.Instance.SummaryController.Control.ForeColor);
			Font normalFont = EvmeVioUI.Instance.SummaryController.Control.Font;
			// Each row rectangle starts at x 10, is the control width minus 40 wide and NAME_X
			// (15) high, placed at y + height.
			Rectangle rec = new Rectangle(10, y + height, EvmeVioUI.Instance.SummaryController.Control.Width - 40, NAME_X);

			// The pulse caption cell is 150 wide, covering both pulse columns (95 to 245 from the
			// row edge). One red caption therefore spans the cycling and running sub-captions
			// drawn beneath it.
			Rectangle pulsRec = new Rectangle((int)rec.X + PULS1_X, rec.Y, 150, rec.Height);

			g.FillRectangle(new SolidBrush(Color.FromArgb(195, 44, 54)), pulsRec); 
			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "puls"), normalFont, new SolidBrush(Color.White), pulsRec, centerFormat);
			// The blue lactate caption sits over the third column only, so it has no sub-caption
			// on the next line.
			Rectangle laktatBgRec = new Rectangle((int)rec.X + LAKTAT_X, rec.Y, VALUEWIDTH, rec.Height);
			g.FillRectangle(new SolidBrush(Color.FromArgb(66, 79, 254)), laktatBgRec); 
			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "laktat"), normalFont, new SolidBrush(Color.White), laktatBgRec, centerFormat);

			// Moves down one 15-pixel line before drawing the cycling and running sub-captions.
			height+=NAME_X;

			rec = new Rectangle(10, y + height, EvmeVioUI.Instance.SummaryController.Control.Width - 40, NAME_X);

			Rectangle puls1Rec = new Rectangle((int)rec.X + PULS1_X, rec.Y, VALUEWIDTH, rec.Height);
			Rectangle puls2Rec = new Rectangle((int)rec.X + PULS2_X, rec.Y, VALUEWIDTH, rec.Height);

			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "radfahren"), normalFont, textBrush, puls1Rec, rightFormat);
			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "laufen"), normalFont, textBrush, puls2Rec, rightFormat);

			// Adds 17 for the sub-caption line plus 2 pixels of spacing, so the whole header
			// consumes 15 + 17 = 32 pixels.
			return height + 17;
		}

		/// <summary>
		/// Schwellen Header
		/// </summary>
		/// <param name="g"></param>
		/// <param name="y"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		private int DrawSchwellenHeader(Graphics g, int y, int height)
		{
			StringFormat centerFormat = new StringFormat();
			centerFormat.Alignment = StringAlignment.Center;
			centerFormat.LineAlignment = StringAlignment.Center;
			Font normalFont = EvmeVioUI.Instance.SummaryController.Control.Font;
			Rectangle rec = new Rectangle(10, y + height, EvmeVioUI.Instance.SummaryController.Control.Width - 40, NAME_X);

			Rectangle pulsRec = new Rectangle((int)rec.X + PULS1_X, rec.Y, VALUEWIDTH, rec.Height);

			g.FillRectangle(new SolidBrush(Color.FromArgb(195, 44, 54)), pulsRec); 
			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "puls"), normalFont, new SolidBrush(Color.White), pulsRec, centerFormat);

			// In the threshold table, lactate moves to the second pulse position and the third
			// column holds the performance unit. This matches the argument order pulse, lactate,
			// performance in DrawRowSchwellen.
			Rectangle laktatRec = new Rectangle((int)rec.X + PULS2_X, rec.Y, VALUEWIDTH, rec.Height);

			g.FillRectangle(new SolidBrush(Color.FromArgb(66, 79, 254)), laktatRec);
			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "laktat"), normalFont, new SolidBrush(Color.White), laktatRec, centerFormat);

			// The literal height 15 equals NAME_X, the height of the other caption cells on this
			// line.
			Rectangle leistungRec = new Rectangle((int)rec.X + LAKTAT_X, rec.Y, VALUEWIDTH, 15);
			g.FillRectangle(new SolidBrush(Color.FromArgb(120, 120, 120)), leistungRec);

			// LeistungEinheit 0, 1 and 2 select the matching unit caption from the Stufentest
			// properties strings. Any other value falls back to the first caption.
			switch(_set.LeistungEinheit)
			{
				case(0):
					g.DrawString(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties), "cbEinheit1"), normalFont, new SolidBrush(Color.White), leistungRec, centerFormat);
					break;
				case(1):
					g.DrawString(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties), "cbEinheit2"), normalFont, new SolidBrush(Color.White), leistungRec, centerFormat);
					break;
				case(2):
					g.DrawString(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties), "cbEinheit3"), normalFont, new SolidBrush(Color.White), leistungRec, centerFormat);
					break;
				default:
					g.DrawString(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties), "cbEinheit1"), normalFont, new SolidBrush(Color.White), leistungRec, centerFormat);
					break;
			}
			// The title is drawn in black at x 15 on the same line as the column captions, to the
			// left of the first caption cell.
			g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "schwellen"), normalFont, Brushes.Black, 15, y + height);
			// The threshold header takes one 15-pixel line and, unlike DrawHeader, has no
			// sub-caption line.
			return height + NAME_X;
		}


		/// <summary>
		/// Zeichnung einer Schwellenzeile
		/// </summary>
		/// <param name="g">Grafikobject</param>
		/// <param name="y">Die Y Koordinate</param>
		/// <param name="height">Die Höhe</param>
		/// <param name="name">Der Name der Schwelle</param>
		/// <param name="l1">Der Puls</param>
		/// <param name="l2">Das Laktat</param>
		/// <param name="l3">Die Leistung</param>
		/// <returns></returns>
		private int DrawRowSchwellen(Graphics g, int y, int height, string name, int l1, double l2, double l3)
		{
			Brush textBrush = new SolidBrush(EvmeVioUI.Instance.SummaryController.Control.ForeColor);
			Rectangle rec = new Rectangle(10, y + height, EvmeVioUI.Instance.SummaryController.Control.Width - 40, NAME_X);
			Font normalFont = EvmeVioUI.Instance.SummaryController.Control.Font;

			g.DrawString(name, normalFont, textBrush, rec.X + NAME_X, rec.Y + 1);

			StringFormat rightFormat = new StringFormat();
			rightFormat.Alignment = StringAlignment.Far;
			rightFormat.LineAlignment = StringAlignment.Center;
			Rectangle r1 = new Rectangle((int)rec.X + PULS1_X, rec.Y, VALUEWIDTH, rec.Height);
			Rectangle r2 = new Rectangle((int)rec.X + PULS2_X, rec.Y, VALUEWIDTH, rec.Height);
			Rectangle r3 = new Rectangle((int)rec.X + LAKTAT_X, rec.Y, VALUEWIDTH, rec.Height);
			// Each threshold value is formatted by Helper.CreateString with -1 as its second
			// argument, the same pattern the maximal pulse row uses for an absent upper bound.
			g.DrawString(Helper.CreateString(l1, - 1), normalFont, textBrush, r1, rightFormat);
			g.DrawString(Helper.CreateString(l2, - 1d), normalFont, textBrush, r2, rightFormat);
			g.DrawString(Helper.CreateString(l3, - 1d), normalFont, textBrush, r3, rightFormat);

			// Rows advance by 16: the 15-pixel row plus a 1-pixel gap.
			return height + 16;
		}

		/// <summary>
		/// Zeichnung einer Zeile
		/// </summary>
		/// <param name="g">Grafikobject</param>
		/// <param name="y">Die Y Koordinate</param>
		/// <param name="height">Die Höhe</param>
		/// <param name="name">Der Name des Bereiches</param>
		/// <param name="col1">Die Hintergrundfarbe links</param>
		/// <param name="col2">Die Hintergrundfarbe rechts</param>
		/// <param name="l1">Der erste "Von" Wert</param>
		/// <param name="u1">Der erste "Bis" Wert</param>
		/// <param name="l2">Der zweite "Von" Wert</param>
		/// <param name="u2">Der zweite "Bis" Wert</param>
		/// <param name="lakL">Laktat "Von"</param>
		/// <param name="lakU">Laktat "Bis"</param>
		/// <param name="from">%-HF "Von"</param>
		/// <param name="to">%-HF "Bis"</param>
		/// <returns></returns>
		private int DrawRow(Graphics g, int y, int height, string name, Color col1, Color col2, int l1, int u1, int l2, int u2, double lakL, double lakU, double from, double to)
		{
			Brush textBrush = new SolidBrush(EvmeVioUI.Instance.SummaryController.Control.ForeColor);
			Rectangle rec = new Rectangle(10, y + height, EvmeVioUI.Instance.SummaryController.Control.Width - 40, NAME_X);
			// The whole row is first filled with the light color col2. The first 10 pixels are
			// then overpainted with the strong color col1 as the zone marker, so the fill order
			// matters.
			g.FillRectangle(new SolidBrush(col2), rec); //Hintergrund
			Rectangle rec2 = new Rectangle(rec.X, rec.Y, 10, rec.Height); 
			g.FillRectangle(new SolidBrush(col1), rec2);//Hintergrundfarbe der Ecke
			Font normalFont = EvmeVioUI.Instance.SummaryController.Control.Font;
			//Zone
			g.DrawString(name, normalFont, textBrush, rec.X + NAME_X, rec.Y + 1);

			StringFormat rightFormat = new StringFormat();
			rightFormat.Alignment = StringAlignment.Far;
			rightFormat.LineAlignment = StringAlignment.Center;
			Rectangle r1 = new Rectangle((int)rec.X + PULS1_X, rec.Y, VALUEWIDTH, rec.Height);
			Rectangle r2 = new Rectangle((int)rec.X + PULS2_X, rec.Y, VALUEWIDTH, rec.Height);
			Rectangle r3 = new Rectangle((int)rec.X + LAKTAT_X, rec.Y, VALUEWIDTH, rec.Height);

			// The cycling and running pulse ranges go into the first two columns and the lactate
			// range into the third. The percent arguments from and to are not passed to any of
			// these cells.
			g.DrawString(Helper.CreateString(l1, u1), normalFont, textBrush, r1, rightFormat);
			g.DrawString(Helper.CreateString(l2, u2), normalFont, textBrush, r2, rightFormat);
			g.DrawString(Helper.CreateString(lakL, lakU), normalFont, textBrush, r3, rightFormat);
			// The 1-pixel gap left by advancing 16 for a 15-pixel row keeps the backgrounds of
			// consecutive zone rows apart.
			return height + 16;
		}
	}
}
