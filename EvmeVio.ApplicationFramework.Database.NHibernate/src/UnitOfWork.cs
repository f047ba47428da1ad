using log4net;
using NHibernate;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    /// <summary>
    /// A unit of work that owns one NHibernate session and at most one transaction.
    /// </summary>
    public sealed class UnitOfWork : UnitOfWorkBase
    {
        private ILog _logger;
        private IUnitOfWorkTransaction _transaction;

        public const string SessionKey = "NHibernate.ISession";

        public ISession Session { get; }

        public UnitOfWork(ISession session)
        {
            _logger = LogManager.GetLogger(GetType());
            Session = session;

            // Repositories find the session through this key in Context.
            Context.Add(SessionKey, session);
        }

        public override void Dispose()
        {
            // The transaction is disposed before the session; the session is disposed even if
            // that throws.
            try
            {
                _transaction?.Dispose();
            }
            finally
            {
                Session.Dispose();
            }
        }

        /// <summary>
        /// Writes the pending changes of the session; an open transaction stays open.
        /// </summary>
        public override void Commit()
        {
            Session.Flush();
        }

        public override IUnitOfWorkTransaction WithTransaction()
        {
            _logger.Debug("Creating transaction");

            // Repeated calls return the same transaction, even if it was already committed or
            // rolled back.
            if (_transaction != null)
                return _transaction;

            _transaction = new Transaction(Session);
            return _transaction;
        }
    }
}
