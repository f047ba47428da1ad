/*
 * Decides the page margins for invoice PDFs. Without an invoice layout record, the first page gets
 * a fixed bottom margin and every later page gets that same value at top and bottom. With a
 * record, its header and footer heights become the top and bottom margins. The first page has its
 * own pair of heights and the other pages share a second pair. The heights are cast to float
 * unchanged, so the record has to store them in the units the print component expects.
 */
using EvmeVio.Components.PrintService.Layouts;
using EvmeVio.Dtos.BackOffice;

namespace EvmeVio.BL.Services.BackOffice.Classes
{
    public class InvoicePrintLayout : DefaultLayout
    {
        private readonly InvoiceLayout _printLayout;

        public InvoicePrintLayout (string layoutPath, string styleName, InvoiceLayout printLayout) :
            base(layoutPath, styleName)
        {
            _printLayout = printLayout;
        }

        protected override Margin CreateMargin (int page)
        {
            if(_printLayout == null)
            {
                if(page == 1)
                {
                    return new Margin()
                    {
                        Bottom = 28.3527f
                    };
                }
                
                    return new Margin()
                {
                    Bottom = 28.3527f,
                    Top = 28.3527f
                };
            }

            // Page 1 is the first page. Every other page number, including 0 or a negative one,
            // takes the "other pages" branch.
            if(page == 1)
            {
                return new Margin()
                {
                    Bottom = (float)_printLayout.FooterHeightPageOne,
                    Top = (float)_printLayout.HeaderHeightPageOne
                };
            }
            
                return new Margin()
            {
                Bottom = (float)_printLayout.FooterHeightOtherPages,
                Top = (float)_printLayout.HeaderHeightOtherPages
            };
        }
    }
}
