/*
 * Maps the FMS shoulder mobility result to the FMSShoulderMobility table: check id, customer id,
 * points and a comment, with InternalId as the domain id column.
 */
using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
	public class MCFmsShoulderMobilityEntityMapping : MCEntityMapping<MCFmsShoulderMobility>
	{
		public MCFmsShoulderMobilityEntityMapping()
		{
            this.Table("FMSShoulderMobility");
			this.Map(m => m.CheckId).Column("checkId").Length(36);
			// customerId gets no Length, unlike checkId with 36.
			this.Map(m => m.CustomerId).Column("customerId");
			this.Map(m => m.Points).Column("Points");
			// Note is stored in a column named Comment, up to 4096 characters.
			this.Map(m => m.Note).Column("Comment").Length(4096);
		}

		protected override string DomainIdColumnName
		{
			get { return "InternalId"; }
		}
	}
}
