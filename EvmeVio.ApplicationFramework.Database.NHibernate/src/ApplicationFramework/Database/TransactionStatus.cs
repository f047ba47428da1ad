namespace EvmeVio.ApplicationFramework.Database
{
    public enum TransactionStatus
    {
        Open,
        Commited,
        RolledBack
    }
}
