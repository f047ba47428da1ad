/*
 * Declares Indication, a class with only an empty public constructor.
 */
namespace EvmeVio.Application.DataObjects
{
    public class Indication
    {
        public Indication(){}
    }
}
