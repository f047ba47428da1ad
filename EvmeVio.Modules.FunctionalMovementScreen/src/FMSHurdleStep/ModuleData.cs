/*
 * Data record for the hurdle step screen, stored in table "FMSHurdleStep" and reporting the same
 * fixed activation code as the other screens.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen.FMSHurdleStep
{
    #region

    using EvmeVio.Application.Database.Attributes;

    #endregion

    /// <summary>
    ///   The module data.
    /// </summary>
    [DataTable("FMSHurdleStep")]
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
