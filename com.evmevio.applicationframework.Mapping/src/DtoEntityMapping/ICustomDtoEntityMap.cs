/*
 * Implemented to adjust the AutoMapper expression that maps a DTO to TEntity, returning the
 * expression to keep.
 */
using AutoMapper;

namespace com.evmevio.applicationframework.Mapping.DtoEntityMapping
{
	public interface ICustomDtoEntityMap<TEntity> where TEntity : IEntity
	{
		#region Functions
		
		IMappingExpression ConfigureDtoEntityMap(IMappingExpression mappingExpression);

		#endregion
	}
}
