namespace EvmeVio.Dtos.BackOffice
{
	/// <summary>
	/// Invoice states
	/// </summary>
	/// <exclude/>
	public enum InvoiceStatus
	{
		/// <summary>
		/// Values are powers of two and stored as integers; do not renumber them.
		/// </summary>
		Draft = 1,
		Open = 2,
		Closed = 4
    }

	/// <summary>
	/// Stored numerically on customers and invoice recipients; only two values are defined.
	/// </summary>
	public enum Gender
	{
      Male = 0,
      Female = 1
	}

	/// <exclude/>
	public enum InvoiceRelationType
	{
		/// <summary>
		/// Stored in InvoiceRelationType on invoices; Cancelation means RelatedInvoice names the
		/// cancelled invoice.
		/// </summary>
		None = 0,		
		Cancelation = 1		
	}
}
