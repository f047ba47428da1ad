/*
 * Lists the ways a receipt is paid; Cash is 0 and so the default.
 */
namespace EvmeVio.Dtos.BackOffice
{
    public enum ReceiptType
	{
		Cash = 0,
		BankTransfer = 1,
		Debit = 2
	}
}
