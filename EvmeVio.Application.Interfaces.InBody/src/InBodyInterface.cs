/*
 * Plugs the scale into the host application as a module service and forwards measurement calls to
 * the shared controller. Configuration arrives through the base class as XML and is kept in two
 * fields. StartUpService either creates the controller with those fields or reconfigures the
 * existing one, then sets the status and the status bar icon. StartMeasurement throws when no
 * controller exists, while stop, shutdown and clean-up do nothing in that case.
 */
using System;
using log4net;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.InBody
{
	public class InBodyInterface : BaseEvmeVioInterface, IInbodyScale
	{
		public enum InBodyStatus
		{
			Stopped,
			Started,
			Error,
		}

		private InBodyConfig _config = new InBodyConfig ();
		private InBodyUserConfig _userConfig = new InBodyUserConfig ();
		private readonly ILog _logger = log4net.LogManager.GetLogger(typeof(InBodyInterface));
		public InBodyStatus Status;
		/// <summary>
		/// Active only when a user config is present and its flag is set; a missing user config
		/// counts as inactive.
		/// </summary>
		public override bool IsActive
		{
			get {
				return _userConfig != null && _userConfig.IsActive;
			}
		}

		public InBodyResult StartMeasurement( InBodyParameterSet inBodyParameters )
		{
			if (InBodyController.Exists ())
				return InBodyController.Instance.StartMeasurement ( inBodyParameters );
			throw new ApplicationException ("InBodyInterface.StartMeasurement: InBodyController not instanciated.");
		}

		public void StopMeasurement()
		{
			if (InBodyController.Exists ())
				InBodyController.Instance.StopMeasurement ();
		}

		public override void RegisterWatchers ( IModuleBroker broker )
		{
			// Other modules that ask the broker for "InBodyScale" receive this instance through
			// the delegate.
			broker.AddModuleService ( "InBodyScale", new GetInBodyInterfaceDelegate ( this.GetInterface ) );
			base.RegisterWatchers ( broker );
		}

		private IInbodyScale GetInterface ()
		{
			return this;
		}

		protected override void ProcessInternalConfiguration ( XmlNode xmlNode )
		{
			this._config = InBodyConfig.FromXml ( xmlNode );
		}

		protected override void StartUpService()
		{
			// The controller keeps references to the config objects passed here; configs parsed
			// later replace these fields with new objects, which reach the controller only on the
			// next StartUpService.
			if (!InBodyController.Exists ())
				InBodyController.Create ( this._config, this._userConfig );
			else
				InBodyController.Instance.Configure ( this._config, this._userConfig );
			this.Status = InBodyStatus.Started;
			this.SetStatusBarIcon ();
		}
		
		private void SetStatusBarIcon ()
		{
			EvmeVioUI.Instance.PerformStatusInfoChange (this, new StateInfoEventArgs ( StatusInfoType.IconText, this.IsActive ? GlobalizationManager.Instance.GetString ( typeof(InBodyInterface), "IconActive" ) : GlobalizationManager.Instance.GetString ( typeof(InBodyInterface), "IconInActive" ), "InBody", this.IsActive ? EvmeVio.Application.Interfaces.InBody.Properties.Resources.InBodyIconActive : EvmeVio.Application.Interfaces.InBody.Properties.Resources.InBodyIconInactive ));
		}

		protected override void ProcessUserConfiguration ( string userConfig )
		{
			this._userConfig = InBodyUserConfig.FromXml ( userConfig );
		}

		protected override void ShutDownService()
		{
			this.Status = InBodyStatus.Stopped;
			if (!InBodyController.Exists ())
				return;
			InBodyController.Instance.ShutDownService ();
		}

		protected override void CleanUp()
		{
			if (!InBodyController.Exists ())
				return;
			InBodyController.Instance.CleanUp ();
		}
	}
}
