/*
 * Maps room metadata in the same shape as course metadata: a name, a description, and an indexed
 * 40-character location reference under its own index name, with DomainId as the domain id column.
 */
using EvmeVio.Entities.CoursePlanner;
using NHibernate.Mapping.ByCode;
namespace EvmeVio.Entities.Mappings.NHibernate.CoursePlanner
{
    public class MCRoomMetaDataEntityMapping : MCChangeLoggedEntityMapping<MCRoomMetaData>
    {
        public MCRoomMetaDataEntityMapping()
        {
            Map(m => m.Name).Length(250);
            Map(m => m.Description).Length(2048);
            Map(m => m.RelatedLocation).Length(40).Index("MCRoomMetaData_RelatedLocation");
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}
