/*
 * Stores one body-composition measurement per check as a database row, where most values come as a
 * percentage and kg pair and -1 means not measured. Older XML data is imported by reading only the
 * body-fat share and athlete flag from a "Koerpereigenschaften" module node. For reports, the
 * values become attributes of a "dataitem" element, while a composition diagram and, when a fat
 * value is set, a coloured scale are drawn into bitmaps that are added to the caller's image
 * dictionary under the ids those attributes reference. Report parameters carry the body-fat value
 * for trends, and averages are taken over them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	/// <summary>
	/// Each public field with a DataField attribute maps to the named column of the "Koerperfett"
	/// table; the -1 defaults let the report and parameter code tell unset values apart.
	/// </summary>
	[DataTable("Koerperfett")]
	public class ModuleData : AbstractReportModuleData
	{
		[DataField("koerperfett", false, DataFieldTypes.Double)]
		public double BF = -1;

		[DataField("koerperfettKg", false, DataFieldTypes.Double)]
		public double BF_Kg = -1;

		[DataField("prozent", false, DataFieldTypes.Boolean)]
		public bool Prozent = true;

		[DataField("wasser", false, DataFieldTypes.Double)]
		public double TBW = -1;

		[DataField("wasserKg", false, DataFieldTypes.Double)]
		public double TBW_Kg = -1;

		[DataField("ecm", false, DataFieldTypes.Double)]
		public double ECM = -1;

		[DataField("ecmKg", false, DataFieldTypes.Double)]
		public double ECM_Kg = -1;

		[DataField("bcm", false, DataFieldTypes.Double)]
		public double BCM = -1;

		[DataField("bcmKg", false, DataFieldTypes.Double)]
		public double BCM_Kg = -1;

		[DataField("icw", false, DataFieldTypes.Double)]
		public double ICW = -1;

		[DataField("icwKg", false, DataFieldTypes.Double)]
		public double ICW_Kg = -1;

		[DataField("ecw", false, DataFieldTypes.Double)]
		public double ECW = -1;

		[DataField("ecwKg", false, DataFieldTypes.Double)]
		public double ECW_Kg = -1;

		[DataField("bcmEcmIndex", false, DataFieldTypes.Double)]
		public double BCM_ECM_Index = -1;

		[DataField("icwEcwIndex", false, DataFieldTypes.Double)]
		public double ICW_ECW_Index = -1;

		/// <summary>
		/// Only when this is above -1 does a scale image get rendered for the report.
		/// </summary>
		[DataField("fatValue", false, DataFieldTypes.Integer)]
		public int FatValue = -1;

		[DataField("magermasse", false, DataFieldTypes.Double)]
		public double LBM = -1;

		[DataField("magermasseKg", false, DataFieldTypes.Double)]
		public double LBM_Kg = -1;

		[DataField("constitution", false, DataFieldTypes.Integer)]
		public int Constitution = -1;

		[DataField("athletisch", false, DataFieldTypes.Boolean)]
		public bool Athlet;

		/// <summary>
		/// Returns null when the old data has no matching module node; otherwise builds exactly one
		/// new record tied to the check, leaving every field not read here at its -1 default.
		/// </summary>
		protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
		{
			var node = data.SelectSingleNode("module[@id='Koerpereigenschaften']");
			if (node != null)
			{
				var md = new ModuleData();
				md.CheckId = check.Internal.CheckID;
				md.InternalId = ApplicationHelperTools.CreateId();

				{
					// A missing or empty text node leaves BF at -1; parsing uses the invariant
					// culture, so "21.5" reads as 21.5 on any locale, while text that is not a
					// number throws.
					var val = node.SelectSingleNode("data/ModuleData/Koerperfettanteil/text()");
					if (val != null && val.Value != null && val.Value != string.Empty)
					{
						md.BF = double.Parse(val.Value, System.Globalization.CultureInfo.InvariantCulture);
						Prozent = true;
					}
				}

				{
					// bool.Parse accepts "True" or "false" in any letter case and throws on other
					// text.
					var val = node.SelectSingleNode("data/ModuleData/IstAthlet/text()");
					if (val != null && val.Value != null && val.Value != string.Empty)
						md.Athlet = bool.Parse(val.Value);
				}

				return new AbstractModuleData[] { md };
			}
			return null;
		}

		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
		{
			// Both ids include DBId, so each record's images get their own keys; Dictionary.Add
			// throws if a key is already present.
			var scaleId = "koerperfett.image." + DBId.ToString();
			var bodyCompDiagramId = "bodyCompDiagram.image." + DBId.ToString();
			var rootNode = doc.CreateElement("dataitem");
			rootNode.SetAttribute("bf", PercentageToString(BF));
			rootNode.SetAttribute("bfKg", PercentageToString(BF_Kg));
			rootNode.SetAttribute("lbm", PercentageToString(LBM));
			rootNode.SetAttribute("lbm_kg", PercentageToString(LBM_Kg));
			rootNode.SetAttribute("tbw", PercentageToString(TBW));
			rootNode.SetAttribute("tbwKg", PercentageToString(TBW_Kg));
			rootNode.SetAttribute("ecm", PercentageToString(ECM));
			rootNode.SetAttribute("ecmKg", PercentageToString(ECM_Kg));
			rootNode.SetAttribute("bcm", PercentageToString(BCM));
			rootNode.SetAttribute("bcmKg", PercentageToString(BCM_Kg));
			// Unlike the other values, this index is written with default ToString formatting and
			// is not rounded to two decimals.
			rootNode.SetAttribute("bcmEcmIndex", BCM_ECM_Index.ToString());
			rootNode.SetAttribute("scaleId", scaleId);
			rootNode.SetAttribute("prozent", Prozent.ToString());
			rootNode.SetAttribute("icw", PercentageToString(ICW));
			// These shares divide by total water, so they are written only when TBW is positive;
			// otherwise "-1" marks them as missing. Example: ICW 24 and TBW 40 give "60".
			if (TBW > 0)
			{
				rootNode.SetAttribute("icwtbw", PercentageToString(ICW / TBW * 100));
				rootNode.SetAttribute("ecwtbw", PercentageToString(ECW / TBW * 100));
			}
			else
			{
				rootNode.SetAttribute("icwtbw", "-1");
				rootNode.SetAttribute("ecwtbw", "-1");
			}
			rootNode.SetAttribute("icwKg", PercentageToString(ICW_Kg));
			rootNode.SetAttribute("ecw", PercentageToString(ECW));
			rootNode.SetAttribute("ecwKg", PercentageToString(ECW_Kg));
			rootNode.SetAttribute("icwEcwIndex", ICW_ECW_Index.ToString("0.##"));
			rootNode.SetAttribute("bodyCompDiagramId", bodyCompDiagramId);
			rootNode.SetAttribute("displayMode", ModuleUI.DisplayMode.ToString());
			// The diagram is drawn on every call, the scale only when a fat value exists.
			RenderBodyCompositionDiagram(bodyCompDiagramId, images);

			if (FatValue > -1)
				RenderScale(scaleId, images);

			return rootNode;
		}

		/// <summary>
		/// Keeps at most two decimals and drops trailing zeros, using the current culture: 21.456
		/// gives "21.46", 20.0 gives "20", and the -1 marker stays "-1".
		/// </summary>
		static string PercentageToString(double value)
		{
			return value.ToString("0.##");
		}

		void RenderBodyCompositionDiagram(string bCDId, Dictionary<string, Image> images)
		{
			var img = new Bitmap(1850, 260);
			var gr = Graphics.FromImage(img);
			gr.Clear(Color.White);
			// Weight is derived as lean mass plus fat mass, e.g. 60 kg + 15 kg = 75 kg; if both
			// are unset this sums to -2.
			var bcd = new BodyCompositionData("Koerperfett") { BCM_Kg = BCM_Kg, BCM_Percent = BCM, BCMECMIndex = BCM_ECM_Index, ECM_Kg = ECM_Kg, ECM_Percent = ECM, ECW_Kg = ECW_Kg, ECW_Percent = ECW, FFM_Kg = LBM_Kg, FFM_Percent = LBM, FM_Kg = BF_Kg, FM_Percent = BF, ICW_Kg = ICW_Kg, ICW_Percent = ICW, ICWECWIndex = ICW_ECW_Index, TBW_Kg = TBW_Kg, TBW_Percent = TBW, Weight = LBM_Kg + BF_Kg };
			DiagramRenderer.DrawDiagram(gr, new Rectangle(0, 0, 1848, 258), bcd, Color.White, Color.Black, Color.FromArgb(192, 0, 0), Color.FromArgb(0, 192, 0), Color.YellowGreen, Color.Green, Color.FromArgb(0, 100, 250), Color.FromArgb(0, 0, 192));
			// The Graphics is disposed once drawing ends, but the bitmap stays alive because the
			// dictionary now holds it for the report.
			gr.Dispose();
			images.Add(bCDId, img);
		}

		void RenderScale(string scaleId, Dictionary<string, Image> images)
		{
			var s = new ScaleRenderer(ScaleType.RedYellowGreenYellowRed, FatValue);
			var img = new Bitmap(900, 60);
			var gr = Graphics.FromImage(img);
			gr.Clear(Color.White);

			// The scale is laid out in a third of the bitmap, 900/3 by 60/3 = 300 by 20 pixels,
			// and the rectangle returned by RenderScale is where RenderValue draws the marker.
			var sR = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
			var rect = s.RenderScale(gr, sR, true, 255, 3);
			s.RenderValue(gr, rect, 255, 3);
			gr.Dispose();

			images.Add(scaleId, img);
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// No parameter is produced for a missing or deleted check, or when body fat was never
			// recorded.
			if (relatedCheck == null || relatedCheck.IsDeleted)
				return null;

			if (BF == -1)
				return null;

			// The fat value comes from BF together with the customer's gender and current age.
			return new ReportParameter(InternalId, relatedCheck.CheckDate, BF.GetType(), BF, BodyFatCalculator.GetFatValue(BF, customer.Gender, customer.GetAge()));
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.RedYellowGreenYellowRed);
		}

		public override object CreateAverage(IReportParameter[] parameter)
		{
			// An empty input returns the integer 0 rather than a double.
			if (parameter.Length == 0)
				return 0;

			// Each Parameter is cast to double, so it must hold a boxed double; e.g. 20.5, 21.25
			// and 22 sum to 63.75, and dividing by 3 gives 21.25.
			return System.Math.Round(parameter.Sum((param) => (double)param.Parameter) / parameter.Length, 2);
		}
	}
}
