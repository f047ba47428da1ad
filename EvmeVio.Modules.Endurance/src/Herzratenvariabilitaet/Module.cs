using System;
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
	/// <summary>
	/// Represents a EvmeVioModule to handle heart rate variance
	/// </summary>
	public class Module : AbstractStatisticsModule
	{
		private readonly ModuleUI _ui;
		private Configuration _config;

		/// <summary>
		/// Creates a new instance of Module
		/// </summary>
		public Module()
		{
			_ui = new ModuleUI(this);
		}

		/// <summary>
		/// Gets the activation code of this module
		/// </summary>
		public override long ActivationCode
		{
			// This is a fixed code the module reports to the application. Changing it changes how
			// the module is identified for activation.
			get { return 8482; }
		}

		/// <summary>
		/// Gets whether or not this module is required by a check
		/// </summary>
		public override bool Required
		{
			get { return false; }
		}

		/// <summary>
		/// Overrides from AbstractModule.CreateDependencies
		/// </summary>
		/// <returns>null</returns>
		protected override List<ModuleDependency> CreateDependencies()
		{
			// The module declares no dependencies. It returns null rather than an empty list.
			return null;
		}

		/// <summary>
		/// Overrides from AbstractModule.RegisterWatchers
		/// </summary>
		/// <param name="broker">The module broker</param>
		protected override void RegisterWatchers(IModuleBroker broker)
		{}

		/// <summary>
		/// Empty
		/// </summary>
		/// <param name="broker">The module broke</param>
		public override void RegisterToWatchers(IModuleBroker broker)
		{ }

		/// <summary>
		/// Overrides from AbstractModule.Configure
		/// </summary>
		/// <param name="config">The configuration</param>
		protected override void Configure(XmlNode config)
		{
			// DeletePreviousReports dereferences _config, so it must not run before Configure has
			// been called.
			_config = Configuration.FromXml(config);
		}

		/// <summary>
		/// Overrides from AbstractModule.CreateUserInterface
		/// </summary>
		/// <returns>The UI</returns>
		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		/// <summary>
		/// Deletes the last Extended and standard report
		/// </summary>
		public void DeletePreviousReports()
		{
			// Each path is handled independently, so one failed or missing file does not stop the
			// other three deletions.
			ProcessPathAndDelete(_config.ExtendedReportDeleteLocation);
			ProcessPathAndDelete(_config.StandardReportDeleteLocation);
         ProcessPathAndDelete(_config.ResultTXTDeleteLocation);
			ProcessPathAndDelete(_config.UserTXTDeleteLocation);
		}

		private static void ProcessPathAndDelete(String fileLocation)
		{
			// All exceptions are swallowed, including those from path processing and locked files.
			// A file that cannot be deleted is silently left in place.
			try
			{
				String location = ApplicationHelperTools.ProcessPath(fileLocation);
				// A missing file is not an error. It is simply skipped.
				if (System.IO.File.Exists(location))
					System.IO.File.Delete(location);
			}
			catch
			{
				// This is not allowed to fail, since this method is used for deleting data
			}
		}
	}
}
