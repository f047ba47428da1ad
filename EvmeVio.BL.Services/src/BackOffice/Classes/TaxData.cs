/*
 * Running net, gross and tax sums for a single tax rate. The rate is fixed when the object is
 * built, while the sums are added to afterwards.
 */
namespace EvmeVio.BL.Services.BackOffice.Classes
{
    public class TaxData
    {
        public TaxData (double taxRate)
        {
            TaxRate = taxRate;
        }

        public double TaxRate { get; }
        public double Net { get; set; }
        public double Gross { get; set; }
        public double Tax { get; set; }
    }
}
