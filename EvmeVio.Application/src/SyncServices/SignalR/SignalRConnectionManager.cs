/*
 * Keeps a SignalR client connection to the "notification" hub open and turns each server "Notify"
 * call into a NotificationReceived event carrying its GUID. Connect builds the connection, reports
 * SignalR as down to MCSyncService and waits up to five seconds for the start. When the connection
 * reaches Connected it registers with the stored token and reports up. A Disconnected state or an
 * error reports down and arms a one-shot 30-second timer, which detaches the handlers from the old
 * connection, disposes it and connects again. A Closed event cancels a pending timer.
 */
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Messaging;

using EvmeVio.Localization;

using log4net;
using Microsoft.AspNet.SignalR.Client;
using System;
using System.Timers;


namespace EvmeVio.Application.SyncServices.SignalR
{
    public class SignalRConnectionManager
    {
        private HubConnection _hubConnection;
        private IHubProxy _proxy;
        private readonly string _connectionEndpoint = "";
        private readonly string _token;
        /// <summary>
        /// One-shot 30-second reconnect delay. AutoReset is turned off in the constructor, so each
        /// disconnect schedules a single attempt.
        /// </summary>
        private Timer _reconnectTimer = new Timer(30000);
        public event EventHandler<NotificationEventArgs> NotificationReceived;
        public ConnectionState State { get; private set; }


        public SignalRConnectionManager(string connectionEndpoint, string token)
        {
            _token = token;
            _connectionEndpoint = connectionEndpoint;
            _reconnectTimer.AutoReset = false;
            _reconnectTimer.Elapsed += TryReconnect;
        }

        /// <summary>
        /// An existing connection is logged as an error but still reported as success; otherwise
        /// the result of Connect is returned.
        /// </summary>
        public bool Start()
        {
            if (_hubConnection != null)
            {
                LogManager.GetLogger(typeof(SignalRConnectionManager)).Error("SignalRConnection already configured.");
                return true;
            }
            return Connect();
        }

        /// <summary>
        /// Clearing the field lets a later Start or Connect build a new connection.
        /// </summary>
        public void Stop()
        {
            if (_hubConnection == null)
            {
                return;
            }

            _hubConnection.Stop();
            _hubConnection.Dispose();
            _hubConnection = null;
        }
        
        private bool Connect()
        {
            try
            {
                // An existing connection blocks the attempt; a timer reconnect clears the old
                // object first.
                if (_hubConnection != null)
                {
                    return false;
                }
                
                // Marks SignalR down before every attempt; only the Connected state change marks
                // it up again.
                MCSyncService.Instance.SignalRDown();
                
                _hubConnection = new HubConnection(_connectionEndpoint);
                _hubConnection.TransportConnectTimeout = new TimeSpan(0, 0, 5);
                _hubConnection.Closed += ConnectionClosed;
                _hubConnection.Error += ConnectionError;
                _hubConnection.StateChanged += ConnectionStateChanged;
                
                _proxy = _hubConnection.CreateHubProxy("notification");

                _proxy.On<Guid>("Notify", (guid) =>
                {
                    NotificationReceived?.Invoke(this, new NotificationEventArgs(guid));
                });
                
                // Start is waited on for at most five seconds. A task still running after that is
                // not faulted, so true is returned and the outcome arrives through the state
                // change handler.
                var t = _hubConnection.Start();
                t.Wait(5000);

                if (t.IsFaulted)
                {
                    LogManager.GetLogger(typeof(SignalRConnectionManager)).Error(t.Exception);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(SignalRConnectionManager)).Error(e);
            }

            return false;
        }

        private void ConnectionStateChanged(StateChange state)
        {
            // State mirrors every transition. Register is sent on every Connected transition,
            // including after a reconnect.
            State = state.NewState;
            switch (state.NewState)
            {
                case ConnectionState.Connected:
                    _proxy?.Invoke("Register", _token);
                    MCSyncService.Instance.SignalRUp();
                    break;
                case ConnectionState.Disconnected:
                    HandleDisconnect();
                    break;
            }
        }

        private void HandleDisconnect()
        {
            _reconnectTimer.Start();
            MCSyncService.Instance.SignalRDown();
        }

        /// <summary>
        /// Handlers are removed before Stop so that the old connection's shutdown events cannot
        /// re-arm or cancel the timer. Stop then clears the field, so the guard in Connect lets the
        /// new connection through.
        /// </summary>
        private void TryReconnect(object sender, ElapsedEventArgs e)
        {
            _reconnectTimer.Stop();
            if (_hubConnection != null)
            {
                _hubConnection.StateChanged -= ConnectionStateChanged;
                _hubConnection.Error -= ConnectionError;
                _hubConnection.Closed -= ConnectionClosed;
            }
            Stop();
            Connect();
        }

        /// <summary>
        /// Errors are logged and treated like a disconnect, scheduling a reconnect.
        /// </summary>
        private void ConnectionError(Exception error)
        {
            LogManager.GetLogger(typeof(SignalRConnectionManager)).Error(error);
            HandleDisconnect();
        }

        /// <summary>
        /// Cancels a pending reconnect once the connection reports closed.
        /// </summary>
        private void ConnectionClosed()
        {
            _reconnectTimer.Stop();
        }
    }

    /// <summary>
    /// Carries the GUID sent with a "Notify" call.
    /// </summary>
    public class NotificationEventArgs:EventArgs
    {
        public NotificationEventArgs(Guid eventId)
        {
            EventId = eventId;
        }

        public Guid EventId { get;  }
    }
}
