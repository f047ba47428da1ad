/*
 * Data record for the social anamnesis, stored in the "SozialAnamnese" table, importing from nodes
 * named "DynamischeAnamnese" with activation code 8482.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.Anamnesis.Sozialanamnese
{
	[DataTable("SozialAnamnese")]
	public class ModuleData : CommonAnamnesis.ModuleData
	{
		internal override long GetActivationCode()
		{
			return 8482L;
		}

		protected override string ImportNodeName
		{
			get
			{
				return "DynamischeAnamnese";
			}
		}
	}
}
