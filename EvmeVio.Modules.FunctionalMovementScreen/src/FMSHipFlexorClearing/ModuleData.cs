/*
 * Data record for the hip flexor clearing screen, stored in table "FMSHipFlexorClearing" and
 * reporting the fixed activation code shared with its module.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen.FMSHipFlexorClearing
{
    #region

    using EvmeVio.Application.Database.Attributes;

    #endregion

    /// <summary>
    ///   The module data.
    /// </summary>
    [DataTable("FMSHipFlexorClearing")]
    public class ModuleData : FMSModuleData
    {
        #region Public Methods

        public override long GetActivationCode()
        {
            return 8480L;
        }

        #endregion
    }
}
