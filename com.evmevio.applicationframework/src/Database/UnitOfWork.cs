using com.evmevio.applicationframework.Processing;
using NHibernate;
using ITransaction = com.evmevio.applicationframework.Processing.ITransaction;

namespace com.evmevio.applicationframework.Database
{
    /// <summary>
    /// A unit of work owning one NHibernate session and at most one transaction.
    /// </summary>
    public class UnitOfWork : AbstractUnitOfWork
    {
        /// <summary>
        /// Repositories find the session under this key in Context.
        /// </summary>
        public const string SessionKey = "NHibernate.ISession";

        private Transaction _transaction;

        public UnitOfWork(ISession session)
        {
            Session = session;
            Context.Add(SessionKey, session);
        }

        public ISession Session { get; }

        /// <summary>
        /// Repeated calls return the same transaction.
        /// </summary>
        public override ITransaction WithTransaction()
        {
            return _transaction ?? (_transaction = new Transaction(Session));
        }

        public override void Dispose()
        {
            _transaction?.Dispose();
            Session.Dispose();
        }
    }
}
