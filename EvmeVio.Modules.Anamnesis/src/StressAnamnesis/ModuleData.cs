/*
 * Data record for the stress anamnesis, stored in the "Stressanamnese" table, with activation code
 * 8480 and an empty import node name.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.Anamnesis.StressAnamnesis
{
	[DataTable("Stressanamnese")]
	public class ModuleData : CommonAnamnesis.ModuleData
	{
		internal override long GetActivationCode()
		{
			return 8480L;
		}

		protected override string ImportNodeName
		{
			get
			{
				return "";
			}
		}
	}
}
