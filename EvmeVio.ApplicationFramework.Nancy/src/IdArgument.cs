/*
 * Request model that carries a single string id for validation.
 */
namespace EvmeVio.ApplicationFramework.Nancy
{
    public class IdArgument
    {
        public virtual string Id { get; set; }
    }
}
