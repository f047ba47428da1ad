/*
 * Maps course metadata through the change-logged base mapping: a name, a description, and an
 * indexed location reference of up to 40 characters, with DomainId as the domain id column.
 */
using EvmeVio.Entities.CoursePlanner;
using NHibernate.Mapping.ByCode;
namespace EvmeVio.Entities.Mappings.NHibernate.CoursePlanner
{
    public class MCCourseMetaDataEntityMapping : MCChangeLoggedEntityMapping<MCCourseMetaData>
    {
        public MCCourseMetaDataEntityMapping()
        {
            Map(m => m.Name).Length(250);
            Map(m => m.Description).Length(2048);
            Map(m => m.RelatedLocation).Length(40).Index("MCCourseMetaData_RelatedLocation");
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}
