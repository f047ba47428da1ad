/*
 * Tags this medical data type with the table name MedicalNeuroKoordination; it uses the Allgemein
 * region.
 */
#region Using directives

using EvmeVio.Application;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.GUI.Controls.BodyView;
#endregion

namespace EvmeVio.Modules.MedicalChecks.NeuroKoordination
{
    [DataTable("MedicalNeuroKoordination")]
    public class ModuleData : MedicalModuleData
    {
        /// <summary>
        /// The Module in this namespace overrides ActivationCode with 8480, so its code does not
        /// come from here.
        /// </summary>
        public override int GetActivationCode()
        {
            return 307;
        }

        public override RemarkRegion GetRemarkRegion()
        {
            return RemarkRegion.Allgemein;
        }
    }
}
