/*
 * Selects which of PUT and POST creates a resource and which updates it.
 */
namespace com.evmevio.applicationframework.Processing
{
    public enum HttpMethodBeahavior
    {
        IfPutThenCreateIfPostThenUpdate,
        IfPostThenCreateIfPutThenUpdate
    }
}
