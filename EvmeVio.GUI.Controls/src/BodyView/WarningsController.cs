/*
 * Keeps a keyed set of warnings for the summary area and renders them in two ways. One is XML
 * warning elements with an image id for printing; the other draws them directly onto a Graphics.
 * The most recently constructed or reset instance is exposed through the static Instance.
 * SetWarning adds, replaces or removes entries and then calls the summary controller's Refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.BodyView
{
	public class WarningsController : ISummaryComplex
	{
		#region Properties
		
		private static WarningsController _instance;
		
		public static WarningsController Instance
		{
			get { return _instance; }
		}
		
		/// <summary>
		/// Values can be null, since SetWarning adds a new key even with a null value; both render
		/// methods skip null entries.
		/// </summary>
		Dictionary<string, Warning> _warnings = new Dictionary<string, Warning>();
		#endregion
		#region Construtor
		public WarningsController()
		{
			_instance = this;
		}
		#endregion
		#region XML
		public XmlNode ToXml(XmlDocument doc, Dictionary<string, Image> images)
		{
			
			XmlElement result = doc.CreateElement("warnings");
			
			foreach (string key in _warnings.Keys)
			{
				Warning warning = _warnings[key];
				if (warning != null)
				{
					XmlElement element = doc.CreateElement("warning");
					Image img = null;
					string ident = "";
					// Low uses the same image as Normal but leaves ident empty, so no image is
					// registered and the element gets an empty imageId.
					switch (warning.Level)
					{
						case Warning.WarningLevel.High:
							img = GUITools.GetImageById("WarningLevelHigh", false);
							ident = "warning.high";
							break;
						case Warning.WarningLevel.Normal:
							img = GUITools.GetImageById("WarningLevelNormalPrint", false);
							ident = "warning.normal";
							break;
						case Warning.WarningLevel.Low:
							img = GUITools.GetImageById("WarningLevelNormalPrint", false);
							break;
						case Warning.WarningLevel.VeryHigh:
							img = GUITools.GetImageById("WarningLevelVeryHigh", false);
							ident = "warning.veryhigh";
							break;
					}
					if (ident != "" && img != null)
					{
						// The images dictionary is shared by the caller, so each ident is added
						// only once however many warnings use it.
						if (!images.ContainsKey(ident))
						{
							images.Add(ident, img);
						}
					}
					element.SetAttribute("imageId", ident);
					element.InnerText = warning.Text;
					result.AppendChild(element);
				}
			}
			
			return result;
		}
		public void Initialize(XmlNode configuration)
		{
			
		}
		#endregion
		#region IContentController
		public int DrawComplexContent(Graphics g, int y)
		{
			// myY is the height used so far below y; the return value is the total height drawn,
			// which is 0 when there are no non-null warnings.
			int myY = 0;
			// Zeichenbereich ermitteln
			int contentWidth = EvmeVioUI.Instance.SummaryController.Control.Width;
			
			Font font = EvmeVioUI.Instance.SummaryController.Control.Font;
			Brush brush = new SolidBrush(EvmeVioUI.Instance.SummaryController.Control.ForeColor);
			foreach (string key in _warnings.Keys)
			{
				Warning warning = _warnings[key];
				if (warning != null)
				{
					Rectangle rect = new Rectangle(10, y + myY, 15, 15);
					Image img = null;
					// Low and Normal icons are scaled into a 15x15 box; High and VeryHigh icons
					// are drawn at their own size at x 10.
					switch (warning.Level)
					{
						case Warning.WarningLevel.Low:
							img = GUITools.GetImageById("WarningLevelNormal", false);
							g.DrawImage(img, rect, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
							break;
						case Warning.WarningLevel.Normal:
							img = GUITools.GetImageById("WarningLevelNormal", false);
							g.DrawImage(img, rect, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
							break;
						case Warning.WarningLevel.High:
							g.DrawImage(GUITools.GetImageById("WarningLevelHigh", false), 10, y + myY);
							break;
						case Warning.WarningLevel.VeryHigh:
							g.DrawImage(GUITools.GetImageById("WarningLevelVeryHigh", false), 10, y + myY);
							break;
					}

					string text = warning.Text;
					
					// Text wraps at the control width minus 50 and starts at x 30, to the right of
					// the icon.
					int tw = contentWidth - 50;
					SizeF size = g.MeasureString(text, font, tw);
					RectangleF rectangleF = new RectangleF(30, y + myY, size.Width, size.Height);
					g.DrawString(text, font, brush, rectangleF);
					
					// Each row takes at least 20 pixels plus 8 pixels of spacing. For example,
					// text 14 high advances 28, and text 45 high advances 53.
					myY += Math.Max(20, (int)Math.Ceiling(rectangleF.Height));
					myY += 8;
				}
			}
			brush.Dispose();
			return myY;
		}
		
		public void MouseMove(object sender, MouseEventArgs args)
		{
			
		}
		
		public void MouseClick(object sender, MouseEventArgs args)
		{
			
		}
		
		/// <summary>
		/// Registers this object as Instance again and drops all warnings.
		/// </summary>
		public void Reset()
		{
			_instance = this;
			
			// sonstige Informationen zurücksetzen
			_warnings.Clear();
		}

		public void SetWarning(string key, Warning value)
		{
			// A null value removes an existing key; for a key not yet present, the value is added
			// even when null.
			if (_warnings.ContainsKey(key))
			{
				if (value == null)
				{
					_warnings.Remove(key);
				}
				else
				{
					_warnings[key] = value;
				}
			}
			else
			{
				_warnings.Add(key, value);
			}
			// Refresh is called after every call, even when nothing changed.
			EvmeVioUI.Instance.SummaryController.Refresh();
		}
		#endregion
	}
}
