/*
 * Two targets: Database is 0 and the default, File is 1.
 */
namespace EvmeVio.Application.Configuration
{
    public enum UserFileDestination
    {
        Database,
        File,
    }
}
