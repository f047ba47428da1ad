/*
 * Pairs a rendered diagram image with the training zones the renderer filled in.
 * Module.GetDiagramm passes a ZoneTypes to RenderDiagramm by ref and wraps the image and the zones
 * here. Zone values start at -1 (Load at 0), and ZoneTypes creates all five zones up front, so a
 * new instance has no null zone.
 */
using System.Drawing;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	public class DiagrammDataResult
	{
		private Image _image;
		private ZoneTypes _zones;

		public DiagrammDataResult(Image image, ZoneTypes zones)
		{
			this._image = image;
			this._zones = zones;
		}

		public Image Image { get { return _image; } }

		public ZoneTypes PZones { get { return _zones; } }

		public class Zone
		{
			public double lowerBound = -1;
			public double upperBound = -1;
			public double lowerPercentage = -1;
			public double upperPercentage = -1;
			public double lowerPulse = -1;
			public double upperPulse = -1;
			public double lowerLak = -1;
			public double upperLak = -1;
			public string Zonename = "";
			public bool fromIAS = false;
			public bool fromIANS = false;
			public double Load = 0;

			public Zone() { }
		}

		public class ZoneTypes
		{
			public bool Visible;
			public Zone Recom = new Zone();
			public Zone GA1 = new Zone();
			public Zone GA2 = new Zone();
			public Zone GA3 = new Zone();
			public Zone GA4 = new Zone();

			public ZoneTypes()
			{
			}
		}
	}
}
