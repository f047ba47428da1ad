/*
 * Implemented to adjust the AutoMapper expression that maps an entity to TDto, returning the
 * expression to keep.
 */
using AutoMapper;

namespace com.evmevio.applicationframework.Mapping.DtoEntityMapping
{
	public interface ICustomEntityDtoMap<TDto> where TDto : IDto
	{
		#region Functions
		
		IMappingExpression ConfigureEntityDtoMap(IMappingExpression mappingExpression);
		
		#endregion
	}
}
