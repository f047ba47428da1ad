/*
 * Answers the getCustomerFile web command with an XML document that points to the
 * CustomerFile.xslt stylesheet. ProcessCommand admits one request at a time through a static flag
 * and then hands the parameters to CreateCustomerFile. CreateCustomerFile parses an id and an
 * optional render option, opens a datalayer session and loads the customer and its sorted history.
 * It then writes HTTP headers followed by one of two bodies: a statistics-only document, or a full
 * customerFile built from statistics, customer data, tasks and history items, in that order. The
 * one session serves the history, task and entry lookups and is closed in a finally block. Charts
 * are rendered to images, registered with GetTemporaryImageProcessor, and the XML refers to them
 * by the keys that call returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.Markdown;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Tools.WebServer.Commands;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Charts;
using EvmeVio.Localization;
using EvmeVio.Application.Broker;
using DataObjects = EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Customer
{
    using Tools = EvmeVio.Localization.Tools;
    using Common = EvmeVio.Localization.Common;
  public class GetCustomerFileProcessor : IHTTPCommandProcessor
  {
    static private readonly ILog Logger = LogManager.GetLogger( typeof( GetCustomerFileProcessor ) );
    /// <summary>
    /// Static, so it is shared by every instance. It is set while a customer file is being written,
    /// and other requests wait on it.
    /// </summary>
    private static bool ProcessorAlreadyActive = false;

    #region IHTTPCommandProcessor implementation

    public void ProcessCommand( WebConnection con, String parameters )
    {
      if ( ProcessorAlreadyActive == true )
      {
        // Polls up to 40 times at 10 ms, about 400 ms in all, for the running request to clear the
        // flag.
        for ( int i = 0; i < 40; i++ )
        {
          Thread.Sleep( 10 );
          if ( ProcessorAlreadyActive == false )
          {
            break;
          }
        }
      }
      if ( ProcessorAlreadyActive == true )
      {
        // When the wait runs out, the request is logged and dropped without any HTTP response
        // being written.
        LogManager.GetLogger( GetType() ).Error( "ProcessCommand aborted because processor ist blocked!\r\n" + parameters );
        return;
      }

      ProcessorAlreadyActive = true;
      var writer = HttpServer.CreateWriter( con );
      try
      {
        // CreateCustomerFile catches its own exceptions, and this catch logs anything left, so
        // execution always reaches the line that clears the flag.
        CreateCustomerFile( parameters, writer );
      }
      catch ( Exception ex )
      {
        LogManager.GetLogger( GetType() ).Debug( ex );
      }
      ProcessorAlreadyActive = false;
    }

    private void CreateCustomerFile( string parameters, StreamWriter writer )
    {
      var messageItems = parameters.Split( ' ' );

      // Anything from the first '#' on is cut off the first token. A '#' at position 0 is not cut,
      // because hashPosition must be greater than 0.
      var hashPosition   = messageItems[ 0 ].IndexOf( "#", System.StringComparison.Ordinal );
      var preHashElement = hashPosition > 0 ? messageItems[ 0 ].Substring( 0, hashPosition ) : messageItems[ 0 ];
      // Example: "abc,history,1,2#x more" splits into ["abc","history","1","2"]. When the
      // parameters contain no space, messageItems has one element and idAndOptions stays empty, so
      // the request gets the empty customerFile below.
      var idAndOptions   = messageItems.Length <= 1 ? new String[ 0 ] : preHashElement.Split( ",".ToCharArray() );

      Thread.Sleep( 20 );
      // An id alone, without a render option, is accepted: at least one comma-separated value is
      // required, and the first must be non-empty.
      if ( idAndOptions.Length < 1 || idAndOptions[ 0 ] == String.Empty )
      {
        // An empty customerFile root is sent for a missing id, so the stylesheet still receives a
        // well-formed document.
        writer.WriteLine( "HTTP/1.1 200 OK" );
        writer.WriteLine( "Content-type: text/xml" );
        writer.WriteLine( "Cache-Control: max-age=1,must-revalidate" );
        writer.WriteLine();
        writer.Flush();
        var xmlWriter = new XmlTextWriter( writer );
        xmlWriter.WriteStartDocument();							// <?xml version="1.0" encoding="utf-8">
        xmlWriter.WriteProcessingInstruction( "xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CustomerFile.xslt\"" );		// Angabe für XSLT-Stylesheet

        xmlWriter.WriteStartElement( "customerFile" );
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndDocument();
        writer.Flush();
        return;
      }

      Int32 session = -1;
      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        var custInCache = ModuleBroker.Instance.LastSelectedCustomer;
        // The customer last selected in the module broker is reused when its internal id matches,
        // which skips a database lookup. Otherwise the customer is loaded by id and may come back
        // null.
        var customer = custInCache != null && custInCache.Internal.InternalId == idAndOptions[ 0 ] ? custInCache : DataObjects.Customer.GetCustomerById( session, idAndOptions[ 0 ] );
        // A null customer makes GetHistory throw inside CreateHistoryItems. That exception is
        // caught there and an empty list is returned, so the null checks below decide the
        // response.
        var historyItems = CreateHistoryItems( session, customer );

        writer.WriteLine( "HTTP/1.1 200 OK" );
        writer.WriteLine( "Content-type: text/xml" );
        writer.WriteLine( "Cache-Control: max-age=1,must-revalidate" );
        writer.WriteLine();
        // Writing is guarded by CanWrite so that a connection closed by the client does not raise
        // an exception during the flush.
        if ( writer.BaseStream.CanWrite )
          writer.Flush();
        // Date filtering applies to every render option except "therapy", and is off when no
        // option is given. Example: "id,history" filters, while "id,therapy" and a bare "id" do
        // not.
        var filterByDate = idAndOptions.Length > 1 && idAndOptions[ 1 ] != "therapy";

        // The statistics option makes customerStatistics the document root and always uses the
        // last 12 months up to today. When customer is null, neither branch runs and only the
        // headers are sent.
        if ( idAndOptions.Length > 1 && idAndOptions[ 1 ] == "statistics" && customer != null )
        {
          XmlWriter xw = new XmlTextWriter( writer );
          xw.WriteStartDocument();                            // <?xml version="1.0" encoding="utf-8">
          xw.WriteProcessingInstruction( "xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CustomerFile.xslt\"" );		// Angabe für XSLT-Stylesheet
          WriteStatistics( xw, historyItems, customer, DateTime.Now.Date.AddMonths( -12 ), DateTime.Now.Date, filterByDate );
          xw.WriteEndDocument();
          if ( writer.BaseStream.CanWrite )
            writer.Flush();
        }
        else if ( customer != null )
        {
          // Xml-File schreiben
          XmlWriter xw = new XmlTextWriter( writer );
          xw.WriteStartDocument();							// <?xml version="1.0" encoding="utf-8">
          xw.WriteProcessingInstruction( "xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CustomerFile.xslt\"" );		// Angabe für XSLT-Stylesheet
          xw.WriteStartElement( "customerFile" );
          xw.WriteAttributeString( "renderOption", idAndOptions.Length > 1 ? idAndOptions[ 1 ] : "" );
          var user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
          if ( user != null )
          {
            xw.WriteAttributeString( "userState", user.State );
          }

          // The default window is one year back to today, kept as ticks so the "history" option
          // can replace it directly.
          var beginDate = DateTime.Now.Date.AddYears( -1 ).Ticks;
          var endDate = DateTime.Now.Date.Ticks;
          // The begin and end ticks are read only when the "history" option comes with at least
          // four parts. A value that fails to parse leaves 0, which becomes DateTime.MinValue.
          // Example: "id,history,x,y" gives a range from MinValue to MinValue.
          if ( idAndOptions.Length > 3 && idAndOptions[ 1 ] == "history" )
          {
            long.TryParse( idAndOptions[ 2 ], out beginDate );
            long.TryParse( idAndOptions[ 3 ], out endDate );
          }
          var begin = new DateTime( beginDate );
          var end = new DateTime( endDate );

          // Statistics, customer data, tasks and items are written in this order as children of
          // customerFile, and the stylesheet reads them from there.
          WriteStatistics( xw, historyItems, customer, begin, end, filterByDate );
          WriteCustomerData( customer, xw );
          WriteCustomerTasks( customer, xw, session );
          WriteItems( xw, historyItems, begin, end, filterByDate );
          xw.WriteEndElement(); // end of root
          xw.WriteEndDocument();
          if ( writer.BaseStream.CanWrite )
            writer.Flush();
        }
      }
      catch ( SocketException sex )
      {
        // Socket and IO failures are logged only at Debug, because they come from the connection.
        // Every other failure is logged as an error.
        Logger.Debug( sex );
        return;
      }
      catch ( IOException iex )
      {
        Logger.Debug( iex );
        return;
      }
      catch ( Exception ex )
      {
        Logger.Error( ex );
        return;
      }
      finally
      {
        // The session is closed only when OpenSession succeeded and replaced the initial -1.
        if ( session != -1 )
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession( session );
        }
      }
    }

    private void WriteStatistics( XmlWriter xw, IEnumerable<ICustomerHistoryItem> historyItems, DataObjects.Customer customer, DateTime beginDate, DateTime endDate, Boolean filterByDate = true )
    {
      var stats = new HistoryStatistics();
      // checkInOuts is passed as null when check-in is switched off in the configuration.
      CustomerCheckInOut[] checkInOuts = EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn
    ? EvmeVioApplication.Instance.CRM.CheckIn.GetAllCheckInOutsForCustomer( customer )
        : null;
      stats.CreateHistoryStatistics(
        historyItems,
        checkInOuts,
        customer.IsCheckedIn,
       beginDate, endDate, filterByDate );

      //////////////////////////////////////////////////////////
      // Create image of customer contacts per trainer List
      //////////////////////////////////////////////////////////
      Image img = null;
      string tIm = null;

      // The per-trainer contacts chart is skipped in single-user mode, which leaves img and tIm
      // null so the imageTrainer attribute is never written.
      if ( !ContentConfiguration.IsSingleUser )
      {
        img = ChartRenderer.DrawCustomerContactsByTrainer( beginDate, endDate, stats.TrainerList, customer, stats.NumberOfContacts );
        tIm = GetTemporaryImageProcessor.AddImage( img, true );
      }

      var imgAppointments = ChartRenderer.DrawAppointmentChart( beginDate, endDate, stats.AppointmentTypeList, customer, stats.NumberOfAttendedAppointments, stats.NumberOfAppointments );
      var aIm = GetTemporaryImageProcessor.AddImage( imgAppointments, true );

      var imgEvents = ChartRenderer.DrawEventChart( beginDate, endDate, stats.EventTypeList, customer, stats.NumberOfEvents );
      var eIm = GetTemporaryImageProcessor.AddImage( imgEvents, true );

      var imgCheckups = ChartRenderer.DrawCheckUpsByTemplate( beginDate, endDate, stats.CheckTemplateList, customer, stats.NumberOfCheckups );
      var cIm = GetTemporaryImageProcessor.AddImage( imgCheckups, true );

      // The charts are rendered and registered before this check, so they are created even when
      // the stream has already closed and nothing more is written.
      if ( !CheckWriteState( xw ) )
        return;

      xw.WriteStartElement( "customerStatistics" );
      // The version concatenates begin and end ticks without a separator, so it changes whenever
      // the date range changes.
      xw.WriteAttributeString( "version", beginDate.Ticks + "" + endDate.Ticks );
      xw.WriteAttributeString( "title", Localization.Application.CustomerHistory_StatisticsTitle );
      xw.WriteAttributeString( "name", customer.GivenName + " " + customer.Name );
      xw.WriteAttributeString( "dateRange",
        String.Format( Localization.Application.CustomerHistory_StatisticsDateRange,
          beginDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.LongDatePattern),
          endDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.LongDatePattern) ) );

      xw.WriteAttributeString( "styleColor", ColorTranslator.ToHtml( GUITools.GetColor( EvmeVioColors.EvmeVioCILightLight ) ) );
      var averageHoursPerVisit = stats.AverageHoursPerVisit.HoursToHMS() + " " + Common.Hours;
      xw.WriteAttributeString( "averageHoursPerVisit", averageHoursPerVisit );
      xw.WriteAttributeString( "numberOfCheckIns", stats.NumberOfCheckIns.ToStringWithHyphen() );
      xw.WriteAttributeString( "numberOfVisits", stats.NumberOfVisits.ToStringWithHyphen() );

      // An image key is written only when its chart exists and has data. Checkups need more than
      // one template, while the other charts need at least one entry.
      if ( img != null && stats.TrainerList.Count > 0 )
      {
        xw.WriteAttributeString( "imageTrainer", tIm );
      }
      if ( imgAppointments != null && stats.NumberOfAppointments > 0 )
      {
        xw.WriteAttributeString( "imageAppointments", aIm );
      }
      if ( imgEvents != null && stats.EventTypeList.Count > 0 )
      {
        xw.WriteAttributeString( "imageEvents", eIm );
      }
      if ( imgCheckups != null && stats.CheckTemplateList.Count > 1 )
      {
        xw.WriteAttributeString( "imageCheckups", cIm );
      }

      AddListElement( xw, stats.TrainerList, "trainers", "trainer", "name" );
      AddListElement( xw, stats.CheckTemplateList, "checkTypes", "checkType", "template" );
      AddListElement( xw, stats.AppointmentTypeList, "appointmentTypes", "appointmentType", "type" );
      AddListElement( xw, stats.EventTypeList, "eventTypes", "eventType", "eventtyp" );

      xw.WriteEndElement();
    }

    /// <summary>
    /// Returns false and logs when the writer is Closed or in Error, so the caller can stop before
    /// it writes any more elements.
    /// </summary>
    private bool CheckWriteState( XmlWriter xw )
    {
      if ( xw.WriteState == WriteState.Closed )
      {
        Logger.Warn( "Stream closed, cancelled customer file creation." );
        return false;
      }
      if ( xw.WriteState == WriteState.Error )
      {
        Logger.Error( "Error writing to stream. Customer file creation cancelled." );
        return false;
      }
      return true;
    }

    /// <summary>
    /// Writes the dictionary as a listName element with one child per key: the key goes into
    /// keyAttribute and the count becomes the text. The "####" format prints no digits for 0, so 5
    /// gives "5" and 0 gives an empty text.
    /// </summary>
    private static void AddListElement( XmlWriter xw, Dictionary<string, int> list, string listName, string elementName, string keyAttribute )
    {
      xw.WriteStartElement( listName );
      foreach ( var keyValuePair in list )
      {
        xw.WriteStartElement( elementName );
        xw.WriteAttributeString( keyAttribute, keyValuePair.Key );
        xw.WriteValue( keyValuePair.Value.ToString( "####" ) );
        xw.WriteEndElement();
      }
      xw.WriteEndElement();
    }

    public string Command
    {
      // The web server dispatches requests to this processor by this command name.
      get { return "getCustomerFile"; }
    }

    public string ParameterDescription
    {
      get { return "id (id of the selected customer)"; }
    }

    #endregion

    #region IDisposable implementation

    /// <summary>
    /// The processor holds no resources, so there is nothing to release.
    /// </summary>
    public void Dispose()
    {
    }

    #endregion

    /// <summary>
    /// Writes a tasks element carrying the debug setting in lower case, with one task per cached
    /// reminder item. The session is passed through so that each item's journal entries can be
    /// loaded.
    /// </summary>
    private static void WriteCustomerTasks( DataObjects.Customer customer, XmlWriter xw, int session )
    {
      var reminderItem = EvmeVioApplication.Instance.Reminder.GetCachedReminderItems( customer );

      xw.WriteStartElement( "tasks" );
      xw.WriteAttributeString( "debug", EvmeVioApplication.Instance.Configuration.CommonConfig.Debug.ToString(CultureInfo.CurrentCulture ).ToLower() );
      foreach ( var item in reminderItem )
      {
        WriteTasks( session, xw, item );
      }
      xw.WriteEndElement();
    }

    /// <summary>
    /// Each task element holds the item's own XML followed by an entries element with its journal
    /// entries, loaded through the given session.
    /// </summary>
    private static void WriteTasks( Int32 session, XmlWriter xw, IJournaledReminderItem item )
    {
      xw.WriteStartElement( "task" );
      item.ToXml( xw );

      xw.WriteStartElement( "entries" );
      foreach ( var entry in item.GetEntries( session ) )
      {
        entry.ToXml( xw );
      }
      xw.WriteEndElement();

      xw.WriteEndElement();
    }

    /// <summary>
    /// Writes the customer element. Most empty text fields are written as "-", so the stylesheet
    /// always finds each element.
    /// </summary>
    internal static void WriteCustomerData(DataObjects.Customer customer, XmlWriter writer)
    {
      writer.WriteStartElement("customer");

      writer.WriteAttributeString("id", customer.Internal.InternalId);

      WriteApiConnectionData(customer, writer);
      writer.WriteElementString("validTill" , string.IsNullOrEmpty(customer.CRMInformation.ValidTill) ? "-" : customer.CRMInformation.ValidTill);
      writer.WriteElementString("checkInDenied" , customer.CRMInformation.CheckInDenied.ToString());

      writer.WriteElementString("name", customer.Name);
      writer.WriteElementString("givenName", customer.GivenName);
      
      // A CustomerCode of -1 means no code, and the element is left out.
      if (customer.CustomerCode != -1)
      {
        writer.WriteElementString("customercode", customer.CustomerCode.ToString());
      }
     

      writer.WriteElementString("birthday", customer.Birthday.ToShortDateString());
      writer.WriteElementString(
        "age",
        string.Format(
          Localization.Application.CustomerFile_AgeFormat,
          customer.GetAge().ToString()));
      writer.WriteElementString("address", customer.Address.ToString() == string.Empty ? "-" : customer.Address.ToString());
      
      writer.WriteElementString("phone", string.IsNullOrEmpty(customer.Contact.Phone) ? "-" : customer.Contact.Phone);
      writer.WriteElementString("phoneBusiness", string.IsNullOrEmpty(customer.Contact.PhoneBusiness) ? "-" : customer.Contact.PhoneBusiness);
      writer.WriteElementString("iban", string.IsNullOrEmpty(customer.Banking?.IBAN) ? "-" : customer.Banking.IBAN);
      writer.WriteElementString("cellular", string.IsNullOrEmpty(customer.Contact.Cellular) ? "-" : customer.Contact.Cellular);
      writer.WriteElementString("cellularBusiness",string.IsNullOrEmpty(customer.Contact.CellularBusiness) ? "-" : customer.Contact.CellularBusiness);
      writer.WriteElementString("fax", string.IsNullOrEmpty(customer.Contact.Fax) ? "-" : customer.Contact.Fax);

      writer.WriteElementString("email", string.IsNullOrEmpty(customer.Contact.Email) ? "-" : customer.Contact.Email);

      // Only one of these branches runs. An invitation is offered when the email is valid, mails
      // are allowed, the Common online service is not yet set and the sync connection is valid.
      // Revoking is offered when the connection is valid and Common is set. Otherwise the reason
      // is written: an invalid email first, then mails not allowed. A valid email with mails
      // allowed but no valid connection writes none of these elements.
      if (customer.Contact.Email.IsValidEmail() && customer.AllowMails && !customer.OnlineServices.Contains(global::EvmeVio.Application.SyncServices.OnlineServices.Common) && MCSyncService.Instance.ConnectionIsValid)
      {
        writer.WriteElementString("invitationEmail", "1");
      }
      else if ( MCSyncService.Instance.ConnectionIsValid && customer.OnlineServices.Contains(global::EvmeVio.Application.SyncServices.OnlineServices.Common))
      {
        writer.WriteElementString("revokeOnlineServices", "1");
      }
      else if (!customer.Contact.Email.IsValidEmail())
      {
        writer.WriteElementString(
          "invitationEmailNotAllowed",
          Localization.Application.CustomerFile_InvitationEmailNoValidEmail);
      }
      else if (!customer.AllowMails)
      {
        writer.WriteElementString(
          "invitationEmailNotAllowed",
          Localization.Application.CustomerFile_InvitationEmailNotAllowed);
      }
      writer.WriteElementString("availableOnlineServices",customer.AvailableOnlineServices.UnrollStringList(", ", "-"));

      writer.WriteElementString("skype", string.IsNullOrEmpty(customer.Contact.SkypeName) ? "-" : customer.Contact.SkypeName);
      writer.WriteElementString("emailOptIn", customer.AllowMails.ToString().ToLower());
      writer.WriteElementString("familyDoctor", string.IsNullOrEmpty(customer.AdditionalInfo.FamilyDoctor)? "-" : customer.AdditionalInfo.FamilyDoctor);
      writer.WriteElementString("groupFitnessOnly", customer.GroupFitnessOnly ? Common.Yes : Common.No);
      writer.WriteElementString("keywords", string.IsNullOrEmpty(customer.AdditionalInfo.Keywords) ? "-" : customer.AdditionalInfo.Keywords.Replace(",", ", "));
      writer.WriteElementString(
        "medicarestatus",
        customer.SVModus == SVModi.unset ? "-" : Tools.GetLocalizedEnumValue(customer.SVModus));
      writer.WriteElementString( "altsvnehmer" , FormatAltSVNehmer( customer ) );
      writer.WriteElementString("altsvnehmeradress", FormatAltSVNehmerAdress(customer));

      writer.WriteStartElement("other");
      if (string.IsNullOrEmpty(customer.AdditionalInfo.Other))
      {
        writer.WriteElementString("line", "-");

      }
      else
      {
        // Hashtags are turned into Markdown emphasis before the text is transformed: "#vip"
        // becomes "*vip*". Replace changes every occurrence of each matched text.
        var otherInfo = customer.AdditionalInfo.Other ?? "";
        otherInfo = otherInfo.GetHashtags().Cast<Match>().Aggregate( otherInfo, (current,match) => current.Replace( match.Value, "*" + match.Value.Substring( startIndex:1 ) + "*" ) );
        var processedText = new Markdown().Transform(otherInfo);
        writer.WriteStartElement("line");
        // The transformed text is written as CDATA, so the stylesheet receives it as unescaped
        // text.
        writer.WriteCData(processedText);
        writer.WriteEndElement();
      }
      writer.WriteEndElement();

      var category = EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);
      var categoryText = category == null ? "-" : category.DisplayName;
      // The category is "-" when no category is found for the id or when its display name is
      // empty.
      writer.WriteElementString("category", string.IsNullOrEmpty(categoryText) ? "-" : categoryText);
      
      writer.WriteEndElement();
    }

    /// <summary>
    /// Returns an empty string when there is no alternative insurance holder or when street, city
    /// and country are all blank after trimming. Otherwise it returns "Street, City" with ",
    /// Country" appended only when the country is not empty.
    /// </summary>
    private static string FormatAltSVNehmerAdress( DataObjects.Customer customer )
    {
      if ( !customer.AltSVNehmer || customer.AlternativerSVNehmer == null )
          return String.Empty;
      if ( customer.AlternativerSVNehmer.Street.Trim () +
          customer.AlternativerSVNehmer.City.Trim () +
          customer.AlternativerSVNehmer.Country.Trim () == String.Empty )
        return String.Empty;
      return customer.AlternativerSVNehmer.Street + ", " +
             customer.AlternativerSVNehmer.City +
             ( !String.IsNullOrEmpty( customer.AlternativerSVNehmer.Country ) ? ", " + customer.AlternativerSVNehmer.Country : "" );
    }

    /// <summary>
    /// Returns "-" without an alternative holder. Otherwise it returns "Name (birthday)", with the
    /// birthday in the localized short date pattern.
    /// </summary>
    private static string FormatAltSVNehmer( DataObjects.Customer customer )
    {
      if ( !customer.AltSVNehmer || customer.AlternativerSVNehmer == null )
        return "-";

      return customer.AlternativerSVNehmer.Name + " (" +
             customer.AlternativerSVNehmer.Birthday.ToString(LocalizationProperties.LocalizedShortDatePattern) + ")";
    }

    /// <summary>
    /// Writes an api element with an enabled attribute. When the API is enabled, it also writes a
    /// state derived from stored customer data, plus apiId when the customer is connected. Any
    /// exception during that step is logged and the state is set to "not-available".
    /// </summary>
    private static void WriteApiConnectionData(DataObjects.Customer customer, XmlWriter writer)
    {
      writer.WriteStartElement("api");
      if (EvmeVioApi.Instance.Enabled)
      {
        writer.WriteAttributeString("enabled", "true");

        try
        {
          var connectionState = GetCustomerConnectionStateWithoutOnlineConnection(customer);
          if (connectionState == EvmeVioApiConnectionState.NewConnection)
            writer.WriteAttributeString("state", "new-connection");
          if (connectionState == EvmeVioApiConnectionState.ConnectionNotConfirmed)
            writer.WriteAttributeString("state", "connection-not-confirmed");
          if (connectionState == EvmeVioApiConnectionState.ConnectionRevoked)
            writer.WriteAttributeString("state", "connection-revoked");
          if (connectionState == EvmeVioApiConnectionState.Connected)
          {
            writer.WriteAttributeString("state", "connected");
            writer.WriteAttributeString("apiId", customer.ApiId);
          }
        }
        catch(Exception ex)
        {
          Logger.Error(ex);
          writer.WriteAttributeString("state", "not-available");
        }
      }
      else
      {
        writer.WriteAttributeString("enabled", "false");
      }
      writer.WriteEndElement();
    }

    /// <summary>
    /// Reads only fields stored on the customer. A non-empty account guid, a non-empty user guid or
    /// a non-empty ApiId, checked in that order, each count as Connected; anything else counts as
    /// NewConnection.
    /// </summary>
    private static EvmeVioApiConnectionState GetCustomerConnectionStateWithoutOnlineConnection(DataObjects.Customer customer)
    {
      if(customer.OnlineServiceAccountId != null && customer.OnlineServiceAccountId != Guid.Empty)
        return EvmeVioApiConnectionState.Connected;

      if (customer.OnlineServiceUserId != null && customer.OnlineServiceUserId != Guid.Empty)
        return EvmeVioApiConnectionState.Connected;

      if (!String.IsNullOrEmpty(customer.ApiId))
        return EvmeVioApiConnectionState.Connected;

      return EvmeVioApiConnectionState.NewConnection;
    }

    /// <summary>
    /// A failed history load is logged and replaced by an empty list, so the file can still be
    /// written. The list is sorted before it is returned, and both the statistics and the items
    /// list use this order.
    /// </summary>
    private IEnumerable<ICustomerHistoryItem> CreateHistoryItems(Int32 session, DataObjects.Customer customer)
    {
      List< ICustomerHistoryItem > items;
      try
      {
        items = customer.GetHistory( session: session );
      }
      catch ( Exception ex )
      {
        Logger.Error( ex );
        items = new List< ICustomerHistoryItem >();
      }
      items.Sort( ( item1, item2 ) => ItemComparer( item1: item1, item2: item2 ) );
      return items;
    }

    /// <summary>
    /// Null items sort before all others. The same reference or two nulls compare as equal, and all
    /// other pairs use the items' own CompareTo.
    /// </summary>
    private static int ItemComparer(ICustomerHistoryItem item1, ICustomerHistoryItem item2)
    {
      if (item1 == item2)
        return 0;
      if (item1 == null && item2 == null)
        return 0;
      if (item1 == null)
        return -1;
      if (item2 == null)
        return 1;
      return item1.CompareTo(item2);
    }

    /// <summary>
    /// Writes the items element with the configured render style, the debug flag and the style
    /// colour. When filterByDate is set, items whose Created value falls outside the range are
    /// skipped; otherwise every item is written.
    /// </summary>
    private void WriteItems( XmlWriter xw, IEnumerable<ICustomerHistoryItem> items, DateTime beginDate, DateTime endDate, bool filterByDate )
    {
      xw.WriteStartElement( "items" );
      xw.WriteAttributeString( "render-style", CustomerHistoryConfiguration.GetConfiguration().RenderStyle.ToString().ToLowerInvariant() );
      xw.WriteAttributeString( "debug", EvmeVioApplication.Instance.Configuration.CommonConfig.Debug.ToString(CultureInfo.CurrentCulture ).ToLower() );
      xw.WriteAttributeString( "styleColor", ColorTranslator.ToHtml( GUITools.GetColor( EvmeVioColors.EvmeVioCILightLight ) ) );

      foreach ( var item in items )
      {
        if ( filterByDate && !item.Created.IsWithin( beginDate, endDate ) )
          continue;
        item.ToXml( xw );
      }

      xw.WriteEndElement();
    }
  }
}
