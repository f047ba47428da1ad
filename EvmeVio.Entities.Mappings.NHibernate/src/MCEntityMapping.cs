using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Mappings.NHibernate
{
	/// <summary>
	/// Maps the int key and the audit, tenant and domain id columns that every MCEntity carries.
	/// The domain id column is DomainId unless the mapping names another; null keeps the property
	/// name.
	/// </summary>
	public abstract class MCEntityMapping<TEntity> : DatabaseMapping<TEntity, int> where TEntity : MCEntity
	{
		protected MCEntityMapping()
		{
			var domainId = this.Map(m => m.DomainId).Length(36);
			if (DomainIdColumnName != null)
				domainId.Column(DomainIdColumnName);

			this.Map(m => m.MandatorId).Length(36);
			this.Map(m => m.Version);
			this.Map(m => m.Created);
			this.Map(m => m.CreatedBy).Length(255);
			this.Map(m => m.LastChange);
			this.Map(m => m.ChangedBy).Length(255);
		}

		/// <summary>
		/// Read from the constructor, so overrides must not depend on fields of the mapping.
		/// </summary>
		protected virtual string DomainIdColumnName
		{
			get { return "DomainId"; }
		}
	}
}
