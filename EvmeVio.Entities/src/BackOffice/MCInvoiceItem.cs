using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.BackOffice
{
    /// <summary>
    /// Eine Rechnungsposition
    /// </summary>
    public class MCInvoiceItem : MCChangeLoggedEntity
    {
        /// <summary>
        /// Der zugeordnete Kunde
        /// </summary> 
        public virtual string RelatedCustomer { get; set; }

        /// <summary>
        /// Die zugeordnete Rechnung
        /// </summary>     
        public virtual string RelatedInvoice { get; set; }

        /// <summary>
        /// Der Termin
        /// </summary>     
        public virtual string RelatedAppointment { get; set; }

        /// <summary>
        /// Der Zustand
        /// </summary>   
        public virtual int ItemState { get; set; }

        /// <summary>
        /// Das Datum
        /// </summary>     
        public virtual System.DateTime Date { get; set; }

        /// <summary>
        /// Der Text
        /// </summary>     
        public virtual string Text { get; set; }

        /// <summary>
        /// Die Beschreibung
        /// </summary>     
        public virtual string Description { get; set; }

        /// <summary>
        /// Die Menge
        /// </summary>     
        public virtual double Amount { get; set; }

        /// <summary>
        /// Die Einheit
        /// </summary>     
        public virtual string Unit { get; set; }

        /// <summary>
        /// Der Faktor
        /// </summary>     
        public virtual double Factor { get; set; }

        /// <summary>
        /// Der Steuersatz
        /// </summary>     
        public virtual double TaxRate { get; set; }

        /// <summary>
        /// Der Rabattsatz
        /// </summary>     
        public virtual double DiscountRate { get; set; }

        /// <summary>
        /// Der Preis pro Einheit
        /// </summary>     
        public virtual double PricePerUnit { get; set; }

        /// <summary>
        /// Der Preis
        /// </summary>     
        public virtual double Price { get; set; }

        /// <summary>
        /// Erstellt eine Instanz der MCInvoiceItem-Klasse
        /// </summary>
        public MCInvoiceItem()
            : base()
        {
        }
    }
}
