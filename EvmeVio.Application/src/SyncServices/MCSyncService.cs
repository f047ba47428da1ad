/*
 * Keeps a local queue of sync items and a remote sync API in step in both directions, through one
 * lazily created shared instance. StartService reads the configuration, starts a SignalR
 * connection and tests the API. It then checks that mapped team member and resource calendars
 * still exist remotely, prunes old queue rows, runs one poll and starts a one-minute timer. Each
 * poll first pulls remote events after the stored sync point and hands them to per-type handlers,
 * then posts local items still marked ToSend, oldest first. Every assignment to Status also
 * refreshes the status bar icon, and PollOnce and StopService both use the ActiveRunning state to
 * coordinate.
 */
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.RequestIdTracker;
using EvmeVio.Application.SyncServices.SignalR;
using EvmeVio.Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Timers;
using EvmeVio.Application.Properties;

namespace EvmeVio.Application.SyncServices {
  public class MCSyncService {
    public const string CategoryIdForProspects = "prospect";

    #region static stuff
    /// <summary>
    /// Created on the first read of Instance and reused for every later read.
    /// </summary>
    private static MCSyncService _instance = null;
    public static MCSyncService Instance {
      get {
        if (_instance == null ) { _instance = new MCSyncService(); }
        return _instance;
      }
    }
    /// <summary>
    /// Set by the SignalR handler and cleared after a timer poll; the timer only polls when this is
    /// true or SignalR is marked offline.
    /// </summary>
    public bool SyncNotificationReceived {
      get;
      private set;
    }

    /// <summary>
    /// Loaded lazily from the user configuration section "MCSyncService"; Reconfigure nulls the
    /// field so the next read loads it again.
    /// </summary>
    private static MCSyncServiceConfiguration _config = null;
    public static MCSyncServiceConfiguration Config {
      get {
        if (_config == null ) { _config = MCSyncServiceConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("MCSyncService")); }
        return _config;
      }
      private set => _config = value;
    }
    /// <summary>
    /// Written only by CheckSyncApiConnection; while false, each timer tick retests the connection
    /// before doing any work.
    /// </summary>
    public bool ConnectionIsValid {
      get;
      private set;
    }
    /// <summary>
    /// The first read of Config after the reset reloads it. If FromXml yields null, the service is
    /// left as it is. Otherwise it is restarted or stopped according to Enabled.
    /// </summary>
    public static void Reconfigure() {
      _config = null;
      if (Config == null) { return; }
      if (Config.Enabled) {
        Instance.RestartService();
      }
      else {
        Instance.StopService();
      }
    }


    #endregion

    /// <summary>
    /// Stopping first disables the previous timer and waits for a running poll to finish, so the
    /// new start does not run alongside it.
    /// </summary>
    public void RestartService() {
      StopService();
      StartService();
    }
    public void StartService() {
      if (!Config.Enabled) {
        Status = SyncServiceStatus.Deactivated;
        return;
      }
      StartSignalRConnection();
      using (DatabaseSession session = new DatabaseSession()) {
        // CheckSyncApiConnection sets Status itself on failure but only returns Active on success,
        // so this assignment is what marks the service active.
        Status = CheckSyncApiConnection(session);
        try {

          // The mapping checks return at once unless the connection test succeeded. When a mapping
          // is broken they throw, which skips cleanup, polling and the timer and leads to the
          // warning below.
          CheckTrainerMapping(session);
          CheckResourceMapping(session);
          CleanUpSyncItems(session);
          PollOnce(session);
          StartPolling(session);
        }
        catch (Exception ex) {
          Status = SyncServiceStatus.Error;
          LogError(ex);
          ApplicationHelperTools.ShowWarning(Localization.Application.MCSyncService_ServiceNotAvailable, string.Format(Localization.Application.MCSyncService_ServiceErrorHint, ex.Message));
        }
      }
    }

    /// <summary>
    /// Builds a comma-separated list of titles of resources whose non-empty external calendar id is
    /// absent from the remote resource calendars. For example, missing resources "A" and "B" give
    /// "A, B". Resources with Guid.Empty count as unmapped and are skipped.
    /// </summary>
    private void CheckResourceMapping(DatabaseSession session) {
      if (Status != SyncServiceStatus.Active && Status != SyncServiceStatus.ActiveRunning) { return; }

      IEnumerable<CalendarDTO> availableResoureceCalendars = SyncApiService.Instance.GetAvailableCalendars(session.SessionId, ExternalCalendarType.ResourceCalendar);
      List<Resource> resources = EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources;
      string mappingErrors = string.Empty;
      foreach (Resource resource in resources) {
        if (resource.ExternalCalendarId == Guid.Empty) { continue; }
        bool isValidExternalCalendarId = availableResoureceCalendars.Any(c => c.Id == resource.ExternalCalendarId);
        if (!isValidExternalCalendarId) {
          if (string.IsNullOrEmpty(mappingErrors)) {
            mappingErrors = resource.Title;
          }
          else {
            mappingErrors += ", " + resource.Title;
          }
        }
      }
      if (string.IsNullOrEmpty(mappingErrors)) { return; }

      Status = SyncServiceStatus.Error;
      ApplicationHelperTools.ShowWarning(SystemStrings.MCSyncService_ResourceMappingErrorHeadline, string.Format(SystemStrings.MCSyncService_ResourceMappingError, mappingErrors));
      // Throwing aborts the rest of StartService; the caller's catch also shows its own service
      // warning.
      throw new Exception(string.Format(SystemStrings.MCSyncService_ResourceMappingError, mappingErrors));
    }

    /// <summary>
    /// Same rule as CheckResourceMapping, applied to team members. Here a null calendar list from
    /// the API makes every mapped member count as invalid.
    /// </summary>
    private void CheckTrainerMapping(DatabaseSession session) {
      if (Status != SyncServiceStatus.Active && Status != SyncServiceStatus.ActiveRunning) { return; }

      IEnumerable<CalendarDTO> availableCalendars = SyncApiService.Instance.GetAvailableCalendars(session.SessionId, ExternalCalendarType.TeamMemberCalendar);
      ITeamMember[] teamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
      string mappingErrors = string.Empty;
      foreach (ITeamMember teamMember in teamMembers) {
        if (teamMember.ExternalCalendarId == Guid.Empty) { continue; }
        bool isValidExternalCalendarId = (availableCalendars != null) && availableCalendars.Any(c => c.Id == teamMember.ExternalCalendarId);
        if (!isValidExternalCalendarId) {
          if (string.IsNullOrEmpty(mappingErrors)) {
            mappingErrors = teamMember.DisplayName;
          }
          else {
            mappingErrors += ", " + teamMember.DisplayName;
          }
        }
      }
      if (string.IsNullOrEmpty(mappingErrors)) { return; }

      Status = SyncServiceStatus.Error;
      ApplicationHelperTools.ShowWarning(SystemStrings.MCSyncService_CalendarMappingErrorHeadline, string.Format(SystemStrings.MCSyncService_CalendarMappingError, mappingErrors));
      throw new Exception(string.Format(SystemStrings.MCSyncService_CalendarMappingError, mappingErrors));
    }

    /// <summary>
    /// Reads every item not waiting to be sent, ordered by enqueue time, and ages each one from its
    /// SyncTimestamp, the time of the last send attempt. Items stuck in IsSending for more than
    /// five minutes go back to ToSend, so the poll that follows in StartService resends them. Sent
    /// or Discarded items are deleted after seven days, and Error or Invalid items after 28 days.
    /// Example: an item marked IsSending six minutes ago is reset to ToSend.
    /// </summary>
    private void CleanUpSyncItems(DatabaseSession session) {
      // The filter compares the status column with the integer value of ToSend, giving rows in any
      // other state.
      string statusField = $"{EvmeVioApplication.Instance.Datalayer.Connector.FieldName( "status" )}!={Convert.ToInt32( SyncItemStatus.ToSend )};";
      
      var syncItems = EvmeVioApplication.Instance.Datalayer.SelectDataObjects( session.SessionId, typeof( SyncItem ), statusField ).Select( s => (SyncItem)s ).OrderBy( s => s.EnqueueTimestamp );
      // Five minutes; the next two spans are seven days and 28 days.
      TimeSpan maxTimeToSyncSending = new TimeSpan( 0, 5, 0 );
      TimeSpan maxTimeToSendThenCleanUp = new TimeSpan( 7, 0, 0, 0 );
      TimeSpan maxTimeToErrorThenCleanUp = new TimeSpan( 28, 0, 0, 0 );
      foreach (SyncItem syncItem in syncItems) {
        TimeSpan timeSinceSyncAttempt = DateTime.Now.Subtract( syncItem.SyncTimestamp );
        if (syncItem.Status == SyncItemStatus.IsSending && timeSinceSyncAttempt > maxTimeToSyncSending) {
          syncItem.Status = SyncItemStatus.ToSend;
          EvmeVioApplication.Instance.Datalayer.UpdateDataObject( session.SessionId, false, syncItem );
          continue;
        }
        if ((syncItem.Status == SyncItemStatus.Sent || syncItem.Status == SyncItemStatus.Discarded) && timeSinceSyncAttempt > maxTimeToSendThenCleanUp) {
          EvmeVioApplication.Instance.Datalayer.DeleteDataObject( session.SessionId, syncItem );
          continue;
        }
        if ((syncItem.Status == SyncItemStatus.Error || syncItem.Status == SyncItemStatus.Invalid) && timeSinceSyncAttempt > maxTimeToErrorThenCleanUp) {
          EvmeVioApplication.Instance.Datalayer.DeleteDataObject( session.SessionId, syncItem );
        }
      }
    }

    /// <summary>
    /// Created once and reused, so the notification handler is attached only once even though
    /// StartService calls Start on every restart.
    /// </summary>
    private SignalRConnectionManager _signalRConnection = null;
    /// <summary>
    /// While true, every timer tick polls without waiting for a SignalR notification.
    /// </summary>
    private bool SignalROffline;
    private void StartSignalRConnection() {
      if (_signalRConnection == null) {
        string syncServiceUrl = MCSyncServiceConfiguration.InternalApiSyncUrl;
        _signalRConnection = new SignalRConnectionManager(syncServiceUrl, SyncTools.GetSyncToken());
        _signalRConnection.NotificationReceived += SignalRNotificationHandler;
      }
      _signalRConnection.Start();
    }
    /// <summary>
    /// Marks SignalR as down so the timer falls back to polling on every tick, and shows the
    /// warning icon.
    /// </summary>
    internal void SignalRDown() {
      SignalROffline = true;
      EvmeVioApplication.Instance.SetStatusBarIcon(Localization.Application.SyncService_StatusError, "SyncService", Properties.Resources.SyncServiceWarning);
      log4net.LogManager.GetLogger(GetType()).Error($"MCSyncservice: SignalR Down!");
    }
    /// <summary>
    /// Clears the offline flag, so polling again waits for notifications.
    /// </summary>
    internal void SignalRUp() {
      SignalROffline = false;
      EvmeVioApplication.Instance.SetStatusBarIcon(Localization.Application.SyncService_StatusError, "SyncService", Properties.Resources.SyncServiceActive);
      log4net.LogManager.GetLogger(GetType()).Error($"MCSyncservice: SignalR Up.");
    }
    /// <summary>
    /// Only raises a flag; the actual poll runs on the next timer tick, up to one minute later.
    /// </summary>
    private void SignalRNotificationHandler(object sender, NotificationEventArgs e) {
      log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( $"Received SignalR notification '{e.EventId}'" );
      EvmeVioApplication.Instance.SetStatusBarIcon(Localization.Application.SyncService_StatusNotificationReceived, "SyncService", Properties.Resources.StatusBarICalServiceGreen);
      SyncNotificationReceived = true;
    }



    /// <summary>
    /// Checks run in order: disabled gives Deactivated; a missing token or application id gives
    /// Error without a network call; then the API is tested. A warning is shown only when the
    /// failing HTTP code differs from the previous one. For example, 401 followed by 401 shows one
    /// warning, while 401 followed by 503 shows two.
    /// </summary>
    private SyncServiceStatus CheckSyncApiConnection(DatabaseSession session) {
      if (!Config.Enabled) {
        ConnectionIsValid = false;
        Status = SyncServiceStatus.Deactivated;
        return Status;
      }
      if (string.IsNullOrEmpty(SyncTools.GetSyncToken()) || string.IsNullOrEmpty(SyncTools.GetApplicationId())) {
        ConnectionIsValid = false;
        Status = SyncServiceStatus.Error;
        return Status;
      }
      HttpStatusCode statusCode = SyncApiService.Instance.TestApiConnection(session.SessionId);
      if (statusCode != HttpStatusCode.OK) {
        ConnectionIsValid = false;
        if (statusCode != _previousStatus ) {
          _previousStatus = statusCode;
          if (statusCode == HttpStatusCode.Unauthorized) {
            ApplicationHelperTools.ShowWarning( Localization.Application.LanvaRio3_ServiceUnauthorized, Localization.Application.LanvaRio3_ServiceUnauthorizedInfo );
          } else {
            ApplicationHelperTools.ShowWarning( Localization.Application.LanvaRio3_ServiceOffline, Localization.Application.LanvaRio3_ServiceUnauthorizedInfo );
          }
        }
        Status = SyncServiceStatus.Error;
        return Status;
      }
      ConnectionIsValid = true;
      EvmeVioApplication.Instance.SetStatusBarIcon(Localization.Application.SyncService_StatusError, "SyncService", Properties.Resources.SyncServiceActive);
      // Status is not assigned here; the caller decides whether to store Active.
      return SyncServiceStatus.Active;
    }

    /// <summary>
    /// Stops SignalR, then spins until a running PollOnce leaves ActiveRunning. PollOnce ends in
    /// Active, or in Error if something failed. Only after that are the final state set and the
    /// timer disabled.
    /// </summary>
    public void StopService() {
      if (_signalRConnection != null) {
        _signalRConnection.Stop();
      }
      if (Status == SyncServiceStatus.ActiveRunning) {
        EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusStopPending, "SyncService", Properties.Resources.SyncServiceActive );
      }
      while (Status == SyncServiceStatus.ActiveRunning) {
        // SpinWait busy-loops for 1000 iterations without yielding the thread.
        Thread.SpinWait( 1000 );
      }
      Status = SyncServiceStatus.Inactive;
      // Disabled configuration overrides Inactive so the icon shows the grey deactivated state.
      if (!Config.Enabled) { Status = SyncServiceStatus.Deactivated; }

      if (PollingTimer != null) {
        PollingTimer.Enabled = false;
        PollingTimer.Stop();
      }
    }
    /// <summary>
    /// Runs on a timer thread once a minute. All exceptions are caught here and turned into the
    /// Error status.
    /// </summary>
    private void PollingTimer_Elapsed(object sender, ElapsedEventArgs e) {
      try {
        using (DatabaseSession session = new DatabaseSession()) {
          if (!ConnectionIsValid) {
            CheckSyncApiConnection(session);
            if (!ConnectionIsValid) { return; }
          }
          if (Config.Enabled) {
            // A poll runs only after a notification or while SignalR is offline; the flag is
            // cleared only after PollOnce returns without throwing.
            if (SyncNotificationReceived || SignalROffline ) {
              if (EvmeVioApplication.Instance.BetaFunctionsEnabled) { PerformCustomerSync(session); }
              PollOnce(session);
              SyncNotificationReceived = false;
            }
          }
        }
      }
      catch (Exception ex) {

        Status = SyncServiceStatus.Error;
        LogError(ex);
      }
    }


    /// <summary>
    /// Enqueues a create item for every customer row and clears each customer's NeedsSync flag in
    /// the database. Each Enqueue call opens its own session, separate from the one used for the
    /// customer updates.
    /// </summary>
    public void SyncAllCustomers() {
      using (DatabaseSession session = new DatabaseSession()) {

        List<CustomerDB> allSelectedCdb = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(CustomerDB)).Select(s => (CustomerDB)s).ToList();
        // SelectDataObjects(...).Select(...).ToList() produces a list rather than null, so an
        // empty table simply skips the loop.
        if (allSelectedCdb == null) { return; }
        foreach (CustomerDB cdb in allSelectedCdb) {
          Customer customer = new Customer(cdb);
          Instance.Enqueue(new SyncItemBuilder.CustomerCreateSyncItemBuilder(customer).Build(), "MCSyncService.SyncAllCustomers");
          customer.NeedsSync = false;
          customer.UpdateDbEntry(session.SessionId, Customer.SyncDirective.ClearSyncFlag);
        }
      }
    }


    private void PerformCustomerSync(DatabaseSession session) {
      ApplicationHelperTools.SvensDebugs( "CUSTOMERSYNC is CURRENTLY OFF!" );
    }



    /// <summary>
    /// Besides logging, keeps the exception for LastException and forces the Error status.
    /// </summary>
    private void LogError(Exception error) {
      Status = SyncServiceStatus.Error;
      LastException = error;
      log4net.LogManager.GetLogger( GetType() ).Error( error );
    }
    private System.Timers.Timer PollingTimer;
    /// <summary>
    /// Creates a new auto-reset timer of 60,000 ms, that is one minute. The timer starts even when
    /// the connection test fails, because each tick retests the connection.
    /// </summary>
    private void StartPolling(DatabaseSession session) {
      if (!ConnectionIsValid) { CheckSyncApiConnection( session ); }
      PollingTimer = new System.Timers.Timer( 1000 * 60 ) {
        AutoReset = true,
        Enabled = true,
      };
      PollingTimer.Elapsed += PollingTimer_Elapsed;
      PollingTimer.Start();
    }

    /// <summary>
    /// Returns early while a poll is already marked running. Remote events are applied before local
    /// items are posted. At the end Active is restored only if the status is still ActiveRunning,
    /// so an Error set meanwhile by LogError is kept.
    /// </summary>
    private void PollOnce(DatabaseSession session) {
      if (Status == SyncServiceStatus.ActiveRunning) { return; }
      Status = SyncServiceStatus.ActiveRunning;
      PollSyncEvents();
      SendSyncItems(session);
      if (Status == SyncServiceStatus.ActiveRunning) { Status = SyncServiceStatus.Active; }
    }

    /// <summary>
    /// Returns up to limit items of any status, newest send attempt first.
    /// </summary>
    public List<SyncItem> ListSyncItems(DatabaseSession session, int limit) {
      string orderBy = $"{EvmeVioApplication.Instance.Datalayer.Connector.FieldName( "SyncTimestamp" )} DESC";
      IEnumerable<AbstractDataObject> dataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects( session.SessionId, typeof( SyncItem ), null, orderBy, limit );
      List<SyncItem> syncItems = dataObjects.Select( s => (SyncItem)s ).ToList();
      return syncItems;
    }

    /// <summary>
    /// Sends the ToSend items oldest enqueue first. Items whose id the request tracker already
    /// knows are skipped. Each item has its own try block, so one failure, such as an id that is
    /// not a valid Guid, does not stop the rest.
    /// </summary>
    private void SendSyncItems(DatabaseSession session) {
      try {
        // Pull all items to send
        string statusField = $"{EvmeVioApplication.Instance.Datalayer.Connector.FieldName( "status" )}={Convert.ToInt32( SyncItemStatus.ToSend )};";

        var syncItems = EvmeVioApplication.Instance.Datalayer.SelectDataObjects( session.SessionId, typeof( SyncItem ), statusField );
        List<SyncItem> syncItemList = syncItems.Select( s => (SyncItem)s ).OrderBy( s => s.EnqueueTimestamp ).ToList();

        // Walk the list
        foreach (SyncItem syncItem in syncItemList.ToList() ) {
          try {
            if (EvmeVio.Application.SyncServices.RequestIdTracker.RequestIdTrackingService.IsKnownRequestId( new Guid( syncItem.Id ), session.SessionId )) { continue; }
            SyncSingleItem( session, syncItem );
          }
          catch (Exception ex) {
            log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( "Failed to sync single item " + syncItem?.Id + ": " + ex.ToString() );
          }
        }
      }
      catch (Exception exception) {
        LogError( exception );
      }
    }

    /// <summary>
    /// Uses a session of its own. A null sync point means nothing is polled, and an empty one means
    /// polling starts from Guid.Empty. Events are handled in the order returned, with a 50 ms pause
    /// before each, so 100 events take at least five seconds. HandleSyncEvent advances
    /// lastSyncEventId through the ref parameter as each event is stored.
    /// </summary>
    private void PollSyncEvents() {
      using (DatabaseSession session = new DatabaseSession()) {
        string lastSyncEventId = GlobalSyncSettings.Instance.GetCurrentSyncPointId();
        if (lastSyncEventId == null) { return; }
        if (lastSyncEventId == string.Empty) {
          lastSyncEventId = Guid.Empty.ToString();
          log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( "Empty SyncpointId: Creating new Guid.Empty." );
        }
        IEnumerable<SyncItemDTO> syncEvents = SyncApiService.Instance.GetSyncEvents(new Guid(lastSyncEventId), session.SessionId);
        ApplicationHelperTools.MemoryTrack( "HandleSyncEvent", ApplicationHelperTools.MemsizeOutputDimension.MegaByte );
        if (syncEvents != null) { foreach (SyncItemDTO syncEvent in syncEvents) { Thread.Sleep(50); HandleSyncEvent(syncEvent, ref lastSyncEventId, session); } }
        ApplicationHelperTools.MemoryTrack( "HandleSyncEvent", ApplicationHelperTools.MemsizeOutputDimension.MegaByte );
        // When the API returns an empty list, the current sync point is written back with the same
        // value passed as both arguments; a null result writes nothing.
        if (syncEvents != null && syncEvents.Count() == 0) {
          log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( $"Set syncTime" );
          if (!GlobalSyncSettings.Instance.SetCurrentSyncPointId( lastSyncEventId, lastSyncEventId )) { log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( "Failed to set current sync time." ); };
        }
        syncEvents = null;
      }
    }

    /// <summary>
    /// Events whose id the request tracker already knows only move the sync point forward. Other
    /// events go to a handler chosen by event type, and the sync point moves only when that handler
    /// returns true. An unhandled or failing event leaves lastSyncEventId unchanged, so the
    /// following event is stored against the older id.
    /// </summary>
    private void HandleSyncEvent(SyncItemDTO syncEvent, ref string lastSyncEventId, DatabaseSession session) {
      if (
        EvmeVio.Application.EvmeVioApplication.Instance.TrackDatabase ||
        EvmeVio.Application.EvmeVioApplication.Instance.RESTLogging) {
        ApplicationHelperTools.SvensDebugs( "INCOMING SyncEvent: " + syncEvent.Payload );
      }
      bool syncEventWasHandled = false;
      if (RequestIdTrackingService.IsKnownRequestId(syncEvent.EventId, session.SessionId)) { // do not handle events from myself
        // Statuswechsel setzten
        if (!GlobalSyncSettings.Instance.SetCurrentSyncPointId(lastSyncEventId, syncEvent.EventId.ToString())) { log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( $"Failed to set current syncpoint to {syncEvent.EventId}!" ); } else { lastSyncEventId = syncEvent.EventId.ToString(); }
        return;
      }

      IIncomingEventHandler eventHandler = IncomingCommandHandlerFactory.CreateHandler(syncEvent.EventType, session);
      if (eventHandler == null) { log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( $"Unhandled Event{syncEvent.EventType}" ); }
      else { try { syncEventWasHandled = eventHandler.Handle( syncEvent, session ); } catch (Exception ex) { log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( $"Error handling Syncevent {syncEvent.EventType} :{ex}" ); } }
      if (syncEventWasHandled == true) {
        if (!GlobalSyncSettings.Instance.SetCurrentSyncPointId(lastSyncEventId, syncEvent.EventId.ToString())) { log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( $"Failed to set current syncpoint to {syncEvent.EventId}!" ); } else { lastSyncEventId = syncEvent.EventId.ToString(); }
      }
      else {
        log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( "Syncevent NOT handled: " + syncEvent.EventType );
      }
    }

    private void HandleUndefinedSyncEvent(SyncItemDTO syncEvent, DatabaseSession session) {
      log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( "Undefined sync type requested: " + syncEvent.EventType );
    }

    /// <summary>
    /// The item is saved as IsSending with a fresh timestamp before transmission. If the program
    /// stops mid-send, CleanUpSyncItems finds it after five minutes and resets it to ToSend.
    /// Offline results become ToSend again for the next poll. Error results become Discarded and
    /// are not retried. If sending throws, the item is saved still IsSending and only the cleanup
    /// rule brings it back.
    /// </summary>
    private void SyncSingleItem(DatabaseSession session, SyncItem syncItem) {
      try {
        syncItem.Status = SyncItemStatus.IsSending;
        syncItem.SyncTimestamp = DateTime.Now;
        EvmeVioApplication.Instance.Datalayer.UpdateDataObject( session.SessionId, false, syncItem );
        
        try {
          syncItem.Status = SendSyncItem( syncItem, session );
          if (syncItem.Status == SyncItemStatus.Offline) {
            syncItem.Status = SyncItemStatus.ToSend;
          }
          if (syncItem.Status == SyncItemStatus.Error) {
            syncItem.Status = SyncItemStatus.Discarded;
          }
        }
        catch(Exception ex) {
          log4net.LogManager.GetLogger( typeof( MCSyncService ) ).Error( "Error transmitting syncItem: " + syncItem.Id + " " + syncItem.Type + "\r\n" + ex.ToString() );
        }
        EvmeVioApplication.Instance.Datalayer.UpdateDataObject( session.SessionId, false, syncItem );
      }
      catch (Exception exception) { LogError( exception ); }
    }
    /// <summary>
    /// Attendee items, whose type contains "SyncAttendees", bypass the request tracker. All other
    /// items register their id before posting; that tracker is also what HandleSyncEvent checks
    /// incoming event ids against. An id the tracker already holds is logged as critical and the
    /// item is discarded without transmission.
    /// </summary>
    private SyncItemStatus SendSyncItem(SyncItem syncItem, DatabaseSession session) {
      if (syncItem.Type.Contains("SyncAttendees")) {
        return SendAttendeeSyncFromSyncItem(syncItem, session.SessionId);
      }

      if (!RequestIdTrackingService.TrackRequestId(new Guid(syncItem.Id), DateTime.Now, session.SessionId)) {
        ApplicationHelperTools.LogCriticalError( new Exception( "Duplicate SyncItem ID:" + syncItem.Id ), JsonConvert.SerializeObject( syncItem ), "MCSyncService", string.Empty );
        log4net.LogManager.GetLogger(typeof(MCSyncService)).Error(
          $"Error sending syncItem '{syncItem.Id}'! Anouncing the item to the ID-Tracker it was already known! Skipped transmission!"
        );
        return SyncItemStatus.Discarded;
      }
      return SyncApiService.Instance.PostSyncEvent(syncItem.ToDTO(), session.SessionId );
    }

    /// <summary>
    /// A payload of JSON null deserializes to null and yields Invalid, which cleanup deletes after
    /// 28 days. Malformed JSON throws instead, and SyncSingleItem catches that.
    /// </summary>
    private SyncItemStatus SendAttendeeSyncFromSyncItem(SyncItem syncItem, int sessionId) {
      SyncAttendeesDTO postData = (SyncAttendeesDTO)JsonConvert.DeserializeObject(syncItem.Payload, typeof(SyncAttendeesDTO));
      if (postData == null) { return SyncItemStatus.Invalid; }
      return SyncApiService.Instance.SendSyncAttendeesDTO(postData, sessionId);
    }







    #region Sende Events

    /// <summary>
    /// Written by LogError and by a failed Enqueue; holds the most recent such exception.
    /// </summary>
    public Exception LastException { get; private set; }

    /// <summary>
    /// Starts as Deactivated. The setter redraws the status bar icon on every assignment, even when
    /// the value does not change.
    /// </summary>
    private SyncServiceStatus _status = SyncServiceStatus.Deactivated;
    public SyncServiceStatus Status {
      get { return _status; }
      private set {
        _status = value;
        RefreshStatusBarIcon();
      }
    }

    /// <summary>
    /// Deactivated and Inactive share the grey icon, and any unlisted status shows the same warning
    /// icon as Error.
    /// </summary>
    public void RefreshStatusBarIcon() {
      switch (Status) {
        case SyncServiceStatus.Active:
          EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusOK, "SyncService", Properties.Resources.SyncServiceOK );
          break;
        case SyncServiceStatus.Deactivated:
          EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusInactive, "SyncService", Properties.Resources.SyncServiceGrey );
          break;
        case SyncServiceStatus.Error:
          EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusError, "SyncService", Properties.Resources.SyncServiceWarning );
          break;
        case SyncServiceStatus.Inactive:
          EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusInactive, "SyncService", Properties.Resources.SyncServiceGrey );
          break;
        case SyncServiceStatus.ActiveRunning:
          EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusActiveRunning, "SyncService", Properties.Resources.SyncServiceActive );
          break;
        default:
          EvmeVioApplication.Instance.SetStatusBarIcon( Localization.Application.SyncService_StatusError, "SyncService", Properties.Resources.SyncServiceWarning );
          break;
      }
    }

    /// <summary>
    /// Static and starting at OK, so the first failed connection test always shows a warning.
    /// </summary>
    static HttpStatusCode _previousStatus = HttpStatusCode.OK;
    private string affectedResources;

    /// <summary>
    /// Null items give Discarded and a disabled service gives Invalid; in both cases nothing is
    /// stored. Otherwise the item is stamped, marked ToSend, and any older unsent items for the
    /// same entity are deleted before it is inserted. For example, two edits of one entity before a
    /// poll leave only the second item queued. A database failure returns Error and sets the
    /// service status to Error.
    /// </summary>
    internal SyncItemStatus Enqueue(SyncItem item, string source, int sessionId) {
      if (item == null) { return SyncItemStatus.Discarded; }
      if (EvmeVio.Application.EvmeVioApplication.Instance.RESTLogging) {
        ApplicationHelperTools.SvensDebugs( "Enqueue-Event from " + source + " with " + item.Type + " " + item.Id + " and ENTITY = " + item.PayloadEntityId );
      }
      if (!Config.Enabled) { return SyncItemStatus.Invalid; }
      try {
        item.EnqueueTimestamp = DateTime.Now;
        item.Status = SyncItemStatus.ToSend;
        ClearSyncItemsWithSameEntityId(sessionId, item.PayloadEntityId);
        EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, item);
      }
      catch (Exception ex) {
        LastException = ex;
        Status = SyncServiceStatus.Error;
        return SyncItemStatus.Error;
      }
      return SyncItemStatus.ToSend;
    }

    /// <summary>
    /// Opens a short-lived session only for this one insert.
    /// </summary>
    internal SyncItemStatus Enqueue(SyncItem item, string source) {
      using (DatabaseSession session = new DatabaseSession()) {
        return Enqueue(item, source, session.SessionId);
      }
    }

    /// <summary>
    /// Deletes only rows still in ToSend; items being sent or already sent are kept. Empty ids and
    /// the Guid.Empty string are ignored. Single quotes are doubled for the SQL literal, so O'x
    /// becomes 'O''x'.
    /// </summary>
    private void ClearSyncItemsWithSameEntityId(int sessionId, string payloadEntityId) {
      if (payloadEntityId == Guid.Empty.ToString() || string.IsNullOrEmpty(payloadEntityId)) {
        return;
      }

      string whereClause = string.Format("{0}='{1}' AND {2}='{3}'",
        EvmeVioApplication.Instance.Datalayer.Connector.FieldName("PayloadEntityId"),
        payloadEntityId.Replace("'", "''"),
        EvmeVioApplication.Instance.Datalayer.Connector.FieldName("Status"),
        Convert.ToInt32(SyncItemStatus.ToSend));

      EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionId, typeof(SyncItem), whereClause);
    }

    #endregion

  }
}
