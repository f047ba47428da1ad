/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace EvmeVio.Modules.TheraBalance.Auswertung
{
    public class TBInput
    {
        public TBInput()
        {
        }
    }
}
