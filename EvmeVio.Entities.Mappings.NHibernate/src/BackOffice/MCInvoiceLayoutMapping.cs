/*
 * Binds invoice layout properties to columns of the same names through the change-logged base
 * mapping, with no lengths, indexes or renamed columns, and names DomainId as the domain id
 * column.
 */
using EvmeVio.Entities.BackOffice;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCInvoiceLayoutMapping : MCChangeLoggedEntityMapping<MCInvoiceLayout>
    {
        public MCInvoiceLayoutMapping()
        {
            // Settings come in PageOne and OtherPages pairs, and both halves of each pair are
            // mapped, so a new page setting needs both.
            Map(m => m.BackgroundOtherPages);
            Map(m => m.BackgroundPageOne);
            Map(m => m.Name);
            Map(m => m.HeaderHeightOtherPages);
            Map(m => m.HeaderHeightPageOne);
            Map(m => m.FooterHeightOtherPages);
            Map(m => m.FooterHeightPageOne);
            Map(m => m.TextMarginLeftOtherPages);
            Map(m => m.TextMarginLeftPageOne);
            Map(m => m.TextMarginRightOtherPages);
            Map(m => m.TextMarginRightPageOne);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}
