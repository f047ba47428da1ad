/*
 * Converts appointments and customers between the local calendar model and the DTOs of the online
 * sync API, in both directions. On the way out, an appointment becomes an AppointmentDTO whose
 * recurrence, category and capacity travel in a Raw block. Its participants become AttendeeDTOs,
 * and a customer without a valid e-mail is first given a generated identifier e-mail. On the way
 * in, an AppointmentDTO is rebuilt into an appointment: its RRULE is tokenized into iteration
 * type, end date and, when needed, a saved custom iteration template, and its attendees are
 * matched to local customers through a cascade of id, token and e-mail lookups, then compared with
 * the stored participants and saved. Customers are found, matched or created from CustomerDTOs and
 * linked to online contacts through a token holding the external GUID, while category, calendar
 * and resource ids are translated through configuration and a team-member calendar cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using DeepWinter.RRuleParserNet.Tokenizer;
using DeepWinter.RRuleParserNet.Tokenizer.Token;
using DeepWinter.RRuleParserNet.Tokenizer.Token.ByDayToken;
using DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken;
using DeepWinter.RRuleParserNet.Tokenizer.Token.UntilToken;
using DeepWinter.RRuleParserNet.Tokenizer.Validation;
using DeepWinter.RRuleParserNet.Tokenizer.Value;
using log4net;
using log4net.Appender;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Tools;
using EvmeVio.Localization;
using Newtonsoft.Json;
using Convert = System.Convert;

namespace EvmeVio.Application.SyncServices
{
    /// <summary>
    /// Provides conversion functions between online service entities and evmevio entities
    /// </summary>
    public class ItemConverters
    {
        #region to core.caption conversions

        /// <summary>
        /// Builds the outgoing DTO for a local appointment. Recurrence strings, service id, offset
        /// and capacity are packed into Raw by CreateAppointmentRawData. Begin and End are
        /// converted to UTC and passed through SetSecondsToZero before sending. The serialized
        /// result is logged only when REST logging is enabled.
        /// </summary>
        internal static AppointmentDTO AppointmentToAppointmentDTO(Appointment appointment, DatabaseSession session)
        {
            
            // Courses are sent without a service id; any other appointment maps its local category
            // id to the configured external service id, which is null when the category has none.
            Guid? externalCategoryId  = appointment.CourseId == null ? AppointmentCategoryTranslator(appointment.CategoryId) : null;
            // Null when the team member has no external calendar, in which case the DTO carries
            // Guid.Empty as CalendarId.
            Guid? externalCalendarId = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForTeamMember(appointment.TeamMemberId);
           
            Guid? resourceCalendarID = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForResource(appointment.ResourceId);
            // The online side expects a list, but a local appointment has at most one resource, so
            // the list holds zero or one id.
            List<Guid> resourceCalendarIds = resourceCalendarID.HasValue ? new List<Guid> { resourceCalendarID.Value } : new List<Guid>();

            string recurrenceRule;
            string excluionRule;
            string exclusionDates;
            // Produces the iCal strings that are stored in Raw; the top-level RecurrenceRule below
            // stays null, so recurrence reaches the service only through Raw.
            RecurrenceTools.CreateICalRecurrenceRule(appointment, out recurrenceRule, out excluionRule, out exclusionDates, session.SessionId);

            // Category is always time, travel durations are always zero and IsAllDay is always
            // false on export.
            AppointmentDTO appointmentDTO = new AppointmentDTO
                                                {
                                                    CalendarId = externalCalendarId.HasValue ? externalCalendarId.Value : Guid.Empty,
                                                    ResourceIds = resourceCalendarIds,
                                                    Category = "time",
                                                    ComingDuration = 0,
                                                    GoingDuration = 0,
                                                    End = ApplicationHelperTools.SetSecondsToZero(appointment.End.ToUniversalTime()),
                                                    ID = new Guid(appointment.AppointmentId),
                                                    IsAllDay = false,
                                                    Raw = CreateAppointmentRawData(appointment, externalCategoryId, recurrenceRule, excluionRule, exclusionDates),
                                                    RecurrenceRule = null,
                                                    Start = ApplicationHelperTools.SetSecondsToZero(appointment.Begin.ToUniversalTime()),
                                                    Title = appointment.Title,
                                                    Body = appointment.Note,
                                                    PublicNotes = appointment.PublicNotes
                                                };

            // Participants without a valid e-mail are saved with a generated identifier e-mail
            // while this list is built, so building it can write to the database.
            appointmentDTO.Attendees = GetAttendeeList(appointment, appointmentDTO, session.SessionId);

            // The serialized DTO is written to the debug log only when REST logging is switched
            // on.
            if (EvmeVioApplication.Instance.RESTLogging)
                ApplicationHelperTools.SvensDebugs(
                    "OUTGOING AppointmentDTO:" + JsonConvert.SerializeObject(appointmentDTO));

            return appointmentDTO;
        }

        /// <summary>
        /// Builds the payload that describes attendee changes for one appointment or series. For a
        /// series template, SeriesId is its own id and InstanceId is null. For an occurrence,
        /// InstanceId is its own id and SeriesId is its template's id, or null when it has no
        /// template. Times are sent in UTC in round-trip ISO 8601 format.
        /// </summary>
        internal static SyncAttendeesDTO CreateSyncAttendeesDTO(
            Appointment appointment, List<AppointmentCustomerRelation> addedCustomers, 
            List<AppointmentCustomerRelation> removedCustomers, int sessionkey)
        {
            // Either input list may be null; each one then becomes an empty attendee list rather
            // than null.
            List<AttendeeDTO> addedAttendees = AttendeeListToAttendeeDTOList(addedCustomers, sessionkey);
            List<AttendeeDTO> removedAttendees = AttendeeListToAttendeeDTOList(removedCustomers, sessionkey);

            SyncAttendeesDTO syncAttendeesDTO = new SyncAttendeesDTO
                                                {
                                                    SeriesId =
                                                        appointment.IsIterationTemplate ?
                                                            (Guid?)new Guid(appointment.AppointmentId) :
                                                            (string.IsNullOrEmpty(appointment.IterationTemplateId) ? null : (Guid?)new Guid(appointment.IterationTemplateId)),
                                                    InstanceId = appointment.IsIterationTemplate ? null : (Guid?)new Guid(appointment.AppointmentId),
                                                    StartTime = ApplicationHelperTools.SetSecondsToZero(appointment.Begin.ToUniversalTime()).ToString("o"),
                                                    EndTime = ApplicationHelperTools.SetSecondsToZero(appointment.End.ToUniversalTime()).ToString("o"),
                                                    RemovedAttendees = removedAttendees,
                                                    AddedAttendees = addedAttendees,
                                                };

            if (EvmeVioApplication.Instance.RESTLogging)
                ApplicationHelperTools.SvensDebugs(
                    "OUTGOING SyncAttendeesDTO:" + JsonConvert.SerializeObject(syncAttendeesDTO));

            return syncAttendeesDTO;
        }

        /// <summary>
        /// Converts each relation in order. A null input yields an empty list, so callers never
        /// receive null.
        /// </summary>
        private static List<AttendeeDTO> AttendeeListToAttendeeDTOList(List<AppointmentCustomerRelation> appointmentCustomerRelations, int sessionkey)
        {
            List<AttendeeDTO> result = new List<AttendeeDTO>();
            if (appointmentCustomerRelations != null)
            {
                foreach (AppointmentCustomerRelation relation in appointmentCustomerRelations)
                {
                    result.Add(ParticipantToAttendeeDTO(relation, sessionkey));
                }
            }
            return result;
        }       

        /// <summary>
        /// Returns null when the customer image has no external id, since nothing could be
        /// addressed. With an id but no image, the DTO carries null image data. Otherwise
        /// ImageConverter turns the image into bytes, which are sent as Base64.
        /// </summary>
        internal static ContactImageDTO ImageToContactImageDTO(SyncItemBuilder.CustomerImage customerImage, DatabaseSession session)
        {
            string externalId = customerImage.GetExternalId(session);
            if (externalId == null)
                return null;
            else if (customerImage.Image == null)
            {
                return new ContactImageDTO
                {
                    Base64Data = null,
                    Id = new Guid(externalId)
                };
            }
            else
            {
                return new ContactImageDTO
                {
                    Base64Data = Convert.ToBase64String((byte[])new ImageConverter().ConvertTo(customerImage.Image, typeof(byte[]))),
                    Id = new Guid(externalId)
                };
            }
        }


        #endregion
        #region to evmevio conversions 

        /// <summary>
        /// Decodes the Base64 payload into an image and looks up the customer whose external-id
        /// token equals the DTO id. Null Base64Data makes ToCharArray throw.
        /// </summary>
        internal static Image ContactImageDTOToImage(ContactImageDTO contactImageDTO, out Customer customer, DatabaseSession session)
        {
            // The MemoryStream is not disposed: GDI+ requires the source stream of
            // Image.FromStream to stay open for as long as the image is used.
            Image image = Image.FromStream(new MemoryStream(Convert.FromBase64CharArray(contactImageDTO.Base64Data.ToCharArray(), 0, contactImageDTO.Base64Data.Length)));
            customer = Customer.GetByIdentificationToken("evmevio", contactImageDTO.Id.ToString());
            return image;
        }

        /// <summary>
        /// Resolves an incoming contact to a local customer. It first looks for a customer whose
        /// external-id token equals the DTO id, then tries fuzzy matching on birthday, e-mail,
        /// names, street and user id, and otherwise creates a new customer. The customer record is
        /// not saved here, although its image entry may be written while the DTO data is applied.
        /// </summary>
        internal static Customer CustomerDTOToCustomer(CustomerDTO customerDTO, DatabaseSession session)
        {
            Customer customer = Customer.GetByIdentificationToken("evmevio", customerDTO.Id.ToString());
            if (customer != null)
            {
                customer = UpdateCustomerWithDTOData(customer, customerDTO, session);
                return customer;
            }
            else
            {
                var possibleMatches = new List<Customer>();
                if (possibleMatches.Count() > 0)
                {
                    customer = possibleMatches[0];
                    return customer;
                }
                else
                {
                    // The birthday is parsed the same way as on import, so an unreadable date is
                    // matched as DateTimeMinValue.
                    var possibleMatch = CustomerMatching.MatchCustomer(new CustomerMatching.CustomerMatchingModel
                                    {
                                        DateOfBirth = GetCustomerDTOBirthday(customerDTO.DateOfBirth),
                                        EMail = customerDTO.Email,
                                        FirstName = customerDTO.FirstName,
                                        LastName = customerDTO.LastName,
                                        Street = customerDTO.Street,
                                        UserId = customerDTO.Id.ToString()
                                    });
                    // A fuzzy match receives the DTO data in the same way as a token match.
                    if (possibleMatch != null)
                    {
                        customer = possibleMatch;
                        return UpdateCustomerWithDTOData(customer, customerDTO, session);
                    }
                    else
                        return CreateCustomer(customerDTO, session);
                }
            }
        }

        private static Customer CreateCustomer(CustomerDTO customerDTO, DatabaseSession session)
        {
            // Starts from a blank customer with the minimum birthday and a fresh internal id, then
            // fills every other field from the DTO. Because InternalId is already set, the DTO id
            // is used as internal id only if CreateId returned an empty string.
            Customer customer = UpdateCustomerWithDTOData(new Customer
            {
                Birthday = ApplicationHelperTools.DateTimeMinValue,
                Internal = { InternalId = ApplicationHelperTools.CreateId() }
            }, customerDTO, session);
            return customer;
        }

        /// <summary>
        /// Copies names, online ids, scopes, contact, address, consent, birthday, gender and
        /// category from the DTO onto the customer, then fetches the contact image. Existing values
        /// are overwritten, also with null or empty DTO values. The customer object is returned,
        /// not saved.
        /// </summary>
        private static Customer UpdateCustomerWithDTOData(Customer customer, CustomerDTO customerDTO, DatabaseSession session)
        {
            // Only a customer without an internal id gets one: the DTO id when it is set,
            // otherwise a fresh GUID. An existing internal id is never replaced.
            if (string.IsNullOrEmpty(customer.Internal.InternalId))
            {
                if (customerDTO.Id != Guid.Empty)
                {
                    customer.Internal.InternalId = customerDTO.Id.ToString();
                }
                else
                {
                    customer.Internal.InternalId = Guid.NewGuid().ToString();
                }
            }

            customer.GivenName = customerDTO.FirstName;
            customer.Name = customerDTO.LastName;

            customer.OnlineServiceAccountId = customerDTO.RelatedAccountId;
            customer.OnlineServiceUserId = customerDTO.RelatedUserId;
            // The DTO's scopes are turned into the local list of enabled online services.
            customer.OnlineServices = OnlineInvitationService.GetEnumListFromScopes(customerDTO.Scopes);

            customer.Contact.Cellular = customerDTO.Mobile;
            customer.Contact.Email = customerDTO.Email;
            // A prospective contact moves to the prospect category only when the customer has no
            // real category yet (empty, default or the empty category's id). A customer in any
            // other category keeps it.
            if (customerDTO.ContactStatus == ContactStatus.Prospective)
            {
                if (string.IsNullOrEmpty(customer.CRMInformation.CRMCategoryId) || customer.CRMInformation.CRMCategoryId == "default" || customer.CRMInformation.CRMCategoryId == Category.Empty.Id)
                {
                    customer.CRMInformation.CRMCategoryId = "prospect";
                }
            }
            customer.Address.Street1 = customerDTO.Street;
            customer.Address.Street2 = customerDTO.StreetAdditional;
            customer.Address.Zip = customerDTO.ZipCode;
            customer.Address.City = customerDTO.City;
            customer.Address.Country = customerDTO.CountryCode;
            customer.AllowMails = customerDTO.OptIn;
            customer.Birthday = GetCustomerDTOBirthday(customerDTO.DateOfBirth);
            customer.Gender = (int)customerDTO.Gender;
            if (customer.Gender < 0)
            {
                // The gender NotApplicable is not recognized; setting it to 3 = unknown makes it import properly.
                customer.Gender = 3;
            }
            customer.Contact.Phone = customerDTO.Phone;
            customer.Contact.Fax = customerDTO.Fax;
            // Second pass for customers still without a category or in default: prospective
            // contacts become prospect and all others become default. Example: an empty category
            // with status Customer becomes default, while an existing prospect category stays
            // prospect even if the status is now Customer.
            if (string.IsNullOrEmpty(customer.CRMInformation.CRMCategoryId) || customer.CRMInformation.CRMCategoryId == "default")
                customer.CRMInformation.CRMCategoryId = customerDTO.ContactStatus == ContactStatus.Prospective ? "prospect" : "default";

            // The contact id doubles as the image file id, so the image is requested from the
            // service under the contact's own id.
            PollCustomerImage(ref customer, customerDTO.Id, session);
            // Clears the sync flag, since the values now match what the service sent.
            customer.NeedsSync = false;
            return customer;
        }

        /// <summary>
        /// Parses the birthday with the DTO's exact format string, the invariant culture and local
        /// kind. A null, unparsable or too-early value returns DateTimeMinValue, which is also the
        /// value new customers start with. Too early means not later than DateTimeMinValue.
        /// </summary>
        private static DateTime GetCustomerDTOBirthday(string dateOfBirth)
        {
            DateTime birthday;
            if (DateTime.TryParseExact(dateOfBirth, CustomerDTO.BirthdayFormatString, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out birthday) && birthday > ApplicationHelperTools.DateTimeMinValue)
            {
                return birthday;
            }
            return ApplicationHelperTools.DateTimeMinValue;
        }

        /// <summary>
        /// Builds the outgoing contact. Getting the id can add a new external-id token to the
        /// customer, so the first export of a customer writes to the database. Every string field
        /// is trimmed, so each must be non-null or the call throws. The birthday uses the same
        /// format string that the import parses, so it survives the round trip.
        /// </summary>
        public static CustomerDTO CustomerToCustomerDTO(Customer customer, DatabaseSession session)
        {
            CustomerDTO customerDTO = new CustomerDTO
            {
                Id = GetOrCreateExternalCustomerIdFromToken(ref customer, session),
                RelatedUserId = customer.OnlineServiceUserId,
                RelatedAccountId = customer.OnlineServiceAccountId,
                FirstName = customer.GivenName.Trim(),
                LastName = customer.Name.Trim(),
                Mobile= customer.Contact.Cellular.Trim(),
                Email = customer.Contact.Email.Trim(),
                ContactStatus = GetCustomerContactStatus(customer.CRMInformation.CRMCategoryId),
                Street = customer.Address.Street1.Trim(),
                StreetAdditional = customer.Address.Street2.Trim(),
                ZipCode = customer.Address.Zip.Trim(),
                City = customer.Address.City.Trim(),
                CountryCode = customer.Address.Country.Trim(),
                OptIn = customer.AllowMails,
                DateOfBirth = customer.Birthday.ToString(CustomerDTO.BirthdayFormatString),
                Phone = customer.Contact.Phone.Trim(),
                Fax = customer.Contact.Fax.Trim(),
            };
            if (customer.Gender >= 3) //3 means unknown, 4 and upwards is also supported by online services
                customerDTO.Gender = Gender.NotSpecified;
            else
                customerDTO.Gender = (Gender)customer.Gender;

            return customerDTO;
        }

        /// <summary>
        /// Only the exact id prospect maps to Prospective; empty, default and every other category
        /// map to Customer.
        /// </summary>
        private static ContactStatus GetCustomerContactStatus(string cRMCategoryId)
        {
            return "prospect" == cRMCategoryId ? ContactStatus.Prospective : ContactStatus.Customer;
        }

        /// <summary>
        /// Returns the external-id token as a GUID, or null when the customer has none. A token
        /// value that is not a GUID makes the Guid constructor throw.
        /// </summary>
        public static Guid? GetExternalCustomerIdFromToken(Customer customer, int sessionId)
        {
            // When several tokens of this type exist, only the first one is used.
            var token = customer.GetRelatedTokens(sessionId).Where(t => t.TokenType == "evmevio").FirstOrDefault();
            if (token != null)
                return new Guid(token.TokenValue);
            return null;
        }
        /// <summary>
        /// Returns the existing external id, or creates a new GUID and stores it as the customer's
        /// token so that later calls return the same id.
        /// </summary>
        public static Guid GetOrCreateExternalCustomerIdFromToken(ref Customer customer, DatabaseSession session)
        {
            Guid? customerId = GetExternalCustomerIdFromToken(customer, session.SessionId);
            if (customerId != null)
                return customerId.Value;

            customerId = Guid.NewGuid();
            customer.AddToken("evmevio", customerId.ToString(), session);

            return customerId.Value;
        }

        private static Guid CreateCustomerImage(Customer customer, Image image)
        {
            return SyncApiService.Instance.SubmitCustomerImage(customer, image);
        }
        /// <summary>
        /// Does nothing for Guid.Empty. Otherwise it downloads the image and inserts a new database
        /// image row, or updates the existing row when the customer already has an image.
        /// </summary>
        private static void PollCustomerImage(ref Customer customer, Guid imageFileId, DatabaseSession session)
        {
            if (imageFileId == Guid.Empty)
                return;

            // Update or create:
            if (customer.GetImage(session.SessionId) == null)
            {
                customer.CreateDBImageEntry(session.SessionId, SyncApiService.Instance.GetCustomerImage(imageFileId), false);
            }
            else
            {
                customer.UpdateDbImageEntry(session.SessionId, SyncApiService.Instance.GetCustomerImage(imageFileId));
            }
        }
        #endregion
        #region translators

        /// <summary>
        /// Builds the Raw block for the fields the top-level DTO has no place for: service id,
        /// series link, recurrence strings, UTC offset, course id, capacity and appointment type.
        /// </summary>
        private static AppointmentRawDTO CreateAppointmentRawData(Appointment appointment, Guid? serviceId, string recurrenceRule, string exclusionRule, string exclusionDates)
        {
            // A template relates to itself and an occurrence to its template. The check below
            // drops the template's self-reference, so only an occurrence sends
            // RelatedAppointmentId.
            string relatedAppointmentId = appointment.IsIterationTemplate ? appointment.AppointmentId : appointment.IterationTemplateId;
            Guid? relatedAppointmentGuid = null;
            if (!string.IsNullOrEmpty(relatedAppointmentId) && !appointment.IsIterationTemplate)
            {
                relatedAppointmentGuid = new Guid(relatedAppointmentId);
            }

            // CreatedWithUtcOffset is the local-minus-UTC offset of Begin in minutes, for example
            // 120 at UTC+2, -300 at UTC-5, and 0 when Begin is already UTC. MaxAttendees sends the
            // override unless it holds -2, in which case MaximumParticipants is sent instead.
            // AppointmentType is course whenever a CourseId is present.
            return new AppointmentRawDTO
                        {
                            ServiceId = serviceId,
                            RelatedAppointmentId = relatedAppointmentGuid,
                            RRule = recurrenceRule,
                            ExRule = exclusionRule,
                            ExDates = exclusionDates,
                            CreatedWithUtcOffset = (int)new TimeSpan(appointment.Begin.Ticks - appointment.Begin.ToUniversalTime().Ticks).TotalMinutes,
                            CourseId = appointment.CourseId,
                            MaxAttendees = appointment.MaxAllowedCustomersOverride != -2 ? appointment.MaxAllowedCustomersOverride : appointment.MaximumParticipants,
                            AppointmentType = appointment.CourseId != null ? "course" : "appointment",
                        };
        }

        /// <summary>
        /// Rebuilds a local appointment from an incoming DTO, reconciles its participants with the
        /// stored ones, and saves when anything changed. Raw must be non-null, because several
        /// initializers read it directly. The order of steps matters: the iteration-template flags
        /// are set before the RRULE is translated, all-day handling overrides the converted times,
        /// and the category is set before the fixed-participants check reads CategoryObject.
        /// </summary>
        internal static Appointment AppointmentDTOToAppointment(AppointmentDTO appointmentDTO, DatabaseSession session)
        {
            if (appointmentDTO == null)
                return null;
            // Times are converted to local time. MaxAllowedCustomersOverride becomes -1 when the
            // service sends no maximum. TeamMemberId is null when the calendar id is not in the
            // cache, which is logged further down.
            Appointment appointment = new Appointment()
                                          {
                                              AppointmentId = appointmentDTO.ID.ToString(),
                                              Title = appointmentDTO.Title,
                                              Note = appointmentDTO.Body,
                                              PublicNotes =  appointmentDTO.PublicNotes ?? "",
                                              TeamMemberId = TeamMemberCalendarIdCache.Instance.GetTeamMemberIdForExternalCalendarId(appointmentDTO.CalendarId),
                                              EvmevioV5TeamMemberCalendarId = appointmentDTO.CalendarId.ToString(),
                                              Begin = ApplicationHelperTools.SetSecondsToZero(appointmentDTO.Start.ToLocalTime()),
                                              End = ApplicationHelperTools.SetSecondsToZero(appointmentDTO.End.ToLocalTime()),
                                              CategoryId = AppointmentCategoryTranslator(appointmentDTO.Raw.ServiceId, appointmentDTO.Raw.AppointmentType),
                                              MaxAllowedCustomersOverride = appointmentDTO.Raw.MaxAttendees == null ? -1 : (int)appointmentDTO.Raw.MaxAttendees,
                                              OnlineBookingExtensions = new OnlineBookingExtensions(),
                                              CourseId = appointmentDTO.Raw.CourseId,
                                              ResourceId = GetResourceFromExternalResourceList(appointmentDTO.ResourceIds),
                                          };

            //Ensure that sync by recurrence rule is also reflected in the RawDTO
            if (appointmentDTO.Raw.RRule == string.Empty)
                appointmentDTO.RecurrenceRule = String.Empty;
            

            // Must run before the recurrence translation, which reads IsIterationTemplate and
            // overwrites IterationTemplateId.
            SetIterationTemplateProperties(ref appointment, ref appointmentDTO);

            if (!string.IsNullOrEmpty(appointmentDTO.Raw.RRule))
            {
                // Only an appointment with a recurrence rule takes its iteration type, end and
                // custom template from the tokens.
                AppointmnentRecurrenceTranslator(ref appointment, appointmentDTO, session.SessionId);
            }

            if (appointmentDTO.Raw.AppointmentType?.ToLower() == "course")
            {
                // Course appointments are marked so that only their participants can be edited.
                appointment.EditOnlyParticipants = true;
            }

            // An appointment without a team member is still processed and returned. The problem is
            // only logged, and both objects are serialized into the critical-error report.
            if(appointment.TeamMemberId == null)
            {
                ILog log = LogManager.GetLogger(typeof(ItemConverters));
                log.Error("Encountered unknown ExternalCalendarId " + appointmentDTO.CalendarId + " in event " + appointmentDTO.ID + " with ressourceId=" + appointment.ResourceId + " (" + appointment.Resource?.Title  +")");

                ApplicationHelperTools.LogCriticalError(new Exception("Encountered unknown ExternalCalendarId"),
                    JsonConvert.SerializeObject(appointmentDTO), "ItemConverters", JsonConvert.SerializeObject(appointment));
            }

            // All-day events replace the converted times: Begin becomes local midnight of the
            // start date, and End is derived from that Begin through DayEnd, so the DTO's End is
            // not used.
            if (appointmentDTO.IsAllDay)
            {
                appointment.Begin = ApplicationHelperTools.SetSecondsToZero(appointmentDTO.Start.ToLocalTime().Date);
                appointment.End = ApplicationHelperTools.SetSecondsToZero(appointment.Begin.DayEnd());
            }

            // Evaluated before participants are loaded. It decides below whether matched attendees
            // become real participants or only a note.
            bool isFixedParticipant = appointment.CategoryObject.IsFixedParticipants && !appointment.IsOccupied;
            // Loads the stored participants so that the DTO's attendee list can be compared with
            // them.
            appointment.LoadParticipants(session.SessionId, false, false);
            List<AppointmentCustomerRelation> participantsFromDTO = new List<AppointmentCustomerRelation>();
            List<AttendeeDTO> unmatchedAttendees = new List<AttendeeDTO>();
            // Each attendee is matched to a local customer. Unmatched attendees are kept for the
            // note and title handling further down.
            foreach (AttendeeDTO attendee in appointmentDTO.Attendees)
            {
                var attendeeRelation = ToAppointmentCustomerRelation(attendee, appointment, session);
                if (attendeeRelation != null)
                {
                    participantsFromDTO.Add(attendeeRelation);
                }
                else
                {
                    // A customer was not identified; Probably because the user did not yet confirm his registration
                    unmatchedAttendees.Add(attendee);
                }
            }

            LogParticipantsAndUnmatchedAttendees(participantsFromDTO, unmatchedAttendees);

            // A stored participant counts as removed when no matched attendee has the same
            // CustomerId. Example: with A and B stored and B and C matched from the DTO, A is
            // removed and C is considered for adding.
            List<AppointmentCustomerRelation> participantsRemoved = appointment.Participants
                                                                            .Where(p => participantsFromDTO == null ||
                                                                                !participantsFromDTO.Any(a => a.CustomerId == p.CustomerId))
                                                                            .ToList();
            if (participantsRemoved != null && participantsRemoved.Count > 0) // OLD participants not existing in the new list are removed from the appointment
                appointment.RemoveParticipants(participantsRemoved, session.SessionId, true, true);

            List<AppointmentCustomerRelation> participantsAdded = new List<AppointmentCustomerRelation>();
            // New participants are accepted only by categories with fixed participants that are
            // not occupied, or by online-booked appointments. In any other appointment, each
            // matched attendee's name and e-mail are appended to the note and a critical error is
            // reported.
            foreach (AppointmentCustomerRelation participant in participantsFromDTO) // NEW participants not existing in the database are added in the database
            {
                if (isFixedParticipant || appointment.IsOnlineBooked)
                {
                    // Keeps a customer who is already a participant, such as B in the example
                    // above, from being added a second time.
                    if (!CheckForDoubleBooking(participant, appointment))
                    {
                        appointment.Participants.Add(participant);
                        participantsAdded.Add(participant);
                        appointment.AppointmentDataObjectShouldBeRewritten = true;
                    }
                }
                else
                {
                    // The note gets the full name and, on the next line, the e-mail in brackets. A
                    // line break separates this from earlier text only when the note is not empty.
                    appointment.Note += (string.IsNullOrEmpty(appointment.Note) ? "" : "\r\n") +
                                        participant.CustomerFullName + "\r\n(" + participant.Email + ")";
                    ApplicationHelperTools.LogCriticalError(
                        new Exception("Booking into full appointment"),
                        JsonConvert.SerializeObject(appointment), "ItemConverters",
                        JsonConvert.SerializeObject(appointmentDTO));
                    appointment.AppointmentDataObjectShouldBeRewritten = true;
                }
            }

            // Handling attendees which where not matched with a local customer
            if (unmatchedAttendees != null)
            {
                // Unmatched attendees cannot become participants, so they are recorded in the note
                // and, outside courses, in the title.
                foreach (AttendeeDTO attendee in unmatchedAttendees)
                {
                    ApplicationHelperTools.SvensDebugs("Handling unmatched Attendee " + attendee.Email);
                    // The display name built here is also the marker that is checked against the
                    // title below.
                    string attendeeName = Localization.Tools.GetFullName(attendee.Lastname, attendee.Firstname);

                    // The e-mail acts as a duplicate marker. An attendee already named in the note
                    // is not appended again. A null note counts as not containing the e-mail, so
                    // the attendee is added then.
                    if (appointment.Note?.Contains(attendee.Email) != true)
                    {
                        ApplicationHelperTools.SvensDebugs("Case 1: NOT Appointment.Note.Containts(attendee.Email)");
                        // A null or whitespace note gets no leading line break. For example, an
                        // empty note becomes the name, a line break and the e-mail in brackets.
                        appointment.Note = (appointment.Note ?? "") + (string.IsNullOrEmpty(appointment.Note?.Trim()) ? "" : "\r\n") + attendeeName + "\r\n(" + attendee.Email + ")";
                        appointment.AppointmentDataObjectShouldBeRewritten = true;

                        // Send critical error only if NO prospective customer is booked:
                        if (!attendee.IsProspect)
                        {
                            // If serialization throws, the report falls back to the id, times and
                            // category title of the appointment.
                            string appointmentJson;
                            try
                            {
                                appointmentJson = JsonConvert.SerializeObject(appointment);
                            }
                            catch
                            {
                                appointmentJson = appointment.AppointmentId + " " + appointment.Begin + " - " + appointment.End + " " + appointment.CategoryObject?.Title;
                            }

                            ApplicationHelperTools.LogCriticalError(
                                new Exception("Added unmatched attendee to appointment.Note"),
                                appointmentJson, "ItemConverters",
                                JsonConvert.SerializeObject(attendee));
                        }
                    }

                    // Course appointments keep their title and category. Any other appointment
                    // gets the attendee's name appended once, so a title T becomes T (name), and a
                    // second sync leaves it as it is.
                    if (appointment.CategoryId != Category.CourseAppointmentCategoryId)
                    {
                        ApplicationHelperTools.SvensDebugs("Section 2: appointment.CategoryId != Category.CourseAppointmentCategoryId");
                        if (!appointment.Title.Contains(attendeeName))
                        {
                            ApplicationHelperTools.SvensDebugs("Section 2a");
                            appointment.Title += " (" + attendeeName + ")";
                            appointment.AppointmentDataObjectShouldBeRewritten = true;
                        }

                        // An appointment still without a category takes the category of the stored
                        // appointment with the same id, or the online booking category when no
                        // stored copy exists.
                        if (string.IsNullOrEmpty(appointment.CategoryId))
                        {
                            ApplicationHelperTools.SvensDebugs("Section 2b");
                            Appointment otherAppointment = AppointmentService.GetAppointment(session.SessionId, appointment.AppointmentId);
                            if (otherAppointment != null)
                                appointment.CategoryId = otherAppointment.CategoryId;
                            else appointment.CategoryId = Category.GetOnlineBookingCategoryId;
                            appointment.AppointmentDataObjectShouldBeRewritten = true;
                        }
                    }
                }
            }

            // Saves only when a participant was added or the note, title or category changed.
            // Removals are handled by RemoveParticipants above.
            if (appointment.AppointmentDataObjectShouldBeRewritten)
            {
                // Only the newly added participants are passed in; the empty array stands for no
                // removals at this point.
                appointment.UpdateParticipantsAndSaveAppointment(participantsAdded, new AppointmentCustomerRelation[] { }, session.SessionId, true);
                appointment.UpdateDb(session.SessionId, true);
            }

            return appointment;
        }

        /// <summary>
        /// Writes every matched participant and every unmatched attendee to the debug log, one line
        /// each.
        /// </summary>
        private static void LogParticipantsAndUnmatchedAttendees(List<AppointmentCustomerRelation> participantsFromDTO, List<AttendeeDTO> unmatchedAttendees)
        {
            foreach (AppointmentCustomerRelation participant in participantsFromDTO)
            {
                ApplicationHelperTools.SvensDebugs("Participant="+participant.CustomerFullName);
            }

            foreach (AttendeeDTO unmatchedAttendee in unmatchedAttendees)
            {
                ApplicationHelperTools.SvensDebugs("unmatched Attendee=" + unmatchedAttendee.Firstname + " " + unmatchedAttendee.Lastname + " " + unmatchedAttendee.Email);
            }
        }

        /// <summary>
        /// Returns true only when the appointment already lists a participant with the same
        /// CustomerId. A null or empty participant list counts as no double booking.
        /// </summary>
        private static bool CheckForDoubleBooking(AppointmentCustomerRelation participant, Appointment appointment)
        {
            if (appointment?.Participants == null)
                return false;
            else if (appointment.Participants.Count == 0)
                return false;
            else if (appointment.Participants.Any(p => p.CustomerId == participant.CustomerId))
                return true;
            return false;
        }

        /// <summary>
        /// Decides whether the incoming appointment is a series template, an occurrence of a
        /// series, or a single appointment. With no RRULE or with a RelatedAppointmentId, it is not
        /// a template: the template id is the related id or empty, and exception dates are cleared.
        /// With an RRULE and no related id, it is a template with an empty template id and
        /// exception dates read from Raw.ExDates. Example: FREQ=WEEKLY without related id gives a
        /// template, while a related id X gives an occurrence of X.
        /// </summary>
        private static void SetIterationTemplateProperties(ref Appointment appointment, ref AppointmentDTO appointmentDTO )
        {
            if (string.IsNullOrEmpty(appointmentDTO.Raw.RRule) || appointmentDTO.Raw.RelatedAppointmentId != null)
            {
                appointment.IsIterationTemplate = false;
                if (appointmentDTO?.Raw?.RelatedAppointmentId != null)
                {
                    appointment.IterationTemplateId = appointmentDTO.Raw.RelatedAppointmentId.Value.ToString();
                    appointment.IterationExceptionDates = null;
                }
                else
                {
                    appointment.IterationTemplateId = string.Empty;
                    appointment.IterationExceptionDates = null;
                }
                return;
            }
            else
            {
                // In this branch the RRULE is present and RelatedAppointmentId is null, so the
                // expression is true and IterationTemplateId below becomes empty.
                appointment.IsIterationTemplate = ((appointmentDTO.Raw.RelatedAppointmentId == null)
                                                   && !string.IsNullOrEmpty(appointmentDTO.Raw.RRule)) &&
                                                  appointmentDTO.Raw.RelatedAppointmentId == null;
                appointment.IterationTemplateId = appointmentDTO.Raw.RelatedAppointmentId != null ?
                                                          appointmentDTO.Raw.RelatedAppointmentId.Value.ToString() :
                                                          string.Empty;

                appointment.IterationExceptionDates = ExceptionDates(appointmentDTO.Raw);
            }
        }

        /// <summary>
        /// Maps the first external resource id to a local resource id through the configured user
        /// resources. Null or empty input, or an empty first id, returns an empty string. Any
        /// further ids are only logged. An unmapped id shows a status bar message, logs a warning
        /// and also returns an empty string.
        /// </summary>
        private static string GetResourceFromExternalResourceList(List<Guid> resourceIds)
        {
            if (resourceIds == null || resourceIds.Count == 0 || resourceIds[0] == Guid.Empty) // No resource id found
                return string.Empty;

            // Only the first id is looked up; the others never take part in the mapping.
            Resource knownResource = EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources
                .FirstOrDefault(mR => mR.ExternalCalendarId == resourceIds[0]);

            // Warn about unexpected Multiple Resource mapping:
            if (resourceIds.Count > 1)
            {
                string remainingResources = string.Empty;
                for (int i = 1; i < resourceIds.Count; i++)
                {
                    remainingResources += resourceIds[i].ToString() + " ";
                }
                ILog _log = LogManager.GetLogger(typeof(ItemConverters));
                _log.Warn("Received Appointment using more than one Resource! Skipped mapping for " +
                          remainingResources);
            }

            // Covers both no matching resource and a matching resource without an id.
            if (knownResource?.Id == null)
            {
                EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.MCSyncService_ResourceNotMapped, resourceIds[0]));
                ILog _log = LogManager.GetLogger(typeof(ItemConverters));
                _log.Warn("Unmapped resource: Unable to find a matching evmevio resource for online service resource Id " + resourceIds[0] + ".");
                return string.Empty;
            }

            return knownResource.Id;
        }

        /// <summary>
        /// Applies the RRULE to an incoming appointment. UNTIL sets IterationEnd and FREQ sets the
        /// iteration type before the custom-template code reads either of them. Templates take the
        /// series start and end from DTStart and DTEnd when these are given, and occurrences update
        /// the custom template they already reference. An unreadable rule shows a confirmation
        /// dialog with the title and start, and the method returns before any iteration data is
        /// set.
        /// </summary>
        private static void AppointmnentRecurrenceTranslator(ref Appointment appointment, AppointmentDTO appointmentDTO, int sessionId)
        {
            if (appointmentDTO.Raw != null)
            {
                IRRuleTokenContainer tokens = GetRruleTokens(appointmentDTO);
                if (tokens == null)
                {
                    var _readError = string.Format(EvmeVio.Localization.Application.ItemConverters_UnreadableAppointment, appointmentDTO.Title, appointmentDTO.Start.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat));
                    ILog log = LogManager.GetLogger(typeof(ItemConverters));
                    log.Error("Error parsing recurrenceRule: " + _readError +"\r\n'" + appointmentDTO?.Raw?.RRule + "'");

                    ApplicationHelperTools.ShowConfirm(_readError);
                    return;
                }

                //Limit if existent
                CheckUntilToken(appointment, tokens);

                //iteration type
                CheckFrequencyToken(appointment, tokens);

                // A template that also has a related id is logged as a possibly invalid structure,
                // but processing continues.
                if ((appointmentDTO.Raw.RelatedAppointmentId != null) && appointment.IsIterationTemplate)
                {
                    ILog log = LogManager.GetLogger(typeof(ItemConverters));
                    log.Error("Possible invalid appointment structure: Appointment " + appointment.AppointmentId +
                              " is iterationTemplate but also has a RelatedAppointmentId.");
                }

                if (appointment.IsIterationTemplate)
                {
                    if (appointmentDTO.Raw.DTStart != null)
                    {
                        // For templates, the series start from DTStart replaces Begin, and DTEnd
                        // gives the series end; both are converted to local time.
                        appointment.Begin = ApplicationHelperTools.SetSecondsToZero(((DateTime)appointmentDTO.Raw.DTStart).ToLocalTime());
                    }
                    if (appointmentDTO.Raw.DTEnd != null)
                    {
                        appointment.IterationEnd = ApplicationHelperTools.SetSecondsToZero(((DateTime)appointmentDTO.Raw.DTEnd).ToLocalTime());
                    }
                    // A plain rule such as FREQ=WEEKLY keeps the simple iteration type. Rules with
                    // an INTERVAL other than 1, or with BYDAY, BYMONTHDAY, BYMONTH or COUNT, need
                    // a custom template.
                    if (NeedsCustomIterationType(tokens))
                    {
                        CustomIterationTemplate customIterationTemplate = null;
                        UpdateCustomIterationTemplate(appointment, tokens, ref customIterationTemplate, sessionId);
                    }
                }

                if (appointmentDTO.Raw.RelatedAppointmentId != null)
                {
                    CustomIterationTemplate customIterationTemplate = null;
                    // An occurrence that references a custom template loads it, so the update
                    // below starts from its stored values instead of a blank template.
                    if (!string.IsNullOrEmpty(appointment.CustomIterationTemplateId))
                    {
                        customIterationTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(appointment.CustomIterationTemplateId, appointment, sessionId);
                    }
                    if (NeedsCustomIterationType(tokens))
                    {
                        UpdateCustomIterationTemplate(appointment, tokens, ref customIterationTemplate, sessionId);
                    }

                    // An occurrence points to the related template; a template never references
                    // another template.
                    if (!appointment.IsIterationTemplate)
                        appointment.IterationTemplateId = appointmentDTO.Raw.RelatedAppointmentId.ToString();
                    else
                        appointment.IterationTemplateId = "";
                }
            }
        }

        /// <summary>
        /// Tokenizes the RRULE after removing any RRULE: prefix, so RRULE:FREQ=DAILY;COUNT=5
        /// becomes FREQ=DAILY;COUNT=5. Any tokenizer or validation exception is logged with the
        /// rule and stack trace and turned into null, which the caller treats as an unreadable
        /// rule.
        /// </summary>
        private static IRRuleTokenContainer GetRruleTokens(AppointmentDTO appointmentDTO)
        {
            IRRuleTokenContainer tokens;
            try
            {
                tokens = new RRuleTokenizer(new RRuleValueParser(), new RRuleValidator())
                                  .Tokenize(appointmentDTO.Raw.RRule.Replace("RRULE:", ""));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ItemConverters)).Error("Error resolving RecurrenceRule for AppointmentDTO " + appointmentDTO.ID +
                                                                   "\r\nThe offending rule was:" + appointmentDTO.Raw.RRule + "\r\nProducing tokenizer-error: "+ ex.Message 
                                                                   + "\r\n"+ ex.InnerException + "\r\n"+ ex.StackTrace);
                return null;
            }
            return tokens;
        }

        /// <summary>
        /// Fills a custom iteration template from the tokens, saves it, and stores the returned id
        /// on the appointment. The switch reads the FREQ-derived type of the appointment, so
        /// CheckFrequencyToken must run first. Afterwards the appointment is switched to Custom,
        /// and its former type is kept only in the template.
        /// </summary>
        private static CustomIterationTemplate UpdateCustomIterationTemplate(Appointment appointment,
                                          IRRuleTokenContainer tokens, ref CustomIterationTemplate customIterationTemplate, int sessionId)
        {
            if (customIterationTemplate == null)
                customIterationTemplate = new CustomIterationTemplate();

            // Daily, Weekly, Monthly and Yearly each have a translator; any other type leaves the
            // template's per-type fields untouched.
            switch (appointment.IterationType)
            {
                case IterationType.Daily:
                    CustomIterationTranslatorDaily(customIterationTemplate, tokens);
                    break;
                case IterationType.Weekly:
                    CustomIterationTranslatorWeekly(customIterationTemplate, tokens, appointment);
                    break;
                case IterationType.Monthly:
                    CustomIterationTranslatorMonthly(customIterationTemplate, tokens);
                    break;
                case IterationType.Yearly:
                    CustomIterationTranslatorYearly(customIterationTemplate, tokens);
                    break;
            }
            // Stores the FREQ-derived type in the template before the appointment itself becomes
            // Custom.
            customIterationTemplate.IterationType = appointment.IterationType;

            appointment.IterationType = IterationType.Custom;
            customIterationTemplate.IterationSequenceValue = 0;
            GetIntervalFromTokens(customIterationTemplate, tokens);
            GetWeekDaysFromTokens(customIterationTemplate, tokens);
            // Interval and weekdays are read again after the switch so that every type gets them.
            // Without BYDAY, the weekday of Begin is used, so a Tuesday start gives Tuesday.
            if (customIterationTemplate.WorkDays == WorkDay.None)
                customIterationTemplate.WorkDays = DayOfWeekToWorkDay(appointment.Begin.DayOfWeek);

            CheckIterationEndAndCountRules(appointment, ref customIterationTemplate, tokens);
            // Copied after the count rule, so that an end derived from COUNT also reaches the
            // template.
            customIterationTemplate.EndDate = appointment.IterationEnd;

            appointment.CustomIterationTemplateId = IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(customIterationTemplate, appointment, sessionId);
            return customIterationTemplate;
        }

        /// <summary>
        /// Turns COUNT into an end date. With COUNT above 1, the occurrences are generated, and
        /// IterationEnd and the template's EndDate become the day after the last occurrence.
        /// Example: COUNT=3, daily, starting on a Monday gives Monday, Tuesday and Wednesday and an
        /// end of Thursday 00:00. Without COUNT, or with COUNT 1, the end stays unchanged and an
        /// empty list is returned.
        /// </summary>
        private static List<DateTime> CheckIterationEndAndCountRules(Appointment appointment,
                                                    ref CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            if (tokens.GetCount()?.HasValue() ?? false)
            {
                int iterationCount = tokens.GetCount().GetValue();
                if (iterationCount > 1)
                {
                    // Starting value for the last date: if no occurrence is produced, the end
                    // becomes the day after today.
                    DateTime lastIterationDate = ApplicationHelperTools.SetSecondsToZero(DateTime.Now);
                    GetWeekDaysFromTokens(new CustomIterationTemplate(), tokens);
                    if (customIterationTemplate.WorkDays == WorkDay.None)
                        customIterationTemplate.WorkDays = DayOfWeekToWorkDay(appointment.Begin.DayOfWeek);

                    List<DateTime> dates = RecurrenceDates(appointment, iterationCount, customIterationTemplate, ref lastIterationDate);
                    appointment.IterationEnd = lastIterationDate.Date.AddDays(1);
                    customIterationTemplate.EndDate = lastIterationDate.Date.AddDays(1);
                    return dates;
                }
            }
            return new List<DateTime>();
        }

        /// <summary>
        /// Generates up to iterationCount occurrence dates. It walks forward from the date of Begin
        /// one day at a time and keeps the days that fit the template's type and interval, and
        /// lastDate receives the last date kept. A count of 1 or less returns only the date of
        /// Begin.
        /// </summary>
        public static List<DateTime> RecurrenceDates(Appointment appointment, int iterationCount, CustomIterationTemplate customIterationTemplate, ref DateTime lastDate)
        {
            if (iterationCount <= 1)
            {
                lastDate = appointment.Begin.Date;
                return new List<DateTime> { appointment.Begin.Date };
            }

            List<DateTime> dates = new List<DateTime>();
            DateTime beginDate = appointment.Begin.Date;
            IEnumerable<DayOfWeek> weekdays = customIterationTemplate.DaysOfWeek;

            // A 100 ms wall-clock budget ends the walk if the count is never reached, for example
            // when the template's type matches none of the four cases.
            var loopSaftyEndDate = DateTime.Now.AddMilliseconds(100);

            // For weekly series, the walk starts at the first listed weekday on or after Begin,
            // and an empty weekday list falls back to Begin's weekday. Both checks read the
            // appointment's type, while the loop reads the template's type.
            if (appointment.IterationType == IterationType.Weekly && weekdays.Count() > 0)
            {   //find first matching weekday
                while (!weekdays.Contains(beginDate.DayOfWeek))
                    beginDate = beginDate.AddDays(1);
            }

            if (appointment.IterationType == IterationType.Weekly && weekdays.Count() == 0)
                weekdays = new List<DayOfWeek> { appointment.Begin.DayOfWeek };

            DateTime endDate = ApplicationHelperTools.SetSecondsToZero(appointment.IterationEnd);
            // The step comes from Interruption and falls back to 1 when that is zero.
            // UpdateCustomIterationTemplate reads the interval into it before the count rule is
            // checked.
            int interruption = customIterationTemplate.Interruption != 0 ? customIterationTemplate.Interruption : 1;

            int counter = 0;
            // Because iterationCount is above 1 here, the bracketed condition always holds. The
            // loop therefore ends when counter reaches iterationCount or when the time budget runs
            // out.
            for (DateTime tempDate = beginDate; (tempDate <= endDate || iterationCount > 0 || endDate.Year < 1900) && counter < iterationCount; tempDate = tempDate.AddDays(1))
            {
                if (loopSaftyEndDate < DateTime.Now)
                {
                    break;
                }

                // Yearly: the same day and month as the start, in years that are a multiple of the
                // interval apart. A start on the 29th of February matches only in leap years.
                if (customIterationTemplate.IterationType == IterationType.Yearly &&
                    tempDate.Day == beginDate.Day && tempDate.Month == beginDate.Month && ((tempDate.Year - beginDate.Year) % interruption == 0))
                {
                    dates.Add(tempDate);
                    lastDate = tempDate;
                    counter++;
                }
                // Monthly: the same day of month, in months whose number differs from the start
                // month by a multiple of the interval. For example, a November start with interval
                // 3 matches February, since 2 - 11 = -9. A start on the 31st skips shorter months.
                if (customIterationTemplate.IterationType == IterationType.Monthly &&
                    tempDate.Day == beginDate.Day && ((tempDate.Month - beginDate.Month) % interruption == 0))
                {
                    dates.Add(tempDate);
                    lastDate = tempDate;
                    counter++;
                }
                // Daily: days whose distance from the start is a multiple of the interval. With
                // interval 2 and count 3, this gives the start day, start+2 and start+4.
                if (customIterationTemplate.IterationType == IterationType.Daily)
                {
                    if ((tempDate.Subtract(beginDate).TotalDays) % interruption == 0)
                    {
                        dates.Add(tempDate);
                        lastDate = tempDate;
                        counter++;
                    }
                }
                // Weekly: every day whose weekday is in the list counts as one occurrence.
                if (customIterationTemplate.IterationType == IterationType.Weekly)
                {
                    if (weekdays.Contains(tempDate.DayOfWeek))
                    {
                        dates.Add(tempDate);
                        lastDate = tempDate;
                        counter++;
                    }
                }
            }

            return dates;
        }
       
        /// <summary>
        /// Yearly rules only take BYSETPOS here; interval and weekdays are read by the caller.
        /// </summary>
        private static void CustomIterationTranslatorYearly(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            customIterationTemplate.IterationType = IterationType.Yearly;
            GetSetPosFromTokens(customIterationTemplate, tokens);
        }

        /// <summary>
        /// Monthly rules add one BYMONTHDAY value to Days and also read the interval and BYSETPOS.
        /// </summary>
        private static void CustomIterationTranslatorMonthly(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            customIterationTemplate.IterationType = IterationType.Monthly;
            if (tokens.GetByMontDay()?.HasValue() ?? false)//BYMONTHDAY
            {
                int monthDay = tokens.GetByMontDay().GetValue();
                customIterationTemplate.Days.Add(monthDay);
            }
            GetIntervalFromTokens(customIterationTemplate, tokens);
            GetSetPosFromTokens(customIterationTemplate, tokens);
        }

        /// <summary>
        /// Weekly rules take the interval and, with BYDAY, the listed weekdays, falling back to the
        /// weekday of Begin when the list yields none.
        /// </summary>
        private static void CustomIterationTranslatorWeekly(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens, Appointment appointment)
        {
            customIterationTemplate.IterationType = IterationType.Weekly;
            GetIntervalFromTokens(customIterationTemplate, tokens);
            if (tokens.GetByDay()?.HasValue() ?? false) //BYDAY
            {
                GetWeekDaysFromTokens(customIterationTemplate, tokens);
                if (customIterationTemplate.WorkDays == WorkDay.None)
                    customIterationTemplate.WorkDays = DayOfWeekToWorkDay(appointment.Begin.DayOfWeek);
            }

            GetSetPosFromTokens(customIterationTemplate, tokens);
        }

        /// <summary>
        /// Daily rules take the interval and the BYDAY weekdays when present, plus BYSETPOS.
        /// </summary>
        private static void CustomIterationTranslatorDaily(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            customIterationTemplate.IterationType = IterationType.Daily;
            if (tokens.GetInterval()?.HasValue() ?? false) //INTERVAL
            {
                GetIntervalFromTokens(customIterationTemplate, tokens);
            }

            if (tokens.GetByDay()?.HasValue() ?? false) //BYDAY
            {
                GetWeekDaysFromTokens(customIterationTemplate, tokens);
            }

            GetSetPosFromTokens(customIterationTemplate, tokens);
        }

        /// <summary>
        /// BYSETPOS switches the template to sequence mode at the given position, where for example
        /// -1 means the last match. Without BYSETPOS, sequence mode is turned off.
        /// </summary>
        private static void GetSetPosFromTokens(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            if (tokens.GetBySetPos()?.HasValue() ?? false) //BYSETPOS use of position
            {
                customIterationTemplate.UseSequence = true;
                customIterationTemplate.IterationSequenceValue = tokens.GetBySetPos().GetValue();
            }
            else
                customIterationTemplate.UseSequence = false;
        }

        /// <summary>
        /// Uses INTERVAL, or 1 when it is absent: INTERVAL=2 gives 2, and no INTERVAL gives 1.
        /// </summary>
        private static void GetIntervalFromTokens(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            if (tokens.GetInterval()?.HasValue() ?? false) //INTERVAL
            {
                customIterationTemplate.Interruption = tokens.GetInterval()?.GetValue() ?? 1;
            }
            else
                customIterationTemplate.Interruption = 1;
        }

        /// <summary>
        /// Resets WorkDays, then sets one flag per BYDAY entry, so BYDAY=MO,WE gives Monday |
        /// Wednesday. Without BYDAY the value stays None.
        /// </summary>
        private static void GetWeekDaysFromTokens(CustomIterationTemplate customIterationTemplate, IRRuleTokenContainer tokens)
        {
            customIterationTemplate.WorkDays = WorkDay.None;
            if (tokens.GetByDay()?.HasValue() ?? false) //BYDAY
            {
                foreach (DayOfWeek day in tokens.GetByDay().GetValue().GetDayList())
                {
                    customIterationTemplate.WorkDays |= DayOfWeekToWorkDay(day);
                }
            }
        }

        /// <summary>
        /// Maps each DayOfWeek to its WorkDay flag; a value outside the seven days gives None.
        /// </summary>
        public static WorkDay DayOfWeekToWorkDay(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Monday:
                    return WorkDay.Monday;
                case DayOfWeek.Tuesday:
                    return WorkDay.Tuesday;
                case DayOfWeek.Wednesday:
                    return WorkDay.Wednesday;
                case DayOfWeek.Thursday:
                    return WorkDay.Thursday;
                case DayOfWeek.Friday:
                    return WorkDay.Friday;
                case DayOfWeek.Saturday:
                    return WorkDay.Saturday;
                case DayOfWeek.Sunday:
                    return WorkDay.Sunday;
            }
            return WorkDay.None;
        }

        /// <summary>
        /// Returns true when the rule has an INTERVAL other than 1, or any BYMONTHDAY, BYDAY,
        /// BYMONTH or COUNT. FREQ=WEEKLY and FREQ=WEEKLY;INTERVAL=1 return false, while
        /// FREQ=DAILY;INTERVAL=2 and FREQ=DAILY;COUNT=5 return true.
        /// </summary>
        private static bool NeedsCustomIterationType(IRRuleTokenContainer tokens)
        {
            var needsCustomIterationType = tokens.GetInterval()?.HasValue() ?? false;
            if (needsCustomIterationType)
            {
                if (tokens.GetInterval()?.GetValue() == 1)
                    needsCustomIterationType = false;
            }

            if (!needsCustomIterationType)
            {
                if (!(tokens.GetByMontDay()?.HasValue() ?? false))
                {
                    if (!(tokens.GetByDay()?.HasValue() ?? false))
                    {
                        if (!(tokens.GetByMonth()?.HasValue() ?? false))
                        {
                            return (tokens.GetCount()?.HasValue() ?? false);
                        }
                    }
                }
                    
            }
            return true;
        }

        /// <summary>
        /// Maps FREQ to the local iteration type; a missing FREQ or any other FREQ value gives
        /// None.
        /// </summary>
        private static void CheckFrequencyToken(Appointment appointment,IRRuleTokenContainer tokens)
        {
            //iteration type
            if (tokens.GetFreq()?.HasValue() ?? false)
            {
                switch (tokens.GetFreq().GetValue())
                {
                    case FreqToken.FreqValue.Daily:
                        appointment.IterationType = IterationType.Daily;
                        break;
                    case FreqToken.FreqValue.Weekly:
                        appointment.IterationType = IterationType.Weekly;
                        break;
                    case FreqToken.FreqValue.Monthly:
                        appointment.IterationType = IterationType.Monthly;
                        break;
                    case FreqToken.FreqValue.Yearly:
                        appointment.IterationType = IterationType.Yearly;
                        break;
                    default:
                        appointment.IterationType = IterationType.None;
                        break;
                }
            }
            else
                appointment.IterationType = IterationType.None;
        }

        /// <summary>
        /// UNTIL, converted to local time, becomes IterationEnd. Without UNTIL, the end set earlier
        /// is kept.
        /// </summary>
        private static void CheckUntilToken(Appointment appointment, IRRuleTokenContainer tokens)
        {
            if (tokens.GetUntil()?.HasValue() ?? false)
            {
                appointment.IterationEnd = tokens.GetUntil().GetValue().getLocalDateTime();
            }
        }

        private static bool GetUntilParameter(string[] rules, out DateTime iterationEndDate)
        {
            foreach (var rule in rules)
            {
                if (!string.IsNullOrEmpty(rule) && rule.ToUpper().StartsWith("UNTIL="))
                {
                    if (DateTime.TryParseExact(rule.Substring(6), "yyyyMMddTHHmmssZ", null, DateTimeStyles.None,
                        out iterationEndDate))
                    {
                        iterationEndDate = ApplicationHelperTools.SetSecondsToZero(iterationEndDate);
                        return true;
                    }
                }
            }
            iterationEndDate = ApplicationHelperTools.DateTimeMinValue;
            return false;
        }

        private static IterationType GetFreqParameter(string[] rules)
        {
            foreach (var rule in rules)
            {
                if (!string.IsNullOrEmpty(rule))
                {
                    if (rule.ToUpper().StartsWith("FREQ="))
                    {
                        switch (rule.ToUpper().Substring(5))
                        {
                            case "DAILY":
                                return IterationType.Daily;
                            case "WEEKLY":
                                return IterationType.Weekly;
                            case "MONTHLY":
                                return IterationType.Monthly;
                            case "YEARLY":
                                return IterationType.Yearly;
                            case "CUSTOM":
                                return IterationType.Custom;
                        }
                    }
                }

            }
            return IterationType.None;
        }

        private static int GetByMonthParameter(string[] rules)
        {
            foreach (var rule in rules)
            {
                if (!string.IsNullOrEmpty(rule))
                {
                    if (rule.ToUpper().StartsWith("BYMONTH="))
                    {
                    }
                }

            }
            return -1;
        }

        /// <summary>
        /// Reads the comma-separated EXDATE list into local date-times. Empty input gives null
        /// rather than an empty list. Each entry is upper-cased, stripped of an EXDATE: prefix and
        /// parsed as a Zulu time, and entries that cannot be parsed are logged and skipped.
        /// </summary>
        private static List<DateTime> ExceptionDates(AppointmentRawDTO appointmentRawDTO)
        {
            if (string.IsNullOrEmpty(appointmentRawDTO.ExDates))
                return null;

            var exceptionDateList = new List<DateTime>();
            foreach (var exDateString in appointmentRawDTO.ExDates.Split(new[] { ',' }))
            {
                if (!string.IsNullOrEmpty(exDateString))
                {
                    var tempString = exDateString.ToUpper().Replace("EXDATE:", "");
                    DateTime? exDate = ApplicationHelperTools.ReadZuluDateTimeString(tempString);
                    if (exDate != null)
                    {
                        // Only the first entry per local date is kept, so two exception times on
                        // the same local day produce one date.
                        if (exceptionDateList.Any(d => d.Date == ((DateTime)exDate).ToLocalTime().Date) == false)
                            exceptionDateList.Add(((DateTime)exDate).ToLocalTime());
                    }
                    else
                        LogManager.GetLogger(typeof(ItemConverters)).Error(
                            "Unable to parse DateTimeString '" + exDateString + "'");
                }
            }
            return exceptionDateList;
        }

        /// <summary>
        /// Maps an incoming service id to a local category id. Course appointments always get the
        /// course category, and a service id sent with a course is logged. A missing or empty
        /// service id gives the online booking category. A service id that no configured category
        /// claims is logged and also gives the online booking category.
        /// </summary>
        private static string AppointmentCategoryTranslator(Guid? externalServiceId, string appointmentType)
        {
            if (appointmentType?.Trim()?.ToLower() == "course")
            {
                if (externalServiceId != null)
                {
                    LogManager.GetLogger(typeof(SyncApiService)).Error("Encountered serviceId" + externalServiceId + " in appointmentType 'course'.");
                }
                return EvmeVio.Application.Calendar.Configuration.Category.CourseAppointmentCategoryId;
            }

            if (externalServiceId == null || externalServiceId == Guid.Empty)
                return EvmeVio.Application.Calendar.Configuration.Category.GetOnlineBookingCategoryId;

            var localCategoryId = EvmeVio.Application.Calendar.Configuration.AppointmentTypeConfiguration.StaticInstance.Categories
                .Where(c => c.ExternalServiceId == externalServiceId.Value).FirstOrDefault()?.Id;

            if (localCategoryId == null)
            {
                LogManager.GetLogger(typeof(ItemConverters)).Error("Missing appointment category configuration for externalServiceId = " + externalServiceId.Value);
                localCategoryId = EvmeVio.Application.Calendar.Configuration.Category.GetOnlineBookingCategoryId;
            }

            return localCategoryId;
        }

        /// <summary>
        /// Reverse mapping for outgoing appointments: the external service id of the category with
        /// this id. It returns null when the id is empty, unknown, or has no service id.
        /// </summary>
        private static Guid? AppointmentCategoryTranslator(string categoryId)
        {
            if (string.IsNullOrEmpty(categoryId))
                return null;
            Guid? serviceId = EvmeVio.Application.Calendar.Configuration.AppointmentTypeConfiguration.StaticInstance.Categories
                .Where(c => c.Id == categoryId).FirstOrDefault()?.ExternalServiceId;
            if (serviceId == null)
                return null;
            if (serviceId.HasValue)
                return serviceId.Value;
            return null;
        }

        /// <summary>
        /// Builds the outgoing attendee for a participant. A participant without a customer becomes
        /// an attendee with an unknown name and empty contact data. The e-mail prefers the
        /// online-service alternative e-mail. RelatedContactId carries the customer's
        /// OnlineServiceUserId, and RelatedUserId carries the external-id token when it is a
        /// non-empty GUID, or else the customer's OnlineServiceAccountId.
        /// </summary>
        public static AttendeeDTO ParticipantToAttendeeDTO(AppointmentCustomerRelation participant, int sessionId)
        {
            var attendee = new AttendeeDTO();
            var customer = participant?.Customer;

            if (customer == null)
            {
                attendee.Lastname = Common.UnknownCustomer;
                attendee.Firstname = attendee.Email = attendee.MobilePhone = string.Empty;
                attendee.RelatedContactId = Guid.Empty;
            }
            else
            {
                attendee.Firstname = customer.GivenName;
                attendee.Lastname = customer.Name;
                attendee.Email = string.IsNullOrEmpty(customer.OnlineServiceAlternativeEmail) ? customer.Contact.Email : customer.OnlineServiceAlternativeEmail;
                attendee.MobilePhone = customer.Contact.Cellular;
            }
            // With a null customer, the token lookup fails inside its try block and yields null.
            var relationId = GetRelatedCustomerIdToken(customer, sessionId);
            attendee.RelatedContactId = customer != null ? customer.OnlineServiceUserId : attendee.RelatedContactId;
            attendee.RelatedUserId = (relationId != null && relationId != Guid.Empty) ? relationId : customer?.OnlineServiceAccountId;

            ValidateAttendeeDTO(ref attendee, customer);

            // None and NotSet both map to none; any status outside these five leaves Status unset.
            switch (participant.ParticipationStatus)
            {
                case ParticipationStatus.None:
                    attendee.Status="none";
                    break;
                case ParticipationStatus.NotSet:
                    attendee.Status = "none";
                    break;
                case ParticipationStatus.Noshowup:
                    attendee.Status = "noshowup";
                    break;
                case ParticipationStatus.Participated:
                    attendee.Status = "participated";
                    break;
                case ParticipationStatus.WaitingList:
                    attendee.Status = "waitinglist";
                    break;
                default:
                    break;
            }
            return attendee;
        }

        /// <summary>
        /// Fills blank first and last names with the unknown placeholder. A blank e-mail takes the
        /// customer's trimmed alternative e-mail, or otherwise a generated GUID address on a local
        /// placeholder domain, so the service always receives some e-mail.
        /// </summary>
        private static void ValidateAttendeeDTO(ref AttendeeDTO attendeeDTO, Customer customer)
        {
            if (string.IsNullOrEmpty(attendeeDTO.Firstname?.Trim()))
            {
                attendeeDTO.Firstname = Common.UnknownDashed;
            }
            if (string.IsNullOrEmpty(attendeeDTO.Lastname?.Trim()))
            {
                attendeeDTO.Lastname = Common.UnknownDashed;
            }
            if (string.IsNullOrEmpty(attendeeDTO.Email?.Trim()))
            {
                if (!string.IsNullOrEmpty(customer?.OnlineServiceAlternativeEmail?.Trim()))
                {
                    attendeeDTO.Email = customer.OnlineServiceAlternativeEmail.Trim();
                    return;
                }
                // This arrangement still bears a risk of a collision with a previously generated guid. 
                // However, the risk is miniscule and not avoidable elsewise. 
                attendeeDTO.Email = Guid.NewGuid() + "@MC.local";
            }
            return;
        }

        /// <summary>
        /// Returns the external-id token as a GUID. A null customer, a missing token, or a value
        /// that is not a GUID all give null, because the Guid constructor throws and the catch
        /// turns that into null.
        /// </summary>
        private static Guid? GetRelatedCustomerIdToken(Customer customer, int session)
        {
            Guid? relatedContactId;
            try { relatedContactId = new Guid(customer.GetRelatedTokens(session).Where((t) => t.TokenType == "evmevio")?.FirstOrDefault()?.TokenValue); }
            catch { relatedContactId = null; }
            return relatedContactId;
        }
        /// <summary>
        /// Overload that takes the session object and passes on its id.
        /// </summary>
        private static void SetRelatedCustomerIdToken(Customer customer, DatabaseSession session, Guid token)
        {
            SetRelatedCustomerIdToken(customer, session.SessionId, token);
        }
        /// <summary>
        /// Replaces every external-id token of the customer with a single one holding the given
        /// GUID, keeps all other tokens, and writes the whole token set through
        /// CreateTokenDbEntries. A null customer is ignored.
        /// </summary>
        private static void SetRelatedCustomerIdToken(Customer customer, int sessionId, Guid token)
        {
            if (customer == null)
                return;

            //Remove previous matches
            List<CustomerToken> previousTokens = customer.GetRelatedTokens().ToList();
            List<CustomerToken> removeTokens = previousTokens?.Where(oldtoken => oldtoken.TokenType == "evmevio")?.ToList();
            if (removeTokens != null && removeTokens?.Count > 0)
            {
                foreach (CustomerToken removeToken in removeTokens)
                {
                    previousTokens.Remove(removeToken);
                }
            }
            previousTokens.Add(new CustomerToken("evmevio", token.ToString()));
            customer.CreateTokenDbEntries(sessionId, previousTokens.ToArray());
        }

        /// <summary>
        /// Converts each participant into an attendee, loading the participants first when none are
        /// in memory. A participant whose e-mail fails validation first has its customer given a
        /// generated identifier e-mail, which is saved, so every attendee sent has an e-mail.
        /// </summary>
        public static List<AttendeeDTO> GetAttendeeList(Appointment appointment, AppointmentDTO dto, int sessionId)
        {
            List<AttendeeDTO> results = new List<AttendeeDTO>();
            if (appointment.Participants.Count == 0)
                appointment.LoadParticipants(sessionId, false, false);
            foreach (AppointmentCustomerRelation participant in appointment.Participants)
            {
                if (ApplicationHelperTools.IsValidEmail(participant.Email))
                {
                    results.Add(ParticipantToAttendeeDTO(participant, sessionId));
                }
                else
                {
                    ExpandParticipantWithIdentifyerEmail(participant, sessionId);
                    results.Add(ParticipantToAttendeeDTO(participant, sessionId));
                }
            }
            return results;
        }

        /// <summary>
        /// A null participant or null customer leaves nothing to do. Otherwise the customer is
        /// changed in place and assigned back to the participant.
        /// </summary>
        public static void ExpandParticipantWithIdentifyerEmail(AppointmentCustomerRelation participant, int sessionId)
        {
            if (participant == null)
                return;

            Customer customer = participant.Customer;
            if (customer == null)
                return;

            ExpandCustomerWithIdentifyerEmail(sessionId, customer);
            participant.Customer = customer;

        }

        /// <summary>
        /// Gives the customer a stable placeholder e-mail: the GUID of its external-id token,
        /// created and stored when missing, followed by a local placeholder domain. While the token
        /// stays, repeated calls give the same address. Mail and marketing consent are switched
        /// off, and the customer is saved with NoSyncNeeded.
        /// </summary>
        public static void ExpandCustomerWithIdentifyerEmail(int sessionId, Customer customer)
        {
            Guid? customerPseudoId = GetRelatedCustomerIdToken(customer, sessionId);
            if (customerPseudoId == null)
            {
                customerPseudoId = Guid.NewGuid();
                SetRelatedCustomerIdToken(customer, sessionId, (Guid)customerPseudoId);
            }

            string generatedCustomerIdentifyerEmail = customerPseudoId.ToString() + "@MC.local";
            customer.Contact.Email = generatedCustomerIdentifyerEmail;
            customer.AllowMails = customer.AllowMarketingMails = false;
            customer.UpdateDbEntry(sessionId, Customer.SyncDirective.NoSyncNeeded);
        }

        private static void AddAttendeeToBody(AppointmentCustomerRelation participant, ref AppointmentDTO dto)
        {
            if (dto.Body.Contains(participant.CustomerFullName))
                return;
            if (!string.IsNullOrEmpty(dto.Body))
            {
                dto.Body +="\r\n" + string.Format(EvmeVio.Localization.Application.SyncService_AttendeeNotice, participant.CustomerFullName);
                return;
            }
            dto.Body = string.Format(EvmeVio.Localization.Application.SyncService_AttendeeNotice, participant.CustomerFullName);
        }

        /// <summary>
        /// Finds the local customer for an incoming attendee and stops at the first hit. The order
        /// is: RelatedUserId as online user id; RelatedContactId as external-id token, as online
        /// account id and as online user id; RelatedUserId as online account id; and finally the
        /// e-mail as alternative e-mail and as contact e-mail. With no hit it returns null and
        /// reports a critical error unless the attendee is a prospect.
        /// </summary>
        internal static AppointmentCustomerRelation ToAppointmentCustomerRelation(AttendeeDTO attendee, Appointment appointment, DatabaseSession session)
        {
            Customer customer = null;
            if(attendee.RelatedUserId != null)
            {
                customer = Customer.GetCustomerByOnlineServiceUserId((Guid)attendee.RelatedUserId, session.SessionId);
            }
            if(customer == null)
            {
                if(attendee.RelatedContactId != null)
                    customer = Customer.GetByIdentificationToken("evmevio", attendee.RelatedContactId.ToString());
            }
            if(customer == null)
            {
                if(attendee.RelatedContactId != null)
                    customer = Customer.GetCustomerByOnlineServiceAccountId((Guid)attendee.RelatedContactId, session.SessionId);
            }
            if (customer == null)
            {
                if(attendee.RelatedContactId != null)
                    customer = Customer.GetCustomerByOnlineServiceUserId((Guid)attendee.RelatedContactId, session.SessionId);
            }
            if (customer == null)
            {
                if(attendee.RelatedUserId != null)
                    customer = Customer.GetCustomerByOnlineServiceAccountId((Guid)attendee.RelatedUserId, session.SessionId);

            }
            if(customer == null)
            {
                customer = Customer.GetCustomerByOnlineServiceAlternativeEmail(attendee.Email, session.SessionId);
                if (customer == null)
                    customer = Customer.GetCustomerByEMail(attendee.Email, session.SessionId);
                // A customer found only by e-mail is linked for the next lookup. A non-empty
                // contact id becomes its external-id token, its OnlineServiceUserId takes the
                // attendee's user id when one is sent, and the customer is saved with
                // NoSyncNeeded.
                if(customer != null)
                {
                    if (attendee.RelatedContactId != null && attendee.RelatedContactId.Value != Guid.Empty)
                    {
                        SetRelatedCustomerIdToken(customer, session, attendee.RelatedContactId.Value);
                    }
                    if (customer.OnlineServiceUserId != null && attendee.RelatedUserId != null)
                    {
                        // A customer already bound to a different online user is reported, and its
                        // user id is still overwritten below.
                        if (customer.OnlineServiceUserId != attendee.RelatedUserId)
                        {
                            ApplicationHelperTools.LogCriticalError(
                                new Exception("Customer matching issue: The attendee with RelatedUserId = " + attendee.RelatedUserId + " was found to be mapped to a evmevio - customer with OnlineServiceUserId = " + customer.OnlineServiceUserId) ,
                                JsonConvert.SerializeObject(attendee), "ItemConverters",
                                JsonConvert.SerializeObject(customer)
                            );
                            LogManager.GetLogger(typeof(ItemConverters)).Error("Customer matching issue: The attendee with RelatedUserId=" + attendee.RelatedUserId + " was found to be mapped to a evmevio-customer with OnlineServiceUserId=" + customer.OnlineServiceUserId);
                        }
                    }

                    //If found by email -> Maybe duplicates exist -> save the onlineserviceuserid
                    customer.OnlineServiceUserId = attendee.RelatedUserId ?? customer.OnlineServiceUserId;
                    ApplicationHelperTools.SvensDebugs("Set OnlineServiceUserId for"+ attendee.Email + " to RelatedUserId " + attendee.RelatedUserId);

                    customer.UpdateDbEntry(session.SessionId, Customer.SyncDirective.NoSyncNeeded);
                }
            }

            AppointmentCustomerRelation relation;
            if (customer == null)
            {
                string appointmentJson;
                try
                {                    
                    appointmentJson = JsonConvert.SerializeObject(appointment);
                }
                catch
                {
                    // If the appointment cannot be serialized, the report gets its id and start
                    // instead.
                    appointmentJson = "AppointmentId=" + appointment?.AppointmentId + " StartDate=" + appointment?.Begin + " ";
                }

                if (!attendee.IsProspect)
                {
                    // Send a critical error notice but only if there is no prospect..:
                    ApplicationHelperTools.LogCriticalError(
                        new Exception("Failed to find a matching customer." ),
                        JsonConvert.SerializeObject(attendee), "ItemConverters",
                        appointmentJson
                    );
                    LogManager.GetLogger("CustomerMatching").Error("Failed to find a matching customer for "
                             + attendee.Firstname + " " + attendee.Lastname + " (" + attendee.RelatedUserId + ")!");

                }
                return null;
            }

            // The relation ties the found customer to this appointment; it is not saved here.
            relation = new AppointmentCustomerRelation(customer, appointment);
            // Maps the status string to the participation status. An unknown or null string leaves
            // the relation's default status.
            switch (attendee.Status)
            {
                case "none":
                    relation.ParticipationStatus = ParticipationStatus.None;
                    break;
                case "noshowup":
                    relation.ParticipationStatus = ParticipationStatus.Noshowup;
                    break;
                case "participated":
                    relation.ParticipationStatus = ParticipationStatus.Participated;
                    break;
                case "waitinglist":
                    relation.ParticipationStatus = ParticipationStatus.WaitingList;
                    break;
            }
            return relation;
        }
        private static Customer CreateTemporaryCustomerFromAttendee(AttendeeDTO attendee, DatabaseSession session)
        {
            Customer customer = new Customer
            {
                Name = attendee.Lastname,
                GivenName = attendee.Firstname,
            };
            customer.Birthday = ApplicationHelperTools.DateTimeMinValue;
            customer.CRMInformation.CRMCategoryId = "prospect";
            customer.Contact.Cellular = attendee.MobilePhone;
            customer.Contact.Email = attendee.Email;
            customer.Gender = 3;
            if (attendee.RelatedContactId != null)
                SetRelatedCustomerIdToken(customer, session, attendee.RelatedContactId.Value);
            customer.CreateDbEntry(session.SessionId);
            return customer;
        }

        #endregion
    }
}
