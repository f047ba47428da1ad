/*
 * Declares JObject, a class with no members.
 */
namespace EvmeVio.OAuth.Json
{
    public class JObject
    {
    }
}
