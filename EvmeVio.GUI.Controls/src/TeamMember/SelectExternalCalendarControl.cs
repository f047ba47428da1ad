/*
 * Lets the user pick an external calendar of one type from those the sync API returns, hiding
 * calendars already linked to a team member or resource but keeping the one currently assigned.
 * The constructor stores the ids and type before calling Init, because Init reads them to filter
 * and preselect. Init fills the list box with a "select none" entry followed by the filtered
 * calendars. After that, a user selection stores the chosen calendar and runs CloseAction.
 * ExternalCalendar gives team members and resources one shape, so both can be matched by external
 * calendar id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.TeamMember
{
    using Common = EvmeVio.Localization.Common;
  public partial class SelectExternalCalendarControl : UserControl
  {
    public ExternalCalendarType ExternalCalendarType { get; internal set; }
    public Guid SelectedCalendarId { get; internal set; }
    public Guid CurrentCalendarId { get; internal set; }

    public CalendarDTO SelectedCalendar;
    public Action CloseAction;
    private SmallColorListItem SelectNoneItem;

    /// <summary>
    /// While true, the selection handler returns at once, so preselecting a calendar in Init
    /// neither sets SelectedCalendar nor runs CloseAction.
    /// </summary>
    private bool _initializing;


    public SelectExternalCalendarControl(Guid currentCalendarId, Guid selectedCalendarId, ExternalCalendarType externalCalendarType)
    {
      ExternalCalendarType = externalCalendarType;
      SelectedCalendarId = selectedCalendarId;
      CurrentCalendarId = currentCalendarId;
      InitializeComponent();
      Init();
    }

    private void Init()
    {
      _initializing = true;

      using ( var session = new DatabaseSession() )
      {
        var calendars = SyncApiService.Instance.GetAvailableCalendars( session.SessionId, ExternalCalendarType );

        // The ref parameter lets the filter replace the API sequence with a filtered list, or
        // leave it null.
        FilterCalendarsInUse( ref calendars );

        // add select none option
        SelectNoneItem = new SmallColorListItem( Color.White, Common.SelectNone, null );
        // This item carries a null data object, so choosing it sets SelectedCalendar to null and
        // still runs CloseAction.
        _evmeVioListBoxCalendarList.Items.Add( SelectNoneItem );


        // add all calendars to list box
        if ( calendars != null )
        {
          foreach ( var c in calendars )
          {
            var calendarItem = CreateCalendarItem( c );
            _evmeVioListBoxCalendarList.Items.Add( calendarItem );

            // If no calendar has SelectedCalendarId, only the "select none" entry is listed first
            // and nothing is preselected.
            if ( c.Id == SelectedCalendarId )
            {
              _evmeVioListBoxCalendarList.SelectedItem = calendarItem;
            }
          }
        }

        _initializing = false;
      }


    }

    /// <summary>
    /// Filters the calendars in use.
    /// </summary>
    /// <param name="calendars">The calendars.</param>
    private void FilterCalendarsInUse( ref IEnumerable<CalendarDTO> calendars )
    {
      var usedExternalCalendars = GetExternalCalendarsInUse();

      if ( calendars == null )
      {
        return;
      }

      var currentCalendar = calendars.FirstOrDefault( c => c.Id == CurrentCalendarId );
      // Example: the API returns A, B and C, A and C are in use, and C is current. The list
      // becomes [B], and the next step appends C, giving [B, C].
      var notInUseCalendars = calendars.Where( c => !usedExternalCalendars.Any( t => t.ExternalCalendarId == c.Id ) ).ToList();


      // The current calendar is re-added only if the API returned it, and it goes at the end of
      // the list.
      if ( currentCalendar != null && notInUseCalendars.All( c => c.Id != currentCalendar.Id ) )
      {
        notInUseCalendars.Add( currentCalendar );
      }

      calendars = notInUseCalendars;
    }

    /// <summary>
    /// Gets the external calendars in use.
    /// </summary>
    /// <returns></returns>
    private ExternalCalendar[] GetExternalCalendarsInUse()
    {
      // Resource calendars are checked against the configured user resources, and every other type
      // is checked against the team members.
      if ( ExternalCalendarType == ExternalCalendarType.ResourceCalendar )
      {
        return EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources
          .Select( r => new ExternalCalendar( r ) )
          .ToArray();
      }

      return EvmeVioApplication.Instance.UserManager.GetTeamMembers( false )
      .Select( t => new ExternalCalendar( t ) )
      .ToArray();

    }

    /// <summary>
    /// Creates the calendar item for the list
    /// </summary>
    /// <param name="calendar">The calendar.</param>
    /// <returns></returns>
    private SmallColorListItem CreateCalendarItem( CalendarDTO calendar )
    {
      // The calendar colour arrives as an HTML colour string such as "#FF0000", which FromHtml
      // turns into a Color.
      return new SmallColorListItem(
        ColorTranslator.FromHtml( calendar.Color ),
        calendar.Name,
        calendar );
    }

    private void _evmeVioListBoxCalendarList_SelectedIndexChanged( object sender, EventArgs e )
    {
      if ( _initializing )
      {
        return;
      }

      if ( _evmeVioListBoxCalendarList.SelectedItem != null && _evmeVioListBoxCalendarList.SelectedItem is SmallColorListItem )
      {
        SelectedCalendar = (CalendarDTO)((SmallColorListItem)_evmeVioListBoxCalendarList.SelectedItem).DataObject;
        if ( CloseAction != null )
        {
          // Invoke runs the callback synchronously on the control's UI thread.
          Invoke( CloseAction );
        }
      }
      else
      {
        SelectedCalendar = null;
      }
    }
  }

  /// <summary>
  /// Internal helper class to unify resource and team member configuration
  /// </summary>
  class ExternalCalendar
  {
    public ExternalCalendar( ITeamMember teamMember )
    {
      Name = teamMember.DisplayName;
      ExternalCalendarId = teamMember.ExternalCalendarId;
    }

    public ExternalCalendar( Resource resource )
    {
      Name = resource.Title;
      ExternalCalendarId = resource.ExternalCalendarId;
    }
    public string Name { get; set; }
    public Guid ExternalCalendarId { get; set; }
  }
}
