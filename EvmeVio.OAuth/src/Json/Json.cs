namespace EvmeVio.OAuth.Json
{
    /// <summary>
    /// Error codes are zero or negative, so a non-negative result can carry a count while a
    /// negative one reports failure.
    /// </summary>
    public enum JsmnError
    {
        /// <summary>
        /// No error
        /// </summary>
        NO_ERROR = 0,
        /// <summary>
        /// Not enough tokens were provided
        /// </summary>
        JSMN_ERROR_NOMEM = -1,
        /// <summary>
        /// Invalid character inside JSON string
        /// </summary>
        JSMN_ERROR_INVAL = -2,
        /// <summary>
        /// The string is not a full JSON packet, more bytes expected
        /// </summary>
        JSMN_ERROR_PART = -3
    }
    /// <summary>
    /// Token kinds, numbered 0 to 4 in declaration order.
    /// </summary>
    public enum JsmnType
    {
        JSMN_PRIMITIVE,
        JSMN_OBJECT,
        JSMN_ARRAY,
        JSMN_STRING,
        JSMN_FIELD
    }
}
