// Stand-in for Nancy (not served): the HTTP status codes the modules answer with.
namespace Nancy
{
    public enum HttpStatusCode
    {
        OK = 200,
        BadRequest = 400,
        NotFound = 404,
        InternalServerError = 500
    }
}
