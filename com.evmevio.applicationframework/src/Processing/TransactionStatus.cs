/*
 * States a transaction reports through ITransaction.Status.
 */
namespace com.evmevio.applicationframework.Processing
{
    public enum TransactionStatus
    {
        Open,
        WasCommited,
        WasRolledBack
    }
}
