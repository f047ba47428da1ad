using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Evaluation;


using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
	/// <summary>
	/// Maps check-in and check-out events; CustomerId is also the domain column.
	/// </summary>
	public class MCCustomerCheckInOutMapping : MCEntityMapping<MCCustomerCheckInOut>
	{
		public MCCustomerCheckInOutMapping()
		{
            this.Table("CheckInOutData");
			// The in-or-out kind goes to CheckInOutType, up to 50 characters.
			this.Map(c => c.CheckInOrOut).Column("CheckInOutType").Length(50);
			this.Map(c => c.CheckInOutDate).Column("CheckInOutDate");
			this.Map(c => c.CRMLocationId).Column("CRMLocationId").Length(36);
			// The column is also the domain column written by the base mapping, so this property only
			// reads it.
			this.Map(c => c.CustomerId).Column("CustomerId").Length(36).Not.Insert().Not.Update();
		}

		protected override string DomainIdColumnName
		{
			get { return "CustomerId"; }
		}
	}
}
