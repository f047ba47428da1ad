namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    /// <summary>
    /// Zero is success and every failure is negative.
    /// </summary>
    internal enum JsmnError
    {
        NO_ERROR = 0,

        JSMN_ERROR_NOMEM = -1,

        /* Invalid character inside JSON string */
        JSMN_ERROR_INVAL = -2,

        /* The string is not a full JSON packet, more bytes expected */
        JSMN_ERROR_PART = -3
    }
}
