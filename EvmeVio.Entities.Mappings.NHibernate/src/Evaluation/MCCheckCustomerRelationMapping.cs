/*
 * Maps the relation between a check and a customer to the CheckCustomerRelation table, with a
 * separate named index on each of its four columns and no domain id column.
 */
using System;
using System.Linq;

using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Evaluation;


namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
	public class MCCheckCustomerRelationMapping : MCEntityMapping<MCCheckCustomerRelation>
	{
		public MCCheckCustomerRelationMapping()
		{
            this.Table("CheckCustomerRelation");
			// No Column calls are made, so the columns take the property names. The two ids are 40
			// characters long here, against 36 for checkId in the FMS mappings.
			this.Map(m => m.CustomerId).Length(40).Index("CheckCustomerRelationMapping_customer");
			this.Map(m => m.CheckId).Length(40).Index("CheckCustomerRelationMapping_check");
			this.Map(m => m.CheckDate).Index("CheckCustomerRelationMapping_checkDateIndex");
			this.Map(m => m.CheckCreated).Index("CheckCustomerRelationMapping_checkCreatedIndex");
		}

		protected override string DomainIdColumnName
		{
			// Returns null and so names no domain id column, as the appointment-customer relation
			// mapping does.
			get { return null; }
		}
	}
}
