/*
 * Lists gender filter choices for statistics; None comes first, so it is the default value 0.
 */
namespace EvmeVio.Application.Statistics
{
    public enum GenderFilterType
    {
        None,
        Male,
        Female
    }

}
