/*
 * Declares a class with no members besides an empty parameterless constructor.
 */
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.DataObjects
{
    public  class Contraindication
    {

        public Contraindication()
        {

        }
    }
}
