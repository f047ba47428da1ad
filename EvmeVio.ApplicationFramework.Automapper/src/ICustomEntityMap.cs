/*
 * Lets a type adjust the TType-to-TType map used when merging entities.
 */
using AutoMapper;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public interface ICustomEntityMap<TType, TId> where TType : GenericEntity<TId>
    {
        IMappingExpression ConfigureMap(IMappingExpression mappingExpression);
    }
}
