/*
 * Pairs one invoice with its per-rate tax totals, forming the body that the invoice print template
 * receives.
 */
using System.Collections.Generic;
using EvmeVio.Dtos.BackOffice;

namespace EvmeVio.BL.Services.BackOffice.Classes
{
    public class InvoicePrintModel
    {
        public Invoice Invoice { get; set; }
        public IEnumerable<TaxData> TaxData { get; set; }
    }
}
