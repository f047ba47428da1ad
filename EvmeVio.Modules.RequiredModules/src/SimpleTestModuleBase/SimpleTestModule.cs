/*
 * A statistics module whose single UI is built in the constructor; the UI's ValueChanged event
 * reaches the overridable OnValueChanged, and Configure parses the XML config and pushes it to
 * that same UI. It registers no watchers and declares no dependencies.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.SimpleTestModuleBase
{
	public class SimpleTestModule : AbstractStatisticsModule
	{
		private readonly IModuleUI _ui;

		public SimpleTestModule()
		{
			// CreateUserInterface and Configure both reuse this one instance, the only one whose
			// event is wired.
			_ui = InitializeUi();
		}

		internal SimpleTestModuleConfiguration Configuration { get; private set; }

		public override long ActivationCode
		{
			get { return 8498L; }
		}

		public override bool Required
		{
			get { return false; }
		}

		public virtual IModuleUI InitializeUi()
		{
			SimpleTestModuleUI ui = new SimpleTestModuleUI
			{
				Module = this
			};

			ui.ValueChanged += _ui_ValueChanged;

			return ui;
		}

		private void _ui_ValueChanged(object sender, SimpleTestValueChangedEventArgs e)
		{
			OnValueChanged(e.Value);
		}

		/// <summary>
		/// Empty hook that subclasses override to react to each value the UI reports.
		/// </summary>
		protected virtual void OnValueChanged(string value)
		{
		}

		public override void RegisterToWatchers(IModuleBroker broker)
		{
		}

		protected override void RegisterWatchers(IModuleBroker broker)
		{
		}

		protected override List<ModuleDependency> CreateDependencies()
		{
			return new List<ModuleDependency>();
		}

		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		protected override void Configure(XmlNode config)
		{
			// The cast on the next line requires any InitializeUi override to return a
			// SimpleTestModuleUI, or Configure throws InvalidCastException.
			Configuration = SimpleTestModuleConfiguration.FromXmlNode(config);

			((SimpleTestModuleUI) _ui).Configure(Configuration);
		}
	}
}
