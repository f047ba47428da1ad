using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Customer tags: words starting with '#' in a text become keywords of the customer
    /// (AdditionalInfo.Keywords, comma separated, without the '#') and of the "CustomerTags"
    /// keyword store used for completion.
    /// </summary>
    public static class Hashtags
    {
        public const string CustomerTagsKeywordType = "CustomerTags";

        private static readonly Regex HashtagPattern = new Regex(@"#[^\s#,;]+");

        /// <summary>
        /// The hashtags of a text, each with its '#'.
        /// </summary>
        public static MatchCollection GetHashtags(this string text)
        {
            return HashtagPattern.Matches(text ?? string.Empty);
        }

        /// <summary>
        /// Sets the hashtags found in the text as tags of the customer.
        /// </summary>
        public static void ProcessCustomerTags(int session, Customer customer, string text)
        {
            var keywords = text.GetHashtags().Cast<Match>().Select(m => m.Value).ToArray();
            if (keywords.Length > 0)
                ProcessCustomerTags(session, customer, keywords);
        }

        /// <summary>
        /// Adds the keywords the customer does not have yet and writes the customer when one was added.
        /// </summary>
        public static void ProcessCustomerTags(int session, Customer customer, string[] keywords)
        {
            var current = GetCustomerTags(customer);
            var added = new List<string>();
            foreach (var keyword in Clean(keywords))
            {
                if (current.Contains(keyword)) continue;
                current.Add(keyword);
                added.Add(keyword);
            }
            if (added.Count == 0) return;
            new AutoCompletionKeywordModel(session, CustomerTagsKeywordType).AddNew(session, added.ToArray());
            customer.AdditionalInfo.Keywords = string.Join(",", current);
            customer.UpdateDbEntry(session, Customer.SyncDirective.NoSyncNeeded);
        }

        /// <summary>
        /// Removes the keywords from the customer and writes the customer when one was removed.
        /// </summary>
        public static void RemoveCustomerTags(int session, Customer customer, string[] keywords)
        {
            var current = GetCustomerTags(customer);
            var removed = Clean(keywords).Count(k => current.Remove(k));
            if (removed == 0) return;
            customer.AdditionalInfo.Keywords = string.Join(",", current);
            customer.UpdateDbEntry(session, Customer.SyncDirective.NoSyncNeeded);
        }

        private static List<string> GetCustomerTags(Customer customer)
        {
            var keywords = customer.AdditionalInfo.Keywords;
            return string.IsNullOrEmpty(keywords)
                ? new List<string>()
                : keywords.Split(',').Where(k => k != string.Empty).ToList();
        }

        private static IEnumerable<string> Clean(IEnumerable<string> keywords)
        {
            return keywords.Where(k => k != null).Select(k => k.Trim().Trim('#')).Where(k => k != string.Empty).Distinct();
        }
    }
}
