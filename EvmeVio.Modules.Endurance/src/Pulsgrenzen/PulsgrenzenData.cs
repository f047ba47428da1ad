using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.Endurance.Pulsgrenzen
{
	/// <summary> Dataservice delegate </summary>
	public delegate PulsgrenzenSet PulsgrenzenDataLoadingService(int session, Check check, Customer customer);

	/// <summary> Dataservice delegate </summary>
	public delegate PulsgrenzenSet PulsgrenzenDataService(string customerId);
}
