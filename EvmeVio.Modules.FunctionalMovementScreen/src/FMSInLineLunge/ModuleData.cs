/*
 * Data record for the in-line lunge screen, stored in table "FMSInLineLunge" and reporting the
 * same fixed activation code as the other screens.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen.FMSInLineLunge
{
    #region

    using EvmeVio.Application.Database.Attributes;

    #endregion

    /// <summary>
    ///   The module data.
    /// </summary>
    [DataTable("FMSInLineLunge")]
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
