/*
 * Maps group-customer links onto the GroupCustomerRelation table as two id columns of up to 40
 * characters each. Each column has its own index, so lookups can start from either the group or
 * the customer.
 */
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Mappings.NHibernate;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
    public class MCGroupCustomerRelationMapping : MCEntityMapping<MCGroupCustomerRelation>
    {
        public MCGroupCustomerRelationMapping()
        {
            Table("GroupCustomerRelation");

            Map(c => c.GroupId).Length(40).Index("MCGroupCustomerRelation_Group");
            Map(c => c.CustomerId).Length(40).Index("MCGroupCustomerRelation_Customer");
        }
        
        protected override string DomainIdColumnName
        {
            get { return null; }
        }
    }
}
