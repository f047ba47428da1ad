/*
 * Three choices; DoNotCopy is 0 and therefore the default value.
 */
namespace EvmeVio.Application.Calendar
{
    public enum DuplicateHandling
    {
        DoNotCopy,
        Copy,
        Stop
    }
}
