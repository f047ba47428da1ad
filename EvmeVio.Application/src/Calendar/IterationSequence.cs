/*
 * Every is 0 and First to Fifth are 1 to 5; Last sits apart at 999.
 */
namespace EvmeVio.Application.Calendar
{
    public enum IterationSequence
    {
        Every = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
        Last = 999
    }
}
