using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using System.Xml;
using EvmeVio.GUI.Controls;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.WHtR
{
	/// <summary>
	/// Diese Klasse speichert die Daten des WHtR Moduls
	/// </summary>
	[DataTable("WHtR")]
	public class ModuleData : AbstractReportModuleData
	{
		/// <summary>
		/// Wert des WHtR
		/// </summary>
		[DataField("WHtR", false, DataFieldTypes.Double)]
		public double WHtR = -1;

		/// <summary>
		/// Wert, der für die Ampel verwendet wird
		/// </summary>
		[DataField("ScaleValueWHtR", false, DataFieldTypes.Integer)]
		public int ScaleValueWHtR = -1;

		/// <summary>
		/// Liefert diese Objektinstanz als XmlNode zurück
		/// </summary>
		/// <param name="doc">Das Xmldokument, das Abhänggkeiten aufgelöst werden müssen</param>
		/// <param name="images">Rückgabe der Bilder, die in diesem Objekt verwendet werden ''Key = ImageId''</param>
		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
		{
			// The image id carries the record's DBId so several checks in one report get distinct
			// keys in the images dictionary.
			string scaleIdWHtR = "whtr.whtr.image." + DBId;
			XmlElement element = doc.CreateElement("dataitem");
			element.SetAttribute("WHtR", WHtR.ToString());
			element.SetAttribute("scaleIdWHtR", scaleIdWHtR);

			ScaleRenderer scaleWHtR = new ScaleRenderer(ScaleType.RedYellowGreenYellowRed);
			// The image is added only when both ratio and rating are known; the element still
			// carries scaleIdWHtR either way, so consumers must allow a missing image.
			if (WHtR > -1)
			{
				//Ampelbild immer für ganzjährig zeichnen
				int value = ScaleValueWHtR;
				if (value > -1)
				{
					scaleWHtR.Value = value;
					//Bild zeichnen
					Bitmap scaleImage = new Bitmap(900, 60);
					Graphics graphic = Graphics.FromImage(scaleImage);
					//weiß füllen
					graphic.Clear(Color.White);
					// The scale is drawn into a third of the bitmap size and the last argument 3
					// scales it up, so the drawing fills the 900x60 bitmap.
					Rectangle location = new Rectangle(0, 0, scaleImage.Width / 3, scaleImage.Height / 3);
					RectangleF valueLocation = scaleWHtR.RenderScale(graphic, location, true, 255, 3);
					scaleWHtR.RenderValue(graphic, valueLocation, 255, 3);
					graphic.Dispose();
					// Add throws on a duplicate key, so the same record must not be rendered twice
					// into one dictionary.
					images.Add(scaleIdWHtR, scaleImage);
				}
			}

			return element;
		}

		/// <summary>
		/// Berechnet den Durchschnittswert, der in einer Kundenauflistung zurückgegeben werden soll
		/// </summary>
		/// <param name="parameter">Die Werte, aus denen der Durchschnitt berechnet werden soll</param>
		/// <returns>Durschnittswert</returns>
		public override object CreateAverage(IReportParameter[] parameter)
		{
			// An empty list yields the integer 0, not a double; callers get a boxed int here.
			if (parameter.Length == 0)
			{
				return 0;
			}

			// Each Parameter must be a boxed double; any other type throws on the cast. Example:
			// 0.45 and 0.55 give 0.5.
			return (double)parameter.Sum(param => (double)param.Parameter) / (double)parameter.Length;
		}

		/// <summary>
		/// Erstellt eine Instanz einer IScale, die zum visualisieren von <see cref="IReportParameter"/>
		/// verwendet wird
		/// </summary>
		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.RedYellowGreenYellowRed);
		}

		/// <summary>
		/// Erstellt einen Parameter zum auswerten eines langzeitverlaufs
		/// </summary>
		/// <returns>Parameter</returns>
		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// Deleted or missing checks and unknown ratios (-1) are left out of long-term reports.
			if (relatedCheck == null || relatedCheck.IsDeleted)
			{
				return null;
			}
			if (WHtR == -1)
			{
				return null;
			}
			return new ReportParameter(InternalId, relatedCheck.CheckDate, WHtR.GetType(), WHtR, ScaleValueWHtR);
		}
	}
}
