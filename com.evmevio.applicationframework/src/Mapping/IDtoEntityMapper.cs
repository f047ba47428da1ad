/*
 * Converts between DTOs and entities in both directions, with the target type given as the generic
 * argument.
 */
using com.evmevio.applicationframework.Domain;

namespace com.evmevio.applicationframework.Mapping
{
	public interface IDtoEntityMapper
	{
	    TEntity Map<TEntity> (IDto dto) where TEntity : IEntity;
		TDto Map<TDto> (IEntity entity) where TDto : IDto;
    }
}
