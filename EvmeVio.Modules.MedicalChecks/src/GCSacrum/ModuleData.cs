/*
 * Tags this medical data type with the table name MedicalSacrum; it reports activation code 256.
 */
#region Using directives

using EvmeVio.Application;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.GUI.Controls.BodyView;
#endregion

namespace EvmeVio.Modules.MedicalChecks.GCSacrum
{
    [DataTable("MedicalSacrum")]
    public class ModuleData : MedicalModuleData
    {
        public override int GetActivationCode()
        {
            return 256;
        }

        /// <summary>
        /// Reports the Huefte region, the same one GCHuefte data reports, so their summaries share
        /// that region.
        /// </summary>
        public override RemarkRegion GetRemarkRegion()
        {
            return RemarkRegion.Huefte;
        }
    }
}
