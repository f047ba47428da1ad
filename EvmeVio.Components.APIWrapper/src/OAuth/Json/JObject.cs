/*
 * Declares an empty internal class that has no members at all.
 */
using System.Diagnostics.CodeAnalysis;

namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal class JObject
    {
    }
}
