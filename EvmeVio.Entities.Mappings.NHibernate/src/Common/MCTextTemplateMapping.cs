/*
 * Maps text templates to columns, with indexes on group and language and text capped at 2048
 * characters. Default is renamed to IsDefault and Group to GroupId, and DomainId is named as the
 * domain id column.
 */
using EvmeVio.Entities.Common;
using NHibernate.Mapping.ByCode;
namespace EvmeVio.Entities.Mappings.NHibernate.Common
{
    public class MCTextTemplateMapping : MCEntityMapping<MCTextTemplate>
    {
        public MCTextTemplateMapping()
        {
            Map(m => m.Default).Column("IsDefault");
            Map(m => m.Group).Length(40).Column("GroupId").Index("MCTextTemplate_group");
            Map(m => m.Language).Length(10).Index("MCTextTemplate_language");
            Map(m => m.Text).Length(2048);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}
