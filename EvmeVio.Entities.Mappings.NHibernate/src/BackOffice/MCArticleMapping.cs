/*
 * Binds article properties to columns through the change-logged base mapping, giving string
 * columns a maximum length, and names DomainId as the column the base uses for the domain id.
 */
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.Entities.BackOffice;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCArticleMapping : MCChangeLoggedEntityMapping<MCArticle>
    {
        public MCArticleMapping()
        {
            // ArticleNo is the only column in this mapping that gets an index, so queries that
            // filter by article number can use it.
            Map(m => m.ArticleNo).Length(100).Index("MCArticle_articleNo");
            Map(m => m.Category).Length(100);
            Map(m => m.Description).Length(2048);
            Map(m => m.Name).Length(250);
            Map(m => m.Unit).Length(100);
            Map(m => m.CoPayment);
            Map(m => m.Price);
            Map(m => m.TaxRate);
            Map(m => m.Factor);
            Map(m => m.Collection).Length(4096);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}
