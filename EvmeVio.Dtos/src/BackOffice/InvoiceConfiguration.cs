/*
 * Holds the settings for how an invoice is edited and printed: which columns are enabled and
 * shown, the tax rates offered, print style, user name and letter paper, days of grace, locale and
 * currency. Most switches start true, and the defaults give rates of 0, 7 and 19 percent, locale
 * de-DE, currency EUR and 14 days of grace.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.BackOffice
{
    public class InvoiceConfiguration : MCChangeLoggedDto
    {
        public bool FactorEnabled { get; set; } = true;

        public bool DiscountEnabled { get; set; } = true;

        public bool TaxEnabled { get; set; } = true;

        public bool UnitEnabled { get; set; } = true;

        public bool ShowTaxRate { get; set; } = true;

        public bool ShowUnit { get; set; } = true;

        /// <summary>
        /// Rates are fractions, so 0.19 means 19 percent; each instance gets its own new array, so
        /// editing one configuration's rates leaves others untouched.
        /// </summary>
        public double[] TaxRates { get; set; } = new double[] { 0, 0.07, 0.19 };

        /// <summary>
        /// This flag, TeamGroupEditabtle, ShowDiscountRate, ShowFactor and UseLetterPaper have no
        /// initialiser and start false.
        /// </summary>
        public bool TeamMemberEditable { get; set; }

        public bool TeamGroupEditabtle { get; set; }

        public bool ShowDiscountRate { get; set; }

        public bool ShowFactor { get; set; }

        public string RelatedInvoiceId { get; set; }

        public string PrintStyle { get; set; } = "DIN_5008_B";
   
        public bool PrintUsername { get; set; } = true;
  
        public int DaysOfGrace { get; set; } = 14;
 
        public bool IsDefault { get; set; } = true;
  
        public bool IsEditable { get; set; } = true;
  
        public bool UseLetterPaper { get; set; }
    
        public string LetterPaperId { get; set; }
     
        public string DefaultLocale { get; set; } = "de-DE";

        public string Currency { get; set; } = "EUR";
    }
}
