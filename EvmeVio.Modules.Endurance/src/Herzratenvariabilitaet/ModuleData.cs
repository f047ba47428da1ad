using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
	/// <summary>
	/// Represents the module data to save heart rate variance
	/// </summary>
	[DataTable("Herzratenvariabilitaet")]
	public class ModuleData : AbstractReportModuleData
	{
		/// <value>The heart rate variance of the EvmeVio module</value>
		[DataField("HRV", true, DataFieldTypes.Double)]
		public double HRV = -1;

		/// <value>The percent</value>
		[DataField("Percent", true, DataFieldTypes.Double)]
		public double Percent = -1;

      /// <value>The scale value</value>
      [DataField("ScaleValue", true, DataFieldTypes.Integer)] 
      public Int32 ScaleValue = -1;

		/// <summary>
		/// Overrides from AbstractReportModuleData.ToReportParameter
		/// </summary>
		/// <param name="providerId">Not used</param>
		/// <param name="customer">Not used</param>
		/// <param name="relatedCheck">The related check</param>
		/// <returns>The report parameter of this check or null</returns>
		public override IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck)
		{
			// -1 is the "no value" marker written by CollectData. Such records produce no report
			// parameter.
			if (relatedCheck == null || relatedCheck.IsDeleted || HRV == -1)
				return null;

			// Module HVData can not be deleted individually: Except the customer is deleted
			return new ReportParameter(InternalId, relatedCheck.CheckDate, HRV.GetType(), HRV, HerzratenvariabilitaetCalculator.GetScaleValue(Percent));
		}

		/// <summary>
		/// Overrides from AbstractReportModuleData.CreateAverage
		/// </summary>
		/// <param name="parameter">The parameter</param>
		/// <returns>The average heart rate variance</returns>
		public override object CreateAverage(IReportParameter[] parameter)
		{
			// An empty input returns the int 0, not a double. Callers that cast the result to
			// double must handle the boxed int.
			if (parameter.Length == 0)
				return 0;
	
			// Each Parameter must be a boxed double, as ToReportParameter creates with HRV. Any
			// other boxed type makes the cast throw.
			return parameter.Sum((param) => (double)param.Parameter) / parameter.Length;
		}

		/// <summary>
		/// Overrides from AbstractReportModuleData.CreateReportScale
		/// </summary>
		/// <returns>The report scale</returns>
		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.Colored100PercentScale);
		}

		/// <summary>
		/// Overrides from AbstractReportModuleData.AbstractContentAsXmlNode
		/// </summary>
		/// <param name="module">Not used</param>
		/// <param name="doc"></param>
		/// <param name="images"></param>
		/// <returns></returns>
		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
		{
			// The id ties the XML dataitem to its image in the images dictionary. Because DBId is
			// part of the key, two records with the same DBId would make images.Add throw.
			String scaleId = "hrv.image." + DBId;

			XmlElement el = doc.CreateElement("dataitem");
			el.SetAttribute("scaleId", scaleId);
			el.SetAttribute("rsa", HRV.ToString());
			el.SetAttribute("percent", Percent.ToString());
			el.SetAttribute("scaleValue", ScaleValue.ToString());

			// No image is drawn when ScaleValue is the -1 "no value" marker, yet the scaleId
			// attribute is still written.
			if (ScaleValue > -1)
			{
				ScaleRenderer sr = new ScaleRenderer(ScaleType.Colored100PercentScale, ScaleValue);

				// The scale is rendered into a rectangle one third of the bitmap size, for example
				// 300x20 inside the 900x60 image.
				Image pic = new Bitmap(900, 60);
				Graphics li = Graphics.FromImage(pic);
				li.Clear(Color.White);
				Rectangle r = new Rectangle(0, 0, pic.Width / 3, pic.Height / 3);

				RectangleF rectValue = sr.RenderScale(li, r, true, 255, 3);
				sr.RenderValue(li, rectValue, 255, 3);
				li.Dispose();
				images.Add(scaleId, pic);
			}

			return el;
		}
	}
}
