namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    /// <summary>
    /// Zero is success and every failure is negative.
    /// </summary>
    internal enum JsmError
    {
        NO_ERROR = 0,

        JSM_ERROR_NOMEM = -1,

        /* Invalid character inside JSON string */
        JSM_ERROR_INVAL = -2,

        /* The string is not a full JSON packet, more bytes expected */
        JSM_ERROR_PART = -3
    }
}
