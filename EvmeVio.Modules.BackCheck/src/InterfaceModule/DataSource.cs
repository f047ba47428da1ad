/*
 * Defines an internal enum with three members and explicit integer values.
 */
namespace EvmeVio.Modules.BackCheck.InterfaceModule {
    internal enum DataSource {
        Unused = -1,
        /// <summary>
        /// No member is 0, so a default-initialized DataSource matches no named member.
        /// </summary>
        FromInterface = 1,
        ManualInput = 2
    }
}
