/*
 * Tree node built by JsmnParser.BuildValueTokens: source offsets, covered text, token index as Id,
 * and children.
 */
using System.Collections.Generic;

namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal class JToken
    {
        public List<JToken> Children { get; set; } = new List<JToken>();
        public int Start { get; set; }
        public int End { get; set; }
        public int Id { get; set; }
        public string? Value { get; set; }
    }
}
