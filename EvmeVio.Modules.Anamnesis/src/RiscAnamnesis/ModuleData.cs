/*
 * Data record for the risk-factor anamnesis, stored in the "Risikofaktoren" table, that imports
 * nothing from older data: the import hook returns null and the import node name is empty.
 */
using System.Xml;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.Anamnesis.RiscAnamnesis
{
	[DataTable("Risikofaktoren")]
	public class ModuleData : CommonAnamnesis.ModuleData
	{
		internal override long GetActivationCode()
		{
			// Same activation code as the social anamnesis data.
			return 8482L;
		}

		protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
		{
			return null;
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
