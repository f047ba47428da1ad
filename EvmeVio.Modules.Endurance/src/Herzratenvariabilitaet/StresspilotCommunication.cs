/*
 * Starts a Stresspilot measurement for a customer through the module broker's "Stresspilot"
 * service. It returns null when the service is absent or its delegate is null, and callers treat
 * null as a failed measurement.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.TallaNex.Stresspilot;

namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
	internal static class StresspilotCommunication
	{
		internal static HRVResult StartMeasuring(Customer customer)
		{
			IModuleBroker mb = ModuleBroker.Instance;
			if (!mb.ServiceAvailable("Stresspilot"))
				return null;

			GetStresspilotInterfaceDelegate del = (GetStresspilotInterfaceDelegate)mb.GetModuleService("Stresspilot");
			if (del == null)
				return null;

			return del().StartMeasuring(customer);
		}
	}
}
