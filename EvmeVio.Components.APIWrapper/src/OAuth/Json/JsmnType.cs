/*
 * Token kinds; JSMN_FIELD marks a string key once a colon follows it.
 */
namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal enum JsmnType
    {
        JSMN_PRIMITIVE,
        JSMN_OBJECT,
        JSMN_ARRAY,
        JSMN_STRING,
        JSMN_FIELD
    }
}
