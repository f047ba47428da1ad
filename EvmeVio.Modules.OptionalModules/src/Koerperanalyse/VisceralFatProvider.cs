/*
 * Lists the visceral-fat data sources; unknown is -1, so it never collides with Tanita (0) or
 * InBody (1).
 */
namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
    public enum VisceralFatProvider
    {
        Tanita,
        InBody,
        unknown = -1
    }
}
