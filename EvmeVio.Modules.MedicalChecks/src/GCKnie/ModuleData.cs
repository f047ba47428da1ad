/*
 * Tags this medical data type with the table name MedicalKnie; it reports activation code 256.
 */
#region Using directives

using EvmeVio.Application;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.GUI.Controls.BodyView;
#endregion

namespace EvmeVio.Modules.MedicalChecks.GCKnie
{
    [DataTable("MedicalKnie")]
    public class ModuleData : MedicalModuleData
    {
        public override int GetActivationCode()
        {
            return 256;
        }

        /// <summary>
        /// Summaries from this data go to the Knie remark region.
        /// </summary>
        public override RemarkRegion GetRemarkRegion()
        {
            return RemarkRegion.Knie;
        }
    }
}
