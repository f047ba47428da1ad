/*
 * Wraps one NHibernate transaction that the constructor begins on the given session. Commit and
 * Rollback pass straight to it and then record the outcome in Status. Dispose rolls back a
 * transaction that is still open, then disposes it, and does nothing on later calls.
 */
using System;
using log4net;
using NHibernate;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    /// <summary>
    /// Wraps an NHibernate transaction that begins as soon as it is constructed.
    /// </summary>
    public sealed class Transaction : IUnitOfWorkTransaction, IDisposable
    {
        private ILog _logger;
        private ITransaction _transaction;

        private bool _isDisposed;

        public TransactionStatus Status { get; private set; }

        public Transaction(ISession session)
        {
            _logger = LogManager.GetLogger(GetType());
            _transaction = session.BeginTransaction();

            _logger.Debug(String.Format("Beginning transaction [{0}]", _transaction.GetHashCode()));
        }

        public void Rollback()
        {
            _logger.Debug(String.Format("Transaction [{0}] rollback", _transaction.GetHashCode()));

            _transaction.Rollback();
            // Status changes only after Rollback returns, so a rollback that throws leaves Status
            // as it was.
            Status = TransactionStatus.RolledBack;
        }

        public void Commit()
        {
            _logger.Debug(String.Format("Transaction [{0}] commit", _transaction.GetHashCode()));

            _transaction.Commit();
            Status = TransactionStatus.Commited;
        }

        /// <summary>
        /// Disposing an unfinished transaction rolls it back. Callers should commit or roll back first.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
                return;

            // NHibernate's own flags are checked rather than Status, so this also sees a
            // transaction finished directly on the session.
            if (!_transaction.WasRolledBack && !_transaction.WasCommitted)
            {
                _logger.Warn("Transaction not finished on dispose. Rolling back...");
                try
                {
                    _transaction.Rollback();
                    Status = TransactionStatus.RolledBack;
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, so the transaction below is still
                    // disposed.
                    _logger.Error("Rollback on dispose failed.", ex);
                }
            }

            _transaction.Dispose();
            _logger.Debug(String.Format("Transaction [{0}] disposed", _transaction.GetHashCode()));

            // This is set last, so a Dispose that throws before this line can run again.
            _isDisposed = true;
        }
    }
}
