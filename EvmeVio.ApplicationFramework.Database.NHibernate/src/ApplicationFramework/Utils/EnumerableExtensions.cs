using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EvmeVio.ApplicationFramework.Utils
{
    /// <summary>
    /// Sorting by a property name and CSV export of object lists.
    /// </summary>
    public static class EnumerableExtensions
    {
        private const string Separator = ";";

        /// <summary>
        /// Sorts by the named property, "Name" ascending and "Name desc" descending.
        /// </summary>
        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string orderBy)
        {
            var parts = orderBy.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var property = typeof(T).GetProperty(parts[0]);
            if (property == null)
                throw new ArgumentException($"{typeof(T).Name} has no property {parts[0]}", nameof(orderBy));

            var descending = parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
            return descending
                ? source.OrderByDescending(item => property.GetValue(item))
                : source.OrderBy(item => property.GetValue(item));
        }

        /// <summary>
        /// Writes a header row with the titles, then one row per item with the values of the
        /// headers' properties (empty for a null value or a property the type lacks). The stream
        /// is left open at the end of what was written.
        /// </summary>
        public static void ToCsv<T>(this IEnumerable<T> source, Stream stream, IEnumerable<CustomHeader> headers)
        {
            var columns = headers.ToList();
            var properties = columns.Select(header => typeof(T).GetProperty(header.PropertyName)).ToList();

            var writer = new StreamWriter(stream, new UTF8Encoding(true));
            writer.WriteLine(string.Join(Separator, columns.Select(header => Escape(header.Title))));
            foreach (var item in source)
            {
                writer.WriteLine(string.Join(Separator, properties.Select(property => Escape(property?.GetValue(item)?.ToString()))));
            }
            writer.Flush();
        }

        private static string Escape(string value)
        {
            if (value == null)
                return string.Empty;
            if (value.Contains(Separator) || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
