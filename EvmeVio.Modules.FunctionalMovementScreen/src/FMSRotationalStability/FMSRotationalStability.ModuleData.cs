/*
 * Declares the database-backed data class for the rotational stability test, whose activation code
 * is fixed at 8480.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSRotationalStability
{
	[DataTable("FMSRotationalStability")]
	public class ModuleData : FMSModuleData
	{
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override long GetActivationCode()
		{
			return 8480;
		}
	}
}
