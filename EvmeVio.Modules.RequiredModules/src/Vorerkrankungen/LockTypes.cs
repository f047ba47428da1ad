/*
 * Three lock options (left, right or both) with fixed numeric values 0 to 2.
 */
namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
    public enum LockTypes
    {
        Left = 0,
        Right = 1,
        Both = 2
    }
}
