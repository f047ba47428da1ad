/*
 * Adds a text page value to the inherited identifier route argument.
 */
using EvmeVio.ApplicationFramework.Nancy;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class IdAndPageArgument : IdArgument
    {
        public virtual string Page { get; set; }
    }
}
