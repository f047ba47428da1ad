/*
 * Holds one stored step-test evaluation (PWC per kilogram, scale position, test type,
 * recommendation text, PWCi flag), each field mapped to a column of "StufentestAuswertung". For
 * reports it builds an XML element from these values and, when a scale position is set, draws a
 * scale bitmap registered under an id derived from DBId. It also produces a report parameter and
 * averages parameter values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	/// <summary>
	/// the module 
	/// </summary>
	[DataTable("StufentestAuswertung")]
	public class ModuleData : AbstractReportModuleData
	{
		[DataField("PWCPerKilogramm", false, DataFieldTypes.Double)]
		public double PWCPerKilogramm;

		/// <summary>
		/// -1 means no scale position, so the XML export then draws no scale image.
		/// </summary>
		[DataField("PWCScaleValue", false, DataFieldTypes.Integer)]
		public int ScaleValue = -1;

		[DataField("PWCType", false, DataFieldTypes.Integer)]
		/// <summary>
		/// Type d. Leistungsstufentest z.B. Standardtest, Crocus Fick,...
		/// </summary>
		public int PWCType = 0;

		[DataField("Empfehlung", false, DataFieldTypes.Text)]
		public string Empfehlung = "";

		[DataField("PWCi", false, DataFieldTypes.Boolean)]
		public bool PWCi = false;

		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
		{
			XmlElement root = doc.CreateElement("dataitem");
			string imageId = "pwc.image." + this.DBId.ToString();
			root.SetAttribute("PWCValue", this.PWCPerKilogramm.ToString());
			root.SetAttribute("PWCType", this.PWCType.ToString());
			root.SetAttribute("PWCi", this.PWCi.ToString());
			root.SetAttribute("scaleId", imageId);

			// Text is split on '\n' and carriage returns are trimmed, so "a\r\nb" gives two
			// elements "a" and "b"; empty text still gives one empty element.
			foreach (var empfehlung in this.Empfehlung.Split("\n".ToCharArray()))
			{
				XmlElement emfEl = doc.CreateElement("empfehlung");
				emfEl.AppendChild(doc.CreateTextNode(empfehlung.Trim(new char[] { '\r' })));
				root.AppendChild(emfEl);
			}

			if (this.ScaleValue > -1)
			{
				// Scale
				var scaleRenderer = new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreen, this.ScaleValue);
				Image scale = new Bitmap(900, 60);
				Graphics g = Graphics.FromImage(scale);
				g.Clear(Color.White);
				// The bitmap is 900 by 60, so this rectangle is 300 by 20 pixels.
				Rectangle rect = new Rectangle(0, 0, scale.Width / 3, scale.Height / 3);
				RectangleF arrow = scaleRenderer.RenderScale(g, rect, true, 255, 3);
				scaleRenderer.RenderValue(g, arrow, 255, 3);
				g.Dispose();
				// Dictionary.Add throws if an image with this id is already in the dictionary.
				images.Add(imageId, scale);
			}
			return root;
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			if (relatedCheck == null || relatedCheck.IsDeleted)
				return null;
			// A value of exactly -1.0 produces no report parameter.
			if (this.PWCPerKilogramm == -1.0)
				return null;
			return new ReportParameter(InternalId, relatedCheck.CheckDate, this.PWCPerKilogramm.GetType(), this.PWCPerKilogramm, PWCCalculator.CalcPWCScaleValue(PWCPerKilogramm, PWCType, PWCType, customer.Gender));
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreen);
		}

		public override object CreateAverage(IReportParameter[] parameter)
		{
			if (parameter.Length == 0)
				return 0;
			// Each parameter value is cast to double, so values 2.5 and 3.0 give 2.75; an empty
			// array returns the integer 0.
			return Math.Round(parameter.Sum<IReportParameter>(param => (double)param.Parameter) / (double)parameter.Length, 2);
		}
	}
}
