using System.Collections.Generic;

namespace EvmeVio.Application.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Joins the entries with the separator; an empty or missing list gives the empty value.
        /// </summary>
        public static string UnrollStringList(this List<string> list, string separator, string emptyValue)
        {
            if (list == null || list.Count == 0)
            {
                return emptyValue;
            }
            return string.Join(separator, list);
        }
    }
}
