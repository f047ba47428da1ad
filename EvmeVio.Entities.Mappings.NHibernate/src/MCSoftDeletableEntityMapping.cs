using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Mappings.NHibernate
{
	/// <summary>
	/// Adds the deleted flag, so deleted rows stay stored.
	/// </summary>
	public abstract class MCSoftDeletableEntityMapping<TEntity> : MCEntityMapping<TEntity> where TEntity : MCSoftDeletableEntity
	{
		protected MCSoftDeletableEntityMapping()
		{
			this.Map(m => m.IsDeleted);
		}
	}
}
