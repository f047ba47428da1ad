namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// JSON body of the check-in and check-out requests sent to the check-in service; the
    /// customer is named in the URL, so the body carries nothing.
    /// </summary>
    public class RestTest
    {
    }
}
