/*
 * Plugs the evaluation into the module framework. It declares a dependency on the Stufentest
 * module and registers a PulsgrenzenWatcher on the Endurance Pulsgrenzen data; the constructor has
 * already handed that watcher to the UI. It publishes a service that renders a diagram image
 * off-screen, and subscribes the UI to StufentestResult changes. The UI is created once in the
 * constructor, and CreateUserInterface returns that same instance.
 */
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Modules.Endurance.Auswertung;
using System.Collections.Generic;
using EvmeVio.Modules.Endurance.Auswertung.Controls;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	public class Module : AbstractStatisticsModule
	{
		private ModuleUI _ui;
		private PulsgrenzenWatcher _pulsgrenzenWatcher = new PulsgrenzenWatcher();

		public Module()
		{
			this._ui = new ModuleUI();
			_ui.Watcher(_pulsgrenzenWatcher);
		}

		protected override List<ModuleDependency> CreateDependencies()
		{
			return new List<ModuleDependency>(new ModuleDependency[] { 
				new ModuleDependency("Stufentest", (double)2) 
			});
		}

		protected override void RegisterWatchers(IModuleBroker broker)
		{
			broker.AddModuleDataWatcher("Endurance", "Pulsgrenzen", _pulsgrenzenWatcher);
			// Other modules reach GetDiagramm under this module's ID plus ".diagrammImage".
			broker.AddModuleService(ID + ".diagrammImage", new GetDiagrammImage(GetDiagramm));
		}

		public override void RegisterToWatchers(IModuleBroker broker)
		{
			broker.RegisterToDataWatcher("Stufentest", "StufentestResult", new DataChangedEventHandler(_ui.ObtainStufensetData));
		}

		protected override void Configure(XmlNode config)
		{ }

		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		#region Properties

		public override long ActivationCode
		{
			get { return 8482L; }
		}

		public override bool Required
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Uses a temporary Diagramm, which the using block disposes once rendering has finished.
		/// The control is drawn with CreateDiagram and rendered at width by height with skalar. The
		/// zones object is filled through ref and returned next to the image.
		/// </summary>
		public DiagrammDataResult GetDiagramm(StufentestDataset dataset, int width, int height, int skalar)
		{
			using (Diagramm diagramm = new Diagramm())
			{
				diagramm.WatcherActive = false;
				DiagrammCreator.CreateDiagram(diagramm, dataset);

				DiagrammDataResult.ZoneTypes zones = new DiagrammDataResult.ZoneTypes();

				return new DiagrammDataResult(diagramm.RenderDiagramm(new Size(width, height), skalar, ref zones, false), zones);
			}
		}

		#endregion
	}
}
