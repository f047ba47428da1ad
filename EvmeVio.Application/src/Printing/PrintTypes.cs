/*
 * Lists the kinds of print documents and how much evaluation progress a printout includes.
 */
namespace EvmeVio.Application.Printing
{
    public enum PrintType
    {
        Check,
        Summary,
        Workout,
        Custom,
        Temp,
        Anamnesis
    }
    public enum PrintProgressSetting
    {
        None,
        Brief,
        Detailed
    }
}
