namespace EvmeVio.Application.Extensions
{
    public static class IntExtensions
    {
        /// <summary>
        /// Converts a integer to a string with hypen when -1
        /// </summary>
        /// <param name="i"></param>
        /// <param name="formatIdentifyer">Optional formatidentifyer</param>
        /// <returns></returns>
        public static string ToStringWithHyphen(this int i, string formatIdentifyer = "")
        {
            // -1 is shown as "-"; other values, including other negatives, are formatted normally.
            if(i == -1)
                return "-";

            // An empty format uses the default ToString; a null format reaches ToString(string),
            // which also uses the general format.
            if(formatIdentifyer == string.Empty)
                return i.ToString();

            return i.ToString(formatIdentifyer);
        }
    }
}
