namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal enum JsmType
    {
        JSM_PRIMITIVE,
        JSM_OBJECT,
        JSM_ARRAY,
        JSM_STRING,
        /// <summary>
        /// A key string whose only child is its value.
        /// </summary>
        JSM_FIELD
    }
}
