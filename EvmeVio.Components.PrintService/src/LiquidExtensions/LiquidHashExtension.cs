/*
 * Converts a LiquidHash into an object of type T by flattening it to nested dictionaries and
 * round-tripping them through Json.NET. Property matching therefore follows Json.NET's
 * deserialization rules.
 */
using System.Collections.Generic;
using System.Linq;
using Liquid.NET.Constants;
using Liquid.NET.Filters;
using Newtonsoft.Json;

namespace EvmeVio.Components.PrintService.LiquidExtensions
{
    public static class LiquidHashExtension
    {
        public static T BindTo<T>(this LiquidHash hash)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(CreateDictionary(hash)));
        }

        /// <summary>
        /// Missing values become null. A list value is treated as a list of hashes, each cast to
        /// LiquidHash and flattened recursively. Any other value is stored as its underlying raw
        /// value.
        /// </summary>
        private static Dictionary<string, object> CreateDictionary(LiquidHash hash)
        {
            var dictionary = new Dictionary<string, object>();
            foreach (var key in hash.Keys)
            {
                if (!hash[key].HasValue)
                {
                    dictionary.Add(key, null);
                    continue;
                }

                var collection = hash[key].Value.Value as List<Liquid.NET.Utils.Option<ILiquidValue>>;
                if (collection != null)
                {
                    var cols = collection.Select(col => CreateDictionary((LiquidHash)col.Value)).ToList();
                    dictionary.Add(key, cols);
                    continue;
                }

                dictionary.Add(key, hash[key].Value.Value);
            }
            return dictionary;
        }
    }
}
