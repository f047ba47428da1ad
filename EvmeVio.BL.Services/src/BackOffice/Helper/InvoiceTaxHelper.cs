/*
 * Builds the tax summary for an invoice. Item prices are treated as gross amounts, grouped by tax
 * rate, and the tax part is taken out of each price. The result is ordered from the highest rate
 * down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.BL.Services.BackOffice.Classes;
using EvmeVio.Dtos.BackOffice;

namespace EvmeVio.BL.Services.BackOffice.Helper
{
    internal static class InvoiceTaxHelper
    {
        internal static IEnumerable<TaxData> GetTaxDataForInvoice(Invoice invoice)
        {
            var data = new List<TaxData>();

            if (invoice.InvoiceItems == null)
                return data;
            
            invoice.InvoiceItems?.ToList().ForEach(item =>
            {
                // Rates are matched by exact double equality, so 0.19 and a value that only
                // differs by rounding form separate groups.
                var taxData = data.FirstOrDefault(t => t.TaxRate == item.TaxRate);
                if (taxData == null)
                {
                    taxData = new TaxData(item.TaxRate);
                    data.Add(taxData);
                }

                var tax = CalculateTax(item.Price, item.TaxRate);
                taxData.Gross += item.Price;
                taxData.Tax += tax;
                taxData.Net += item.Price - tax;
            });
            // Sorts by descending rate, so a 0.19 group is listed before a 0.07 group.
            data.Sort((a, b) => b.TaxRate.CompareTo(a.TaxRate));
            return data;
        }

        private static double CalculateTax(double gross, double taxRate)
        {
            // The rate is a fraction and the price already includes tax. Example: gross 119 at
            // rate 0.19 gives 119 * 0.19 * 100 / (100 + 19) = 19 tax, leaving 100 net.
            return gross * taxRate * 100 / (100 + taxRate * 100);
        }
    }
}
