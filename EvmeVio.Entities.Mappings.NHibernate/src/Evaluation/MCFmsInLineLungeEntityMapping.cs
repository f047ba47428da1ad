/*
 * Maps MCFmsInLineLunge entities onto the FMSInLineLunge table. The check id and customer id go
 * under lower-case column names, along with the points and a note stored in a Comment column, and
 * InternalId is the domain id column.
 */
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Mappings.NHibernate;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
    public class MCFmsInLineLungeEntityMapping : MCEntityMapping<MCFmsInLineLunge>
    {
        public MCFmsInLineLungeEntityMapping()
        {
            Table("FMSInLineLunge");
            
            Map(m => m.CheckId).Column("checkId").Length(36);
            Map(m => m.CustomerId).Column("customerId");
            Map(m => m.Points).Column("Points");
            Map(m => m.Note).Column("Comment").Length(4096);
        }

        protected override string DomainIdColumnName
        {
            get { return "InternalId"; }
        }
    }
}
