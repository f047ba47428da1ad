/*
 * The explicit values run opposite to the listing order: Mikro is 0, Meso 1, Makro 2, and None is
 * -1.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
    public enum PeriodTypes
    {
        None = -1,
        Makro = 2,
        Meso = 1,
        Mikro = 0,        
    }
}
