using System;

namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Opens a data layer session on creation and closes it on Dispose, so callers write
    /// <c>using (var session = new DatabaseSession())</c> and pass <see cref="SessionId"/> on.
    /// </summary>
    public class DatabaseSession : IDisposable
    {
        private readonly IDataLayer _dataLayer;
        private bool _disposed;

        public DatabaseSession()
            : this(EvmeVioApplication.Instance.Datalayer)
        {
        }

        public DatabaseSession(IDataLayer dataLayer)
        {
            _dataLayer = dataLayer;
            SessionId = _dataLayer.OpenSession();
        }

        public int SessionId { get; }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            _dataLayer.CloseSession(SessionId);
        }
    }
}
