/*
 * Lets a type adjust every entity-to-TDto map before its mapper is built.
 */
using AutoMapper;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public interface ICustomEntityDtoMap<TDto> where TDto : Dto
    {
            IMappingExpression ConfigureEntityDtoMap(IMappingExpression mappingExpression);
    }
}
