/*
 * Tree node made from one parser token: its character range, sequential id, raw text slice and
 * child nodes.
 */
using System.Collections.Generic;

namespace EvmeVio.OAuth.Json
{
    public class JToken
    {
        public int Start { get; set; }
        public int End { get; set; }
        public int Id { get; set; }
        public string Value { get; set; }
        public List<JToken> Children { get; set; } = new List<JToken>();
    }
}
