/*
 * Maps the concurrency token entity's TokenType and CurrentToken properties to columns named after
 * them, with DomainId as the domain id column.
 */
using EvmeVio.Entities;

using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;

using NHibernate;
using NHibernate.Type;

namespace EvmeVio.Entities.Mappings.NHibernate
{
	public class MCConcurrencyTokenMapping : MCEntityMapping<MCConcurrencyToken>
	{
		public MCConcurrencyTokenMapping()
		{
			this.Map(m => m.TokenType);
			this.Map(m => m.CurrentToken);
		}

		protected override string DomainIdColumnName
		{
			get { return "DomainId"; }
		}
	}
}
