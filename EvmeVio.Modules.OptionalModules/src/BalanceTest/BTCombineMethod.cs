/*
 * Two enums: the ways balance-test trials can be combined, and which side is marked bad.
 */
namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    public enum BTCombineMethod
    {
        MedianOfLastThree,
        BestOfSix
    }

    public enum BadSide
    {
        Left = 1,
        Right = 2,
        Equal = 0,
        /// <summary>
        /// Unevaluated is negative so it stays distinct from Equal, which is zero.
        /// </summary>
        Unevaluated = -1
    }
}
