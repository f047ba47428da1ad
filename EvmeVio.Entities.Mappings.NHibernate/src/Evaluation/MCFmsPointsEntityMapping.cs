/*
 * Maps MCFmsPoints entities onto the FMSSumScore table: the check id and customer id under
 * lower-case column names plus the FmsSumScore value. This mapping has no note column, and
 * InternalId is the domain id column.
 */
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Mappings.NHibernate;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
    public class MCFmsPointsEntityMapping : MCEntityMapping<MCFmsPoints>
    {
        public MCFmsPointsEntityMapping()
        {
            Table("FMSSumScore");
            
            Map(m => m.CheckId).Column("checkId").Length(36);
            Map(m => m.CustomerId).Column("customerId");
            Map(m => m.FmsSumScore).Column("FMSSumScore");
        }

        protected override string DomainIdColumnName
        {
            get { return "InternalId"; }
        }
    }
}
