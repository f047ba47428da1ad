/*
 * Parses its XML configuration and owns one MedicalModuleUI, created at construction. It registers
 * a broker service, named after its ID plus ".bodyview", that loads a customer's module data and
 * lets the UI fill BodyViewData.
 */
#region Imports

using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;

#endregion

namespace EvmeVio.Modules.MedicalChecks
{
	public class Module : AbstractModule
	{
		#region member

		/// <summary>
		/// Null until Configure runs; the UI reads Config.Elements on Reset, so Configure must come
		/// first.
		/// </summary>
		private MedicalModuleConfiguration _config;
		private MedicalModuleUI _ui;

		internal MedicalModuleConfiguration Config { get { return _config; } }
		#endregion

		#region constructor

		public Module()
		{
			_ui = new MedicalModuleUI(this);
		}

		#endregion

		#region implementation

		protected override List<ModuleDependency> CreateDependencies()
		{
			return null;
		}

		protected override void RegisterWatchers(IModuleBroker broker)
		{
			broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(SetBodyViewPrintData));
		}

		bool SetBodyViewPrintData(string customerId, BodyViewData data)
		{
			var dataSets = Controller.GetModuleData(customerId);
			return _ui.SetBodyViewPrintData(dataSets, data);
		}

		public override void RegisterToWatchers(IModuleBroker broker)
		{
		}

		#endregion

		#region overrides

		protected override void Configure(XmlNode config)
		{
			_config = MedicalModuleConfiguration.FromXml(config);
		}

		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		public override long ActivationCode
		{
			// Taken from a fresh data object's GetActivationCode; a subclass may override it with
			// a constant.
			get { return (CreateDataObject() as MedicalModuleData).GetActivationCode(); }
		}

		public override bool Required
		{
			get { return false; }
		}

		#endregion

	}
}
