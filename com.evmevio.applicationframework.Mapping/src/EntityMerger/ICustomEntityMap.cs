/*
 * Implemented to adjust the TType-to-TType merge expression; created through a parameterless
 * constructor, then chained.
 */
using AutoMapper;

namespace com.evmevio.applicationframework.Mapping.EntityMerger
{
	public interface ICustomEntityMap<TType, TId> where TType : Entity<TId>
	{
		#region Functions
		
		IMappingExpression ConfigureMap(IMappingExpression mappingExpression);
		
		#endregion
	}
}
