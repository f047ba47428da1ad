/*
 * Turns a raw device value into a scale index: fractions are truncated toward zero, and 10 or more
 * becomes 9.
 */
namespace EvmeVio.Modules.DravoNo
{
    internal static class DravoNoScaleConverter
    {
        internal static int GetScaleIndex(double sellazoValue)
        {
            return
                sellazoValue >= 10 ? 9 :
                    (int)sellazoValue;
        }
    }
}
