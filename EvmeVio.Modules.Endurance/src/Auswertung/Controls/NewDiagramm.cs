using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Endurance.Auswertung.Controls
{
	#region Private definitions
	/// <summary>
	/// Holds one measured or entered test point; power is above zero for points from device
	/// drivers, from the lactate/pulse data view and for manually entered points.
	/// </summary>
	internal class DiagramPoint
	{
		public double time;
		public double heartRate;
		public double laktat;
		/// <summary>
		/// Ein Punkt, der von einem gerätetreiber wie PWCi oder aerolution stammt, hat power > 0
		/// Ein Pnkt, der mit 0 von der Laktat-/Pulsdatenanzeige kommt, hat hier ebenfalls > 0
		/// alle manuell eingetragen Punkte haben hier ebenfalls power > 0
		/// bei aerolution kann der Pfeil angezeigt werden
		/// </summary>
		public double power;
        public double x;
        public double y;
        public int pointType;
		public int borg;
		public int borgtype;
		public string pointLabel = string.Empty;
		public int pointNumber;
	}
	#endregion


	/// <summary>
	/// Prepares the chart image and its drawing area; _diagramArea is derived from _diagramCanvas
	/// by reserving space for the surrounding elements.
	/// </summary>
	public class NewDiagramm : System.ComponentModel.Component
	{
		#region private declarations
		/// <summary>
		/// Dieses rectangle muss alle Ränder (auch Beschriftung) umfassen und direkt aneinander
		/// grenzen.
		/// </summary>
		private Rectangle _diagramArea;

        /// <summary>
        /// Für den gesamten vorhandene Platz im Bild.
        /// </summary>
        private Rectangle _diagramCanvas;

		private System.ComponentModel.IContainer components;
		#endregion


		#region constructor
		public void Diagramm()
        {
            InitializeComponent();
        }
		#endregion


		#region public interface
		/// <summary>
		/// Zeichnet ein Diagramm auf ein Bild. Das Bild muss 'width*skalar' auf 'height*skalar'
		/// groá sein.
		/// </summary>
		internal Image RenderDiagramm()
		{
			Bitmap bitmap = new Bitmap(0, 0);
			Graphics g = Graphics.FromImage(bitmap);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

			g.Clear(GUITools.GetColor(EvmeVioColors.Background)); 
			// The canvas always covers the whole bitmap, so any reserved margins must be taken
			// from inside it.
			_diagramCanvas = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

			/* Als erstes braucht man eine RectangleF in der man sich platzieren kann.
			 * Dazu berechnet man, wieviel Platz man für die ran zu zeichnenden Elemente im
			 * Bild benötigt. Ist dies berechnet, dann ist die Fläche in der das Diagramm
			 * gezeichnet wird bekannt.
			 */
			RenderDiagramElements(g, _diagramCanvas, out _diagramArea);

			g.Dispose();

		    return (bitmap);
		}

		/// <summary>
		/// Berechnet die benötigte Fläche für die vorhandenen Elemente.
		/// </summary>
		/// <param name="graphicsSpace">Fläche auf der gezeichnet werden soll</param>
		/// <param name="canvas">Fläche, die zur verfügung steht.</param>
		/// <param name="diagramArea">Fläche in der das Diagramm gezeichnet werden kann. [Ausgabe]</param>
		private void RenderDiagramElements(Graphics graphicsSpace, Rectangle canvas, out Rectangle diagramArea)
		{
			ReserveSpace(canvas, out diagramArea);
		}

		/// <summary>
		/// Dieser Teil reserviert den Platz für alle anderen Elemente.
		/// </summary>
		private void ReserveSpace(Rectangle canvas, out Rectangle diagramArea)
		{
			int width = canvas.Width;
			int height = canvas.Height;

			diagramArea = new Rectangle(0, 0, 0, 0);

		}
		#endregion
		#region private methods

		/// <summary>
		/// Zeichnet die Achsen des Diagramms.
		/// </summary>
		private void DrawAxes(Graphics g, Rectangle rect, int skalar)
		{
			Color colorThick = GUITools.GetColor(EvmeVioColors.GrayDark);
			Color colorThin = GUITools.GetColor(EvmeVioColors.GrayLightLight);
			Pen penThick = new Pen(colorThick, skalar);
			Pen penThin = new Pen(colorThin, skalar);
			penThick.Dispose();
			penThin.Dispose();
		}

		/// <summary>
		/// Versucht eine labelposition zu finden, die mit blockedLabelPositions nicht überlappt.
		/// Dazu wird das label relativ zum einzufügenden Punkt links oben, links unten, rechts
		/// oben, rechts unten und schlieálich direkt darunter, darüber, rechts und links gezeichnet.
		/// </summary>
		/// <param name="x">xPunkt an den angebunden werden soll in Abhängigkeit vom Skalar</param>
		/// <param name="y">yPunkt an den angebunden werden soll in Abhängigkeit vom Skalar</param>
		/// <param name="wx">die Breite des einzufügenden Labels ohne Skalar</param>
		/// <param name="wy">die Höhe des einzufügenden Labels ohne Skalar</param>
		/// <param name="skale">Der Skalar, der zwischen x/y und wx/wy wirkt (skale*x).</param>
		/// <returns>Gibt die gefundene Position zurück, sonst (-1, -1)</returns>
		private Point labelPosition(List<Rectangle> blockedLabelPositions, int x, int y, int wx, int wy, int skale)
		{  
			// The label is drawn at (pox1, poy1), its top-left corner, so a candidate left of or
			// above the point subtracts the label size wx or wy as well as the gap.
			bool failed = false;
			int pox1 = -1;
			int poy1 = -1;

			// Candidates are tried in a fixed order of preference: the four diagonal corners
			// first, then below, above, right and left; the first free one wins, so reordering the
			// cases changes where labels appear.
			for(int i = 0; i < 8; i++) {
				switch(i)
				{
					case 3:
						pox1 = x + 5 * skale;
						poy1 = y + 5 * skale;
						break;
					case 1:
						pox1 = x - wx - 6 * skale;
						poy1 = y + 5 * skale;
						break;
					case 2:
						pox1 = x + 5 * skale;
						poy1 = y - wy - 6 * skale;
						break;
					// Example: x=100, y=100, wx=40, wy=20, skale=2 gives (48, 68), a 40x20 box
					// ending at (88, 88), 12 pixels up and left of the point; the mirrored cases
					// use 5*skale, a 10 pixel gap.
					case 0:
						pox1 = x - wx - 6 * skale;
						poy1 = y - wy - 6 * skale;
						break;
					case 4:
						pox1 = x;
						poy1 = y + 5 * skale;
						break;
					case 5:
						pox1 = x;
						poy1 = y - wy - 6 * skale;
						break;
					case 6:
						pox1 = x + 5 * skale;
						poy1 = y;
						break;
					case 7:
						pox1 = x - wx - 6 * skale;
						poy1 = y;
						break;
				}

				// Reset for each candidate, otherwise a collision from an earlier try would reject
				// every later position.
				failed = false;
				var ownPos = new Rectangle(pox1, poy1, wx, wy);
				// Rectangle.IntersectsWith does not count shared edges, so labels may touch
				// without blocking each other; with an empty list the first candidate is always
				// accepted.
				foreach(var r in blockedLabelPositions)
				{
					if(r.IntersectsWith(ownPos))
					{
						failed = true;
						break;
					}
				}
				if(!failed)
				{
					return new Point(pox1, poy1);
				}
			}

			// (-1, -1) means all eight positions collide; callers must check for it before
			// drawing.
			return new Point(-1, -1);
		}
		#endregion
		#region Disposing
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal, not from a finalizer.
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
		  	base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
