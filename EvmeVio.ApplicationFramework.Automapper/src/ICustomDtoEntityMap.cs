/*
 * Lets a type adjust every dto-to-TEntity map before its mapper is built.
 */
using AutoMapper;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public interface ICustomDtoEntityMap<TEntity> where TEntity : Entity
    {
        IMappingExpression ConfigureDtoEntityMap(IMappingExpression mappingExpression);
    }
}
