/*
 * Holds one process-wide controller that runs scale measurements; Create builds it once, and
 * Instance throws until then. StartMeasurement opens a new communication adapter and uses the
 * adaptor chosen by the configured sender type to turn the parameter set into the request. It then
 * picks a second adaptor by the scale ID the adapter reports, and that adaptor parses the raw
 * reply. Configure swaps new configs into the existing factory, and StopMeasurement stops,
 * disposes and drops the adapter so the next measurement starts with a new one.
 */
using System;
using System.IO;
using EvmeVio.Application.Interfaces.InBody.ScaleTypes;
using EvmeVio.Application;

namespace EvmeVio.Application.Interfaces.InBody
{	
	class InBodyController
	{
		/// <summary>
		/// Set only through Create; Exists lets callers test for it without triggering the
		/// exception that Instance throws.
		/// </summary>
		private static InBodyController _instance;
		private InBodyConfig _config = new InBodyConfig ();
		private InBodyUserConfig _userConfig = new InBodyUserConfig ();
		InBodyCommunicationAdapter _inBodyCommunicationAdapter;
		
		private InBodyFactory _inBodyFactory;
		
		private InBodyController(InBodyConfig config, InBodyUserConfig userConfig)
		{
			this._config = config;
			this._userConfig = userConfig;
			this._inBodyFactory = new InBodyFactory(config, userConfig);
		}

		internal static InBodyController Instance {
            get
            {
                if (_instance == null)
                    throw new ApplicationException("InBodyController must be created before use.");
                return InBodyController._instance;
            }
            private set
            {
                InBodyController._instance = value;
            }
        }
		
		/// <summary>
		/// A second call throws, so callers check Exists first and use Configure to change the
		/// settings of the live instance.
		/// </summary>
		internal static void Create(InBodyConfig config, InBodyUserConfig userConfig)
		{
			if (InBodyController._instance != null)
				throw new Exception("InBodyController.Create: InBodyController Instance already exists!");
			InBodyController.Instance = new InBodyController (config, userConfig);
		}
		
		internal static bool Exists() {
            return InBodyController._instance != null;
        }
		
		internal void Configure(InBodyConfig config, InBodyUserConfig userConfig)
		{
			this._config = config;
			this._userConfig = userConfig;
			if (this._inBodyFactory != null)
				this._inBodyFactory.Configure (config, userConfig);
			else
				this._inBodyFactory = new InBodyFactory (config, userConfig);
		}
		
		internal void ShutDownService()
		{
			if (this._inBodyCommunicationAdapter == null)
				return;
			this._inBodyCommunicationAdapter.StopMeasurement ();
		}
		
		internal void CleanUp()
		{
			if (this._inBodyCommunicationAdapter != null)
				this._inBodyCommunicationAdapter.StopMeasurement ();
		}
		
		internal InBodyResult StartMeasurement( InBodyParameterSet parameters )
		{
			this._inBodyCommunicationAdapter = new InBodyCommunicationAdapter ();
			this._inBodyCommunicationAdapter.Debug = this._config.Debug;
			IInbodyScaleType inbodyScaleType = this._inBodyFactory.ScaleAdaptor (this._config.InBodySenderType);
			string result = "";
			result = this._inBodyCommunicationAdapter.StartMeasurement (inbodyScaleType.ProcessParameters (parameters));
			// The scale ID in the reply, not the adaptor used for the request, decides how the
			// result is parsed; if the factory gives no adaptor for that ID, the method returns
			// null.
			inbodyScaleType = this._inBodyFactory.ScaleAdaptor (this._inBodyCommunicationAdapter.LastMeasurementsScaleID);
			// In debug mode the raw reply is also written to a temp file whose name carries the
			// current tick count.
			if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
				File.WriteAllText (Path.Combine (Path.GetTempPath (), string.Format ("InbodyResult_{0}.txt", DateTime.Now.Ticks)), result);
			if (inbodyScaleType != null)
				return inbodyScaleType.ProcessInBodyResult (result);
			return (InBodyResult) null;
		}
		
		internal void StopMeasurement()
		{
			if (this._inBodyCommunicationAdapter == null)
				return;
			this._inBodyCommunicationAdapter.StopMeasurement ();
			this._inBodyCommunicationAdapter.Dispose ();
			this._inBodyCommunicationAdapter = (InBodyCommunicationAdapter) null;
		}
	}
}
