using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.BackOffice
{
    /// <summary>
    /// Eine Rechnungsnummer
    /// </summary>
    public class MCInvoiceNumber : MCEntity
    {
        /// <summary>
        /// Das Jahr
        /// </summary> 
        public virtual int Year { get; set; }

        /// <summary>
        /// Der Monat
        /// </summary>     
        public virtual int Month { get; set; }

        /// <summary>
        /// Der Tag
        /// </summary>     
        public virtual int Day { get; set; }

        /// <summary>
        /// Die Nummer
        /// </summary>     
        public virtual int Number { get; set; }

        /// <summary>
        /// Die erzeugte Nummer
        /// </summary>     
        public virtual string GeneratedNumber { get; set; }

        /// <summary>
        /// Erstellt eine Instanz der MCInvoiceNumber-Klasse
        /// </summary>
        public MCInvoiceNumber()
            : base()
        {
        }
    }
}
