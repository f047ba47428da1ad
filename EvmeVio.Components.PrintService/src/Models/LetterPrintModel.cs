using System;

namespace EvmeVio.Components.PrintService.Models
{
    /// <summary>
    /// A letter for the print service's templates: sender and receiver address, date, an optional
    /// logo (a data URI) and the body the template prints.
    /// </summary>
    public class LetterPrintModel<TBody>
    {
        public LetterAddressPrintModel Sender { get; set; }

        public LetterAddressPrintModel Receiver { get; set; }

        public DateTime LetterDate { get; set; }

        public string Logo { get; set; }

        public TBody Body { get; set; }
    }

    /// <summary>
    /// Address block of a letter.
    /// </summary>
    public class LetterAddressPrintModel
    {
        public string Name { get; set; }

        public string Company { get; set; }

        public string Street { get; set; }

        public string Zip { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string Web { get; set; }
    }
}
