/*
 * Provides the risk-factor statistics module and its stored record. Module creates one UI, returns
 * it as its user interface and subscribes that UI's SetPoints to data changes in several other
 * modules. ModuleData holds the points for each factor, their total and a risk index, and is
 * mapped to table columns by attributes. Its export builds a "dataitem" XML element and adds a
 * rendered scale image and a warning icon to a shared image dictionary. Further methods turn a
 * record into a dated report parameter and average such parameters.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.RequiredModules.Risikofaktoren
{
	public class Module :
		AbstractStatisticsModule
	{
		/// <summary>
		/// Created once in the constructor; the same instance is returned as the user interface and
		/// is the target of every data-change handler, so updates reach the UI that is shown.
		/// </summary>
		private readonly ModuleUI _ui;

		public Module()
		{
			_ui = new ModuleUI(this);
		}

		protected override List<ModuleDependency> CreateDependencies()
		{
			List<ModuleDependency> list = new List<ModuleDependency>();
			
			list.Add(new ModuleDependency("Koerperdaten", 2.0));
			list.Add(new ModuleDependency("Blutdruck", 2.0));
			// The combined entry joins its three dependencies with OR, while Koerperdaten and
			// Blutdruck are listed on their own.
			list.Add(new CombinedModuleDependency(CombinedModuleDependency.CombineTypes.OR,
				new ModuleDependency("Risikofaktoren", 2.0),
				new ModuleDependency("SozialAnamnese", 2.0),
				new ModuleDependency("ErnaehrungsAnamnese", 2.0)));

			return list;
		}

		protected override void RegisterWatchers(IModuleBroker broker)
		{
		}
		
		#region IModule Members

		public override void RegisterToWatchers(IModuleBroker broker)
		{
			// One delegate is shared by all five registrations; the Vorerkrankungen watch uses the
			// "ailment" field rather than "riscfactor".
			DataChangedEventHandler handler = new DataChangedEventHandler(_ui.SetPoints);
			broker.RegisterToDataWatcher("Risikofaktoren", "riscfactor", handler);
			broker.RegisterToDataWatcher("BlutCholesterin", "riscfactor", handler);
			broker.RegisterToDataWatcher("Blutdruck", "riscfactor", handler);
			broker.RegisterToDataWatcher("Koerperdaten", "riscfactor", handler);
			broker.RegisterToDataWatcher("Vorerkrankungen", "ailment", handler);
		}

		protected override void Configure(XmlNode config)
		{
		}

		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		public override long ActivationCode
		{
			get { return 8482; }
		}

		public override bool Required
		{
			get { return false; }
		}

		#endregion
	}

	[DataTable("RisikofaktorenAuswertung")]
	public class ModuleData : AbstractReportModuleData, ICloneable
	{
		/// <summary>
		/// -1 marks an unset value: SumPoints counts it as 0, and ToReportParameter skips a record
		/// whose RisikoIndex is -1.
		/// </summary>
		[DataField("risikoindex", false, DataFieldTypes.Integer)]
		public int RisikoIndex = -1;

		[DataField("punkte", false, DataFieldTypes.Integer)]
		public Int32 Punkte;
		[DataField("bewegung", false, DataFieldTypes.Integer)]
		public Int32 Bewegung = -1;
		[DataField("raucher", false, DataFieldTypes.Integer)]
		public Int32 Raucher = -1;
		[DataField("diabetes", false, DataFieldTypes.Integer)]
		public Int32 Diabetes = -1;
		/// <summary>
		/// Starts at 2 rather than -1, so a new record already adds 2 to SumPoints.
		/// </summary>
		[DataField("cholesterin", false, DataFieldTypes.Integer)]
		public Int32 Cholesterin = 2;
		[DataField("bmi", false, DataFieldTypes.Integer)]
		public Int32 BMI = -1;
		[DataField("blutdruck", false, DataFieldTypes.Integer)]
		public Int32 Blutdruck = -1;
		[DataField("vorbelastung", false, DataFieldTypes.Integer)]
		public Int32 Vorbelastung = -1;
		[DataField("frauen", false, DataFieldTypes.Integer)]
		public Int32 Frauen = -1;
		[DataField("basis", false, DataFieldTypes.Integer)]
		public Int32 Basis = -1;

		/// <summary>
		/// When set, the export writes "-1" as the risk index and draws no scale image, but the
		/// warning icon still follows RisikoIndex alone.
		/// </summary>
		[DataField("noevaluation", false, DataFieldTypes.Boolean)]
		public Boolean NoEvaluation;
		[DataField("noEvaluationOverride", false, DataFieldTypes.Boolean)]
		public Boolean NoEvaluationOverride;

		protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
		{
			// Only Punkte is read from the imported node, and the index is derived from it; null
			// is returned when the node is absent.
			XmlNode n = data.SelectSingleNode("module[@id='Risikoanamnese']");
			if (n != null)
			{
				ModuleData md = new ModuleData();
				md.CheckId = check.Internal.CheckID;
				md.InternalId = ApplicationHelperTools.CreateId();
				md.Punkte = this.ParseImportIntValue("Punkte", n);
				md.RisikoIndex = RisikofaktorenCalculator.CalcValue(md.Punkte);

				return new AbstractModuleData[] { md };
			}
			else
			{
				return null;
			}
		}

		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
		{
			// The DBId keeps the image key distinct for each record, which matters because
			// Dictionary.Add throws on a duplicate key.
			string scaleId = "risikoanamnese.image." + DBId.ToString();
			XmlElement elem = doc.CreateElement("dataitem");
			elem.SetAttribute("scaleId", scaleId);

			elem.SetAttribute("punkte", Punkte.ToString());
			elem.SetAttribute("bewegung", Bewegung.ToString());
			elem.SetAttribute("raucher", Raucher.ToString());
			elem.SetAttribute("diabetes", Diabetes.ToString());
			elem.SetAttribute("cholesterin", Cholesterin.ToString());
			elem.SetAttribute("bmi", BMI.ToString());
			elem.SetAttribute("blutdruck", Blutdruck.ToString());
			elem.SetAttribute("vorbelastung", Vorbelastung.ToString());
			elem.SetAttribute("frauen", Frauen.ToString());
			elem.SetAttribute("basis", Basis.ToString());
			elem.SetAttribute("risikoindex", NoEvaluation ? "-1" : RisikoIndex.ToString());

			if (RisikoIndex > -1 && !this.NoEvaluation)
			{
				ScaleRenderer rend = new ScaleRenderer(ScaleType.DarkgreenGreenYellowOrangeRedDarkRed, RisikoIndex);
				Image img = new Bitmap(900, 60);
				Graphics gfx = Graphics.FromImage(img);
				gfx.Clear(Color.White);
				// The layout rectangle is one third of the 900 x 60 bitmap on each side, 300 x 20.
				Rectangle rect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
				RectangleF realRect = rend.RenderScale(gfx, rect, true, 255, 3);
				rend.RenderValue(gfx, realRect, 255, 3);
				gfx.Dispose();
				images.Add(scaleId, img);
			}

			string warningImage = "";
			Image image = null;
			// The index maps to warning keys as follows: 2 low, 3 normal, 4 high, 5 very high.
			// Indexes 2 and 3 share the WarningLevelNormal icon, and any other index adds no
			// warning attribute.
			if (RisikoIndex > 1)
			{
				switch (RisikoIndex)
				{
					case 2:
						warningImage = "warning.low";
						image = GUITools.GetImageById("WarningLevelNormal");
						break;
					case 3:
						warningImage = "warning.normal";
						image = GUITools.GetImageById("WarningLevelNormal");
						break;
					case 4:
						warningImage = "warning.high";
						image = GUITools.GetImageById("WarningLevelHigh");
						break;
					case 5:
						warningImage = "warning.veryhigh";
						image = GUITools.GetImageById("WarningLevelVeryHigh");
						break;
				}
			}

			if (warningImage != "" && image != null)
			{
				// Warning icons are shared across records, so only the first record that uses a
				// key adds it.
				if (!images.ContainsKey(warningImage))
				{
					images.Add(warningImage, image);
				}
				elem.SetAttribute("warningImage", warningImage);
			}
			return elem;
		}

		#region ICloneable Members

		/// <summary>
		/// Only the factor fields, the index and the flags are copied; CheckId, InternalId and
		/// other base members are not set here.
		/// </summary>
		public object Clone()
		{
			return new ModuleData
			{
				Basis = this.Basis,
				Bewegung = this.Bewegung,
				Blutdruck = this.Blutdruck,
				BMI = this.BMI,
				Cholesterin = this.Cholesterin,
				Diabetes = this.Diabetes,
				Frauen = this.Frauen,
				Punkte = this.Punkte,
				Raucher = this.Raucher,
				Vorbelastung = this.Vorbelastung,
				RisikoIndex = this.RisikoIndex,
				NoEvaluation = this.NoEvaluation,
				NoEvaluationOverride = this.NoEvaluationOverride
			};
		}

		#endregion

		/// <summary>
		/// Example: Basis 1, Raucher 2, Cholesterin 2 and the rest -1 gives 0+1+2+2 = 5.
		/// </summary>
		internal int SumPoints()
		{
			return 0 +
				(Basis == -1 ? 0 : Basis) +
				(Bewegung== -1 ? 0 : Bewegung) +
				(Blutdruck== -1 ? 0 : Blutdruck) +
				(BMI == -1 ? 0 : BMI) +
				(Cholesterin == -1 ? 0 : Cholesterin) +
				(Frauen == -1 ? 0 : Frauen) +
				(Raucher == -1 ? 0 : Raucher) +
				(Vorbelastung == -1 ? 0 : Vorbelastung) +
				(Diabetes == -1 ? 0 : Diabetes);
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// A missing or deleted check, or an unset index, yields null, so that record
			// contributes no report value.
			if (relatedCheck == null || relatedCheck.IsDeleted)
			{
				return null;
			}
			
			if (RisikoIndex == -1)
				return null;

			return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(int), Punkte, RisikoIndex);
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.DarkgreenGreenYellowOrangeRedDarkRed);
		}

		public override object CreateAverage(IReportParameter[] parameter)
		{
			// Guards against division by zero. The division is integer, so 2, 3, 3 gives 8/3 = 2,
			// and each Parameter must be a boxed int for the cast.
			if (parameter.Length == 0)
				return 0;

			return parameter.Sum(param => (Int32)param.Parameter) / parameter.Length;
		}
	}
}
