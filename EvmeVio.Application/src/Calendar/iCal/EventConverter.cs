/*
 * Converts iCal events into Appointment objects for a team member, in two ways. The first
 * EventToAppointment builds an unsaved appointment with the import category and the member's
 * cached CRM location. The second looks the appointment up by its shortened UID, reuses or creates
 * it, takes location and category from the caller, and saves it. Both match the event's attendees
 * (and, in the second, optionally the summary) to customers, add or update participant relations,
 * remove stored participants the event no longer lists, and collect unmatched attendees as text.
 * The import category and the team-member location cache are static and shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DDay.iCal;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;


namespace EvmeVio.Application.Calendar.iCal
{
  public class EventConverter
  {
    /// <summary>
    /// Custom X- property names; CreatePropertyList skips all of these except ResourceIdKey when it
    /// copies X- properties into ExternalProperties.
    /// </summary>
    public static string AppointmentIdKey = "X-MC-APPOINTMENT-ID";
    public static string CategoryIdKey = "X-MC-CATEGORY-ID";
    public static string CustomIterationTemplateIdKey = "X-MC-CUSTOMER-ITERATION-TEMPLATE-ID";
    public static string ResourceIdKey = "X-MC-RESOURCE-ID";
    public static string OriginalTitleKey = "X-MC-ORIGINAL-TITLE";
    public static string ExternalTitleKey = "X-MC-EXTERNAL-TITLE";

    public static string OutlookBusyKey = "X-MICROSOFT-CDO-BUSYSTATUS";

    /// <summary>
    /// Filled on the first conversion by either EventToAppointment overload and kept for the life
    /// of the process.
    /// </summary>
    private static Category ImportCategoryObject;
    /// <summary>
    /// Maps team member id to CRM location id, filled only by MapLocation; this class never removes
    /// entries, so a member's later location change is not seen here.
    /// </summary>
    private static Dictionary<string, string> TeamMemberLocationDictionary = new Dictionary<string, string>();

    /// <summary>
    /// sessionId is used only for loading and removing participants; the appointment itself is
    /// returned without being saved.
    /// </summary>
    public static Appointment EventToAppointment(IEvent theEvent, ITeamMember teamMember, int sessionId)
    {
      if (ImportCategoryObject == null)
      {
        // Loaded once and kept in a static field for all later conversions.
        ImportCategoryObject =
           AppointmentTypeConfiguration.StaticInstance.GetCategory(Category.GetImportCategoryId);
      }
      // Both overloads read index 0 and 1 of the split, so SplitAppointmentNotes must return at
      // least two elements.
      string[] noteAndPublicNotes = ApplicationHelperTools.SplitAppointmentNotes(theEvent.Description);
      // The event times are converted to local time. AppointmentId is GetId's shortened UID while
      // ExternalId keeps the full UID. IsIterationTemplate is always false because MapRecurrence
      // ignores series.
      Appointment appoint = new Appointment
      {
        TeamMemberId = teamMember.TeamMemberId,
        Begin = theEvent.Start.Value.ToLocalTime(),
        End = theEvent.End.Value.ToLocalTime(),
        CategoryId = MapCategory(theEvent),
        CreatedBy = teamMember.DisplayName,
        CreatedOn = DateTime.Now,
        Note = noteAndPublicNotes[0],
        PublicNotes = noteAndPublicNotes[1],
        ConcreteTitle = theEvent.Name,
        CRMLocationId = MapLocation(theEvent, teamMember.TeamMemberId),
        AppointmentId = GetId(theEvent),
        ExternalId = GetExternalId(theEvent),
        ExternalProperties = MapExternalProperties(theEvent),
        IsIterationTemplate = MapRecurrence(theEvent),
        NumberOfParticipants = 0,
        Title = theEvent.Summary
      };

      // Existing participants are loaded so those no longer listed in the event can be removed
      // from storage.
      appoint.LoadParticipants(sessionId, false, false);
      string unknownParticipantsString;
      var participantsFromIcsFile = MapParticipants(theEvent, appoint, false, out unknownParticipantsString);
      // A stored participant is dropped when no matched customer's InternalId equals its
      // CustomerId, e.g. stored customers A and B with an event matching only A removes B.
      var participantRemoveList = appoint.Participants.Where(p => participantsFromIcsFile.All(p2 => p.CustomerId != p2.Internal.InternalId)).ToList();
      appoint.RemoveParticipants(participantRemoveList, sessionId, false, false);
      // The list is cleared after removal, so the returned appointment carries no participant
      // entries.
      appoint.Participants.Clear();
      appoint.UnknownParticipantsString = unknownParticipantsString;

      // Created only when missing; colour, service id and calendar name are then set, with empty
      // strings when the event lacks those X- properties.
      if (appoint.OnlineBookingExtensions == null)
      {
        appoint.OnlineBookingExtensions = new OnlineBookingExtensions();
      }
      appoint.OnlineBookingExtensions.Color = GetColor(theEvent,appoint.CategoryObject.Color);
      appoint.OnlineBookingExtensions.ServiceID = GetServiceId(theEvent);
      appoint.OnlineBookingExtensions.CalendarName = GetCalendarName(theEvent);
      return appoint;
    }

    /// <summary>
    /// updatedExistingAppointment tells the caller whether a stored appointment with the same
    /// shortened UID was found; unlike the first overload, location and category come from the
    /// caller instead of MapLocation and MapCategory.
    /// </summary>
    public static Appointment EventToAppointment(IEvent theEvent, ITeamMember teamMember, string cRMLocationId, string categoryId, bool convertTitleToParticipant, 
      out bool updatedExistingAppointment, int sessionId)
    {
      if (ImportCategoryObject == null)
      {
        ImportCategoryObject =
           AppointmentTypeConfiguration.StaticInstance.GetCategory(Category.GetImportCategoryId);
      }
      // The shortened UID is the appointment key, so importing the same event again updates and
      // undeletes the earlier appointment.
      Appointment appoint = AppointmentService.GetAppointment(GetId(theEvent));
      if (appoint == null)
      {
        updatedExistingAppointment = false;
        appoint = new Appointment()
                    {
                      AppointmentId = GetId(theEvent)
                    };
      }
      else
      {
        updatedExistingAppointment = true;
        appoint.IsDeleted = false;
      }
      string[] noteAndPublicNotes = ApplicationHelperTools.SplitAppointmentNotes(theEvent.Description);
      appoint.TeamMemberId = teamMember.TeamMemberId;
      appoint.Begin = theEvent.Start.Value.ToLocalTime();
      appoint.End = theEvent.End.Value.ToLocalTime();
      appoint.CategoryId = categoryId;
      appoint.CreatedBy = teamMember.DisplayName;
      // CreatedBy and CreatedOn are overwritten on every import, also for an existing appointment.
      appoint.CreatedOn = DateTime.Now;
      appoint.Note = noteAndPublicNotes[0];
      appoint.PublicNotes = noteAndPublicNotes[1];
      appoint.ConcreteTitle = theEvent.Name;
      appoint.CRMLocationId = cRMLocationId;
      // Cut to 36 characters as well; unlike GetId it does not try to split at separators.
      appoint.ExternalId = ShortenExternalId(GetExternalId(theEvent));
      appoint.ExternalProperties = MapExternalProperties(theEvent);
      appoint.IsIterationTemplate = MapRecurrence(theEvent);
      appoint.NumberOfParticipants = 0;
      appoint.Title = theEvent.Summary;
      // Cancelled events are kept as appointments and only marked in their title.
      if (theEvent.Status == EventStatus.Cancelled)
      {
        // Title was just reset from the summary, so re-importing a cancelled event adds the suffix
        // only once.
        appoint.Title = appoint.Title + Localization.Application.ICalImportService_StatusCancelled;
      }

      appoint.LoadParticipants(sessionId, false, false);
      string unknownParticipantsString;
      var participantsFromIcsFile = MapParticipants(theEvent, appoint, convertTitleToParticipant, out unknownParticipantsString);

      var participantRemoveList = appoint.Participants.Where(p => participantsFromIcsFile.All(p2 => p.CustomerId != p2.Internal.InternalId)).ToList();
      appoint.UnknownParticipantsString = unknownParticipantsString;
      appoint.RemoveParticipants(participantRemoveList, sessionId, false, false);

      // Only this overload writes to the database; the other returns an unsaved appointment.
      appoint.UpdateDb(sessionId, false);
      appoint.Participants.Clear();
      return appoint;
    }

    /// <summary>
    /// A null UID throws on Length; e.g. a 40-character UID keeps its first 36 characters.
    /// </summary>
    private static string ShortenExternalId(string id)
    {
      if (id.Length <= 36)
      {
        return id;
      }
      return id.Substring(0, 36);
    }

    /// <summary>
    /// Reads X-WR-CALNAME from the event's own properties only, not the calendar's.
    /// </summary>
    private static string GetCalendarName(IEvent theEvent)
    {
      ICalendarProperty calendarNameProperty = GetXProperty(theEvent.Properties, "X-WR-CALNAME");
      if (calendarNameProperty == null)
      {
        return "";
      }
      return calendarNameProperty.Value.ToString();
    }

    private static ICalendarProperty GetXProperty(ICalendarPropertyList properties, string propertyName)
    {
      // Returns null when no property has that name; otherwise the first match.
      if (properties.All(p => p.Name != propertyName))
      {
        return null;
      }
      return properties.FirstOrDefault(p => p.Name == propertyName);
    }

    /// <summary>
    /// Returns the X-EVMEVIO-SERVICEID value as text, or an empty string when the event has none.
    /// </summary>
    private static string GetServiceId(IEvent theEvent)
    {
      ICalendarProperty serviceIdProperty = GetXProperty(theEvent.Properties, "X-EVMEVIO-SERVICEID");
      if (serviceIdProperty == null)
      {
        return "";
      }
      return serviceIdProperty.Value.ToString();
    }

    private static Color GetColor(IEvent theEvent, Color defaultColor)
    {
      ICalendarProperty colorProperty = GetXProperty(theEvent.Properties, "X-APPLE-CALENDAR-COLOR");
      // An event colour wins; the calendar-wide colour is used only when the event has none.
      if (colorProperty == null && theEvent.Calendar != null)
      {
        colorProperty = GetXProperty(theEvent.Calendar.Properties, "X-APPLE-CALENDAR-COLOR");
      }
      if (colorProperty == null || colorProperty.Value == null)
      {
        return defaultColor;
      }
      // Accepts HTML colour notation such as "#FF0000"; an unparsable value throws.
      return System.Drawing.ColorTranslator.FromHtml(colorProperty.Value.ToString());
    }

    /// <summary>
    /// Every event maps to the import category; the event's content is not inspected.
    /// </summary>
    private static string MapCategory(IEvent theEvent)
    {
      return Category.GetImportCategoryId;
    }

    /// <summary>
    /// Both customer lookups go through ICalCustomerMatching; a null result sends the attendee or
    /// summary to the unknown-participants text.
    /// </summary>
    private static Customer GetCustomer(IAttendee attendee)
    {
      return CustomerMatching.ICalCustomerMatching(CreateCustomerMatchingModel(attendee));
    }

    private static Customer GetCustomerFromEventSummary(string eventSummary)
    {
      return CustomerMatching.ICalCustomerMatching(CreateCustomerMatchingModel(eventSummary));
    }

    private static CustomerMatching.CustomerMatchingModel CreateCustomerMatchingModel(string eventSummary)
    {
      // A null summary gives a null model instead of failing on the StringReader.
      if (eventSummary == null)
      {
        return null;
      }
      string lastName;
      string firstName;
      // Only the first line of the summary is taken as the name.
      firstName = ApplicationHelperTools.SplitNameString(new StringReader(eventSummary).ReadLine(), out lastName);
      var customer = new CustomerMatching.CustomerMatchingModel
        {
          FirstName = firstName,
          LastName = lastName
        };
      return customer;
    }

    private static CustomerMatching.CustomerMatchingModel CreateCustomerMatchingModel(IAttendee attendee)
    {
      string lastName;
      string firstName;
      // Both name parts stay null when the attendee has no common name, so the model then carries
      // only the email.
      firstName = SplitAttendeeCommonName(attendee, out lastName);
      var customer = new CustomerMatching.CustomerMatchingModel
      {
        EMail = GetAttendeeEmail(attendee),
        FirstName = firstName,
        LastName = lastName
      };
      return customer;
    }

    private static string SplitAttendeeCommonName(IAttendee attendee, out string lastName)
    {
      if (attendee == null || string.IsNullOrEmpty(attendee.CommonName))
      {
        lastName = null;
        return null;
      }
      return ApplicationHelperTools.SplitNameString(attendee.CommonName, out lastName);
    }

    /// <summary>
    /// Builds "user@host" from the attendee URI; any failure or missing part yields null instead of
    /// an exception.
    /// </summary>
    private static string GetAttendeeEmail(IAttendee attendee)
    {
      try
      {
        if (!String.IsNullOrEmpty(attendee?.Value?.Host))
        {
          if (!String.IsNullOrEmpty(attendee?.Value?.UserInfo))
          {
            return attendee.Value.UserInfo + "@" + attendee.Value.Host;
          }
        }
      }
      catch
      {
      }
      return null;
    }

    private static bool MapRecurrence(IEvent theEvent)
    {
      //wir lesen keine Serientermine
      return false;
    }

    private static string MapExternalProperties(IEvent theEvent)
    {
      return CreatePropertyList(theEvent.Properties);
    }

    /// <summary>
    /// Keeps every X- property except the internal keys, one "Name:Value" line each, e.g.
    /// "X-FOO:bar\r\n".
    /// </summary>
    private static string CreatePropertyList(ICalendarPropertyList properties)
    {
      string returnString = string.Empty;
      foreach (ICalendarProperty prop in properties.Where(p => p.Name.StartsWith("X-")))
      {
        // Non-X properties such as SUMMARY never reach this loop; ResourceIdKey is not in this
        // skip list and is copied.
        if (prop.Name == AppointmentIdKey)
        {
          continue;
        }
        if (prop.Name == CategoryIdKey)
        {
          continue;
        }
        if (prop.Name == OriginalTitleKey)
        {
          continue;
        }
        if (prop.Name == ExternalTitleKey)
        {
          continue;
        }
        if (prop.Name == CustomIterationTemplateIdKey)
        {
          continue;
        }

        returnString += string.Format("{0}:{1}{2}", prop.Name, prop.Value, Environment.NewLine);
      }
      return returnString;
    }

    private static string GetExternalId(IEvent theEvent)
    {
      return theEvent.UID;
    }

    /// <summary>
    /// Results are cached statically per team member; an unknown member gives an empty id and is
    /// not cached, so it is looked up again next time.
    /// </summary>
    private static string MapLocation(IEvent theEvent, string teamMemberId)
    {
      if (TeamMemberLocationDictionary.ContainsKey(teamMemberId))
      {
        return TeamMemberLocationDictionary[teamMemberId];
      }
      ITeamMember teamMemberObject = EvmeVioApplication.Instance.UserManager.GetTeamMember(teamMemberId, false);
      if (teamMemberObject == null)
      {
        return string.Empty;
      }
      // Add throws if the key exists, so this relies on TeamMemberId equalling the id that was
      // looked up.
      TeamMemberLocationDictionary.Add(teamMemberObject.TeamMemberId, teamMemberObject.CRMLocationId);
      return teamMemberObject.CRMLocationId;
    }

    private static string GetId(IEvent theEvent)
    {
      string uid = theEvent.UID;
      // Ids are limited to 36 characters; longer UIDs are shortened at the first separator found
      // in the order '.', '_', '@', '$'.
      if (uid.Length <= 36)
      {
        return uid;
      }
      // Because the checks run in this order, a long UID containing both '.' and '@' is always cut
      // at '.'.
      if (uid.Contains('.'))
      {
        return SplitAndCutUid(uid, '.');
      }
      if (uid.Contains('_'))
      {
        return SplitAndCutUid(uid, '_');
      }
      if (uid.Contains('@'))
      {
        return SplitAndCutUid(uid, '@');
      }
      if (uid.Contains('$'))
      {
        return SplitAndCutUid(uid, '$');
      }
      // Reached for a UID over 36 characters with none of the four separators, e.g. 40 plain
      // characters give the first 36.
      return uid.Substring(0, 36);
    }

    private static string SplitAndCutUid(string uid, char splitChar)
    {
      string[] parts = uid.Split(splitChar);
      // A first part of exactly 36 characters, or of 31 to 36 when there is just one separator, is
      // taken as the id.
      if (parts[0].Length == 36)
      {
        return parts[0];
      }
      // e.g. a first part of 32 characters before a single '@' is returned; a first part over 36
      // characters falls through, and the loop below cuts it to 36 at once.
      if (parts.Length == 2 && parts[0].Length <= 36 && parts[0].Length > 30)
      {
        return parts[0];
      }
      string returnString = string.Empty;
      // Otherwise parts are joined without separators and cut at 36, e.g. three parts of 20
      // characters yield the first 36 characters of the 60.
      foreach (string part in parts)
      {
        returnString += part;
        if (returnString.Length >= 36)
        {
          return returnString.Substring(0, 36);
        }
      }
      // Reached when all parts together are shorter than 36, possible since separators are
      // dropped: a 37-character UID with two dots yields 35 characters.
      return returnString;
    }

    private static List<Customer> MapParticipants(IEvent theEvent, Appointment appointment, 
      bool convertTitleToParticipant, out string unknownParticipantString)
    {
      // Starts empty, so it stays empty when every attendee and the summary are matched or there
      // are none.
      unknownParticipantString = string.Empty;
      var participantsFromEvent = new List<Customer>();
      // Matched customers are added or updated on the appointment; unmatched attendees are
      // appended to the text, one per line.
      foreach (IAttendee attendee in theEvent.Attendees)
      {
        // Attendees are matched one by one; two attendees matching the same customer add it twice
        // to participantsFromEvent, while the second only updates the relation the first one
        // added.
        unknownParticipantString = ConvertAttendeeToParticipant(theEvent, appointment, 
          unknownParticipantString, participantsFromEvent, attendee);
      }
      // The summary is tried as a customer name after all attendees.
      if (convertTitleToParticipant)
      {
        unknownParticipantString = ConvertSummaryToParticipant(theEvent,
          appointment, unknownParticipantString, participantsFromEvent);
      }
      return participantsFromEvent;
    }

    private static string ConvertAttendeeToParticipant(IEvent theEvent, Appointment appointment, string unknownParticipantString, List<Customer> participantsFromEvent, IAttendee attendee)
    {
      Customer customer = GetCustomer(attendee);
      if (customer != null)
      {
        participantsFromEvent.Add(customer);
        // CustomerId against InternalId is the same key EventToAppointment uses to decide which
        // stored participants to remove.
        if (appointment.Participants.Any(p => p.CustomerId == customer.Internal.InternalId))
        {
          UpdateParticipantEntry(appointment, customer);
        }
        else
        {
          AddParticipant(appointment, customer);
        }
      }
      else
      {
        // One line per unmatched attendee, in the format chosen by GetAttendeeInfoString.
        unknownParticipantString += GetAttendeeInfoString(attendee) + "\r\n";
      }
      return unknownParticipantString;
    }

    private static string ConvertSummaryToParticipant(IEvent theEvent, Appointment appointment, string unknownParticipantString, List<Customer> participantsFromEvent)
    {
      Customer customer = GetCustomerFromEventSummary(theEvent.Summary);
      if (customer != null)
      {
        participantsFromEvent.Add(customer);
        if (appointment.Participants.Any(p => p.CustomerId == customer.Internal.InternalId))
        {
          UpdateParticipantEntry(appointment, customer);
        }
        else
        {
          AddParticipant(appointment, customer);
        }
      }
      else
      {
        // The whole summary is added as it is, even when it has several lines, although only its
        // first line was used for matching.
        unknownParticipantString += theEvent.Summary + "\r\n";
      }
      return unknownParticipantString;
    }

    private static void UpdateParticipantEntry(Appointment appointment, Customer customer)
    {
      // Only the first relation for that customer is updated; location, member and date follow the
      // appointment, so a moved appointment carries its new day to the relation.
      var customerToUpdate = appointment.Participants.FirstOrDefault(p => p.CustomerId == customer.Internal.InternalId);
      if (customerToUpdate != null)
      {
        customerToUpdate.CRMLocationId = appointment.CRMLocationId;
        customerToUpdate.TeamMemberId = appointment.TeamMemberId;
        customerToUpdate.AppointmentDate = appointment.Begin.Date;
        customerToUpdate.CustomerProfileId = customer.CRMInformation.CRMCategoryId;
      }
    }

    private static void AddParticipant(Appointment appointment, Customer customer)
    {
      // AppointmentId is already set in both overloads before MapParticipants runs, so new
      // relations point at the right appointment; the date is Begin without its time.
      var appointRelation = new AppointmentCustomerRelation
        {
          AppointmentDate = appointment.Begin.Date,
          AppointmentId = appointment.AppointmentId,
          CRMLocationId = appointment.CRMLocationId,
          TeamMemberId = appointment.TeamMemberId
        };
      appointRelation.Customer = customer;
      appointRelation.CustomerFullName = Localization.Tools.GetFullName(customer.Name, customer.GivenName);
      appointRelation.CustomerId = customer.Internal.InternalId;
      // Same source for CustomerProfileId as in UpdateParticipantEntry, so new and updated
      // relations agree.
      appointRelation.CustomerProfileId = customer.CRMInformation.CRMCategoryId;
      appointment.Participants.Add(appointRelation);
    }

    private static string GetAttendeeInfoString(IAttendee attendee)
    {
      if (attendee == null)
      {
        return "";
      }
      // Preference is name with email, then email alone, then name alone, then the raw URI without
      // "mailto:".
      if (!string.IsNullOrEmpty(attendee?.CommonName))
      {
        if (!string.IsNullOrEmpty(attendee?.Value?.UserInfo))
        {
          if (!string.IsNullOrEmpty(attendee?.Value?.Host))
          {
            return string.Format(SystemStrings.AttendeeFormatString, attendee.CommonName, attendee.Value.UserInfo, attendee.Value.Host);
          }
        }
      }
      if (string.IsNullOrEmpty(attendee?.CommonName))
      {
        if (!string.IsNullOrEmpty(attendee?.Value?.UserInfo))
        {
          if (!string.IsNullOrEmpty(attendee?.Value?.Host))
          {
            return string.Format(SystemStrings.AttendeeEmailOnlyFormatString,  attendee.Value.UserInfo, attendee.Value.Host);
          }
        }
      }
      // Reached with a name but an incomplete email, since a name with user and host returned
      // above.
      if (!string.IsNullOrEmpty(attendee?.CommonName))
      {
        return string.Format(SystemStrings.AttendeeNameOnlyFormatString, attendee?.CommonName);
      }
      // Reached with neither name nor complete email; the raw URI is used, e.g. "mailto:team"
      // becomes "team".
      if (!string.IsNullOrEmpty(attendee.Value.OriginalString))
      {
        return attendee.Value.OriginalString.Replace("mailto:", string.Empty);
      }
      return string.Empty;
    }
  }
}
