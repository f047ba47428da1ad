/*
 * Forwards Commit and Rollback to one NHibernate transaction and records the outcome in Status,
 * which starts as Open.
 */
using com.evmevio.applicationframework.Processing;
using NHibernate;

namespace com.evmevio.applicationframework.Database
{
    /// <summary>
    /// Wraps an NHibernate transaction that begins when it is constructed.
    /// </summary>
    public class Transaction : Processing.ITransaction
    {
        private readonly NHibernate.ITransaction _transaction;

        public Transaction(ISession session)
        {
            _transaction = session.BeginTransaction();
        }

        public TransactionStatus Status { get; private set; } = TransactionStatus.Open;

        public void Commit()
        {
            _transaction.Commit();
            // Status changes only after Commit returns, so a commit that throws leaves it Open.
            Status = TransactionStatus.WasCommited;
        }

        public void Rollback()
        {
            _transaction.Rollback();
            Status = TransactionStatus.WasRolledBack;
        }

        public void Dispose()
        {
            // Disposing without a commit or rollback leaves Status at Open.
            _transaction.Dispose();
        }
    }
}
