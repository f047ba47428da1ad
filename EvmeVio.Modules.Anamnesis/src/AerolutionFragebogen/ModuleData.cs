/*
 * Binds the common anamnesis data to the AerolutionFragebogen table and import node, with its own
 * fixed activation code.
 */
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;

namespace EvmeVio.Modules.Anamnesis.AerolutionFragebogen {
    [DataTable("AerolutionFragebogen")]
    public class ModuleData : CommonAnamnesis.ModuleData {

        internal override long GetActivationCode() {
            return 8482L;
        }

        protected override string ImportNodeName {
            get { return "AerolutionFragebogen"; }
        }
    }
}
