/*
 * TestMapping registers a WorkoutElement map with no custom member rules. TestResolver resolves
 * any string member to an empty string, whatever its source, destination or context.
 */
using AutoMapper;

using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.Dtos.Cms;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Mappings.Automapper
{
    public class TestMapping : ICustomEntityDtoMap<WorkoutElement>
    {
        public IMappingExpression ConfigureEntityDtoMap(IMappingExpression mappingExpression)
        {
            return mappingExpression;
        }
    }

    public class TestResolver : IMemberValueResolver<MCEntity, MCDto, string, string>
    {
        public string Resolve(MCEntity source, MCDto destination, string sourceMember, string destMember, ResolutionContext context)
        {
            return string.Empty;
        }
    }
}
