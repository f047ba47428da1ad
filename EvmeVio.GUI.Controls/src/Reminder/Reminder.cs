/*
 * Builds reminder items for customers and lets the user resolve them. Each of the two providers
 * takes a database session and an array of customers. It runs a chain of per-customer checks
 * against ReminderConfig and CRM settings, appends matching items to one list and returns that
 * list as an array. Every item holds an optional check, a customer and a due date, and writes
 * itself to XML with a past/today/future flag. Resolving an item normally opens a journal popup,
 * and the popup's close reason tells the callback whether the item was handled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Tools.Cryptography;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Localization;
using Popup = EvmeVio.GUI.Controls.Common.PopupControls.Popup;

namespace EvmeVio.GUI.Controls.Reminder
{
    using ReminderConfig = EvmeVio.Application.Configuration.ReminderConfig;

	#region Item Classes
	/// <summary>
	/// Common state and behavior for all reminder items: the optional check, the customer, an
	/// external id and the due date, plus XML output, popup resolution and the derived item id.
	/// </summary>
	[Serializable]
	public abstract class BaseReminderItem : IReminderItem, IResolvableReminderItem
	{
			/// <summary>
			/// Subclasses supply both names; ItemTypeName becomes the XML itemType attribute and
			/// the popup's ReminderType, while ItemName is the display text and also feeds
			/// ReminderItemId.
			/// </summary>
			public abstract string ItemTypeName { get; }
			public abstract string ItemName { get; }
			private readonly EvmeVio.Application.DataObjects.Check _check;

			private readonly EvmeVio.Application.DataObjects.Customer _customer;
			private DateTime _dueDate = DateTime.Now;

			/// <summary>
			/// The check may be null, as for first-check, birthday and contract items, but the
			/// customer is dereferenced by ToXml, Resolve and ReminderItemId, so a null customer
			/// makes those throw.
			/// </summary>
			protected BaseReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime reCheckDate)
			{
					this._check = check;
					this._customer = customer;
					_dueDate = reCheckDate;
			}

			public EvmeVio.Application.DataObjects.Check Check { get { return _check; } }
			public EvmeVio.Application.DataObjects.Customer Customer { get { return _customer; } }
			public string ExternalId { get; set; }

			public DateTime DueDate { get { return _dueDate; } set { _dueDate = value; } }

			/// <summary>
			/// Writes attributes onto whatever element the caller has already opened and then
			/// appends child elements, so the caller must start that element first and close it
			/// afterwards.
			/// </summary>
			public virtual void ToXml(XmlWriter xw)
			{
					// Compares calendar days only: due yesterday gives -1, due today stays 0, due
					// tomorrow gives 1, whatever the time of day.
					int displayType = 0;
					if (DateTime.Now.Date > _dueDate.Date) displayType = -1;
					if (DateTime.Now.Date < _dueDate.Date) displayType = 1;

					xw.WriteAttributeString("type", GetType().FullName);
					xw.WriteAttributeString("displayType", displayType.ToString(CultureInfo.InvariantCulture));
					// The due date uses the localized short date format from the globalization
					// dictionary, while the birthday below uses the current culture's
					// ToShortDateString.
					xw.WriteAttributeString("dueDate", _dueDate.ToString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "common.shortdateformat")));
				  
					xw.WriteAttributeString("name", ItemName);
					xw.WriteAttributeString("itemType", ItemTypeName);

					// The checkData element is written only when a check is present; customerData
					// is always written.
					if (_check != null)
					{
							xw.WriteStartElement("checkData");
							xw.WriteAttributeString("id", _check.Internal.CheckID);
							xw.WriteEndElement();
					}
					xw.WriteStartElement("customerData");
					xw.WriteAttributeString("id", _customer.Internal.InternalId);
					xw.WriteElementString("name", _customer.Name);
					xw.WriteElementString("givenName", _customer.GivenName);
					xw.WriteElementString("birthday", _customer.Birthday.ToShortDateString());
					xw.WriteElementString("email", _customer.Contact.Email);
					xw.WriteElementString("phone", _customer.Contact.Phone);
					xw.WriteElementString("phoneBusiness", _customer.Contact.PhoneBusiness);
					xw.WriteElementString("cellular", _customer.Contact.Cellular);
					xw.WriteElementString("cellularBusiness", _customer.Contact.CellularBusiness);
					xw.WriteEndElement();
			}

			private string Text { get { return ItemName; } }

			/// <summary>
			/// Opens a ReminderJournalData popup for this customer and item, and reports the
			/// outcome through the optional callback once the popup closes.
			/// </summary>
			public virtual void Resolve(Control initiator, Action<IReminderItem, bool> callback)
			{
					ReminderJournalData uc = new ReminderJournalData
					{
							Dock = DockStyle.Fill,
							CurrentUser = EvmeVioApplication.Instance.UserManager.GetCurrentUser(),
							CurrentCustomer = _customer.Internal.InternalId,
							ReminderItemId = ReminderItemId,
							ReminderType = ItemTypeName,
							HeadlineText = Text,
							BorderStyle = BorderStyle.FixedSingle
					};
					Popup popup = new Popup(uc);
					uc.Popup = popup;
					// The popup reference is set on the control before this handler is attached,
					// so the control can close its own popup.
					popup.Closed += delegate (Object sender, ToolStripDropDownClosedEventArgs args)
					{
							// Closing by clicking elsewhere or switching away from the application
							// counts as not resolved; any other close reason refreshes the
							// customer's reminders and reports the item as resolved.
							if (args.CloseReason == ToolStripDropDownCloseReason.AppFocusChange ||
									args.CloseReason == ToolStripDropDownCloseReason.AppClicked)
							{
									if (callback != null) callback(this, false);
							}
							else
							{
									EvmeVioApplication.Instance.Reminder.RefreshReminderItems(_customer);
									if (callback != null) callback(this, true);
							}
					};
					// With no initiator the popup is shown without an anchor control; otherwise it
					// is shown relative to the initiator.
					if (initiator == null) popup.Show();
					else popup.Show(initiator);
			}

			/// <summary>
			/// Same as the two-argument overload, with no anchor control for the popup.
			/// </summary>
			public virtual void Resolve(Action<IReminderItem, bool> callback)
			{
					Resolve(null, callback);
			}

		/// <summary>
		/// Passes the display text joined with the customer's internal id, together with the due
		/// date's short date string, to HMACCreator.CreateHMAC, so the id changes whenever the
		/// name, the customer or the due date changes.
		/// </summary>
		public virtual string ReminderItemId
		{
			get
			{
				return
						HMACCreator.CreateHMAC(Text + Customer.Internal.InternalId, DueDate.ToShortDateString());
			}
		}

		public override string ToString()
			{
					return Text;
			}
	}

	/// <summary>
	/// Workout reminder whose display name depends on whether it was created through the feedback
	/// constructor.
	/// </summary>
	[Serializable]
	public class WorkoutReminderItem : BaseReminderItem
	{
			public const string ITEM_TYPE_NAME = "workout";
			private readonly bool _byFeedback;
			private readonly int _percent;
			private string workoutId;
			private int v;

			/// <summary>
			/// Plain workout reminder; externalId links the item back to a stored program reminder
			/// when one is given.
			/// </summary>
			public WorkoutReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime dueDate, string externalId = null) :
					base(check, customer, dueDate)
			{
					_byFeedback = false;
					ExternalId = externalId;
			}

			/// <summary>
			/// Chains to the plain constructor with no external id, then marks the item as created
			/// by feedback.
			/// </summary>
			public WorkoutReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime dueDate, string workoutId, int percent) : this(check, customer, dueDate)
			{
					this.workoutId = workoutId;
					this._percent = percent;
					_byFeedback = true;
			}

			public override string ItemTypeName { get { return ITEM_TYPE_NAME; } }

			/// <summary>
			/// Chooses between the two localized workout labels using the flag set by the
			/// constructors.
			/// </summary>
			public override string ItemName { get { return _byFeedback ? EvmeVio.Localization.Common.WorkoutByFeedback : EvmeVio.Localization.Common.Workout; } }
	}

	/// <summary>
	/// Item for incomplete checkups
	/// </summary>
	[Serializable]
	internal class OpenCheckReminderItem : BaseReminderItem
	{
			public const string ITEM_TYPE_NAME = "closecheckup";
			internal OpenCheckReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime dueDate) :
					base(check, customer, dueDate)
			{
			}

			public override string ItemName { get { return GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.Items.openCheck"); } }
			public override string ItemTypeName { get { return ITEM_TYPE_NAME; } }

			/// <summary>
			/// Instead of the journal popup, starts the registered DoCheckUp action for the
			/// customer, with the initiator as the second argument. Without the edit-checkups right
			/// it only shows a message. The callback is not invoked in either case.
			/// </summary>
			public override void Resolve(Control initiator, Action<IReminderItem, bool> callback)
			{
					if (!UserRights.Current.CanEditCheckUps)
					{
					  EvmeVioUI.Instance.ShowConfirm(EvmeVio.Localization.Application.OpenCheckReminder_InsufficientUserPriviliegesMessage);
					  return;
					}
					 // The null-conditional call skips execution silently when no action named
					 // DoCheckUp is registered.
					 EvmeVioApplication.Instance.Actions.GetAction("DoCheckUp")?.Execute(new object[] { Customer, initiator });
			}
 
	}

	/// <summary>
	/// Item for checkup-students to signal them the next itration of the checkup.
	/// </summary>
	[Serializable]
	public class CheckReminderItem : BaseReminderItem
	{
			public const string ITEM_TYPE_NAME = "checkup";

			public CheckReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime reCheckDate, string externalId = null) :
					base(check, customer, reCheckDate) {
				ExternalId = externalId;
			} 

					/// <summary>
					/// Each access returns a new Check carrying a fixed CheckID; ItemName tests for
					/// that ID to recognize checkup reminders created from program reminders.
					/// </summary>
					public static EvmeVio.Application.DataObjects.Check MarkAsPeriodReminderCheckup
			{
					get
					{
							return new EvmeVio.Application.DataObjects.Check()
							{
								Internal = new EvmeVio.Application.DataObjects.CheckInternal
								{
									CheckID = "12345678-9012-3456-7890-12345678"
								}
							};
					}
			}

			public override string ItemName
			{
					get
					{
							// The fixed marker ID picks the checkup label, any other check picks
							// the recheck label, and no check at all picks the first-check label.
							if (Check?.Internal != null && Check.Internal.CheckID == "12345678-9012-3456-7890-12345678")
							{
									return EvmeVio.Localization.Common.CheckUpTranslation;
							}

							if (Check != null)
							{
									return EvmeVio.Localization.Common.Recheck;
							}

							return EvmeVio.Localization.Common.Firstcheck;
					}
			}
			public override string ItemTypeName { get { return ITEM_TYPE_NAME; } }
	}

	[Serializable]
	public class BirthdayReminderItem : BaseReminderItem
	{
			public const string ITEM_TYPE_NAME = "birthday";

			internal BirthdayReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime dueDate) :
					base(check, customer, dueDate)
			{
			}

			public override string ItemTypeName { get { return ITEM_TYPE_NAME; } } 

			public override string ItemName
			{
					get
					{
							// Appends the customer's birthday, in the localized short date format,
							// to the localized birthday label, separated by a colon and a space.
							return GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.Items.birthday") + ": " + Customer.Birthday.ToString(
									GlobalizationManager.Instance.GetString("controls",
											DictionaryType.UI, "common.shortdateformat"));
					}
			}
	}

	[Serializable]
	public class CheckInReminderItem : BaseReminderItem
	{
			public const string ITEM_TYPE_NAME = "checkin";

			internal CheckInReminderItem(EvmeVio.Application.DataObjects.Check check, EvmeVio.Application.DataObjects.Customer customer, DateTime dueDate) :
					base(check, customer, dueDate)
			{
			}

			public override string ItemTypeName { get { return ITEM_TYPE_NAME; } }

			public override string ItemName
			{
					get
					{
						// The day count is read from the check-in configuration each time, so the
						// text follows later configuration changes.
						return string.Format("Letzter Check-In vor mehr als {0} Tagen", EvmeVioApplication.Instance.CRM.CheckIn.Configuration.CreateTasksAfterNonCheckedInDays);
					}
			}
	}
	#endregion

	/// <summary>
	/// Creates checkup reminders: a first-check reminder for customers without any check, an
	/// open-check reminder for an unfinished last check, or a recheck reminder for a finished one.
	/// </summary>
	public class CheckReminderProvider : IReminderProvider
	{
			public IReminderItem[] CreateItems(int dbSession, EvmeVio.Application.DataObjects.Customer[] customers)
			{
					List<IReminderItem> items = new List<IReminderItem>();
					// The window is centered on today's date at midnight: WeeksAfterExpired = 2
					// reaches 14 days back and WeeksBeforeExpires = 1 reaches 7 days ahead.
					DateTime fromDate = DateTime.Now.Date.AddDays(-(ReminderConfig.Config.WeeksAfterExpired * 7));
					DateTime toDate = DateTime.Now.Date.AddDays((ReminderConfig.Config.WeeksBeforeExpires * 7));

					foreach (EvmeVio.Application.DataObjects.Customer customer in customers)
					{
							ProcessCustomer(dbSession, customer, fromDate, toDate, items);
					}
					return items.ToArray();
			}

			private static void ProcessCustomer(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
			{
					// Skips the database lookup entirely when the customer wants no checkup
					// reminders and open checks are not shown globally.
					if (!customer.CRMInformation.ShowAnyCheckUpReminder && !ReminderConfig.Config.ShowOpenChecks)
					{
							return;
					}
					EvmeVio.Application.DataObjects.Check check = EvmeVio.Application.DataObjects.Check.GetLastCheckForCustomer(dbSession, customer);

					if (check != null)
					{
							// Either flag lets the last check through here; CreateCheckItems and
							// its helpers then apply the specific flag for an open or a finished
							// check.
							if (customer.CRMInformation.ShowReCheckReminder || ReminderConfig.Config.ShowOpenChecks)
							{
									CreateCheckItems(dbSession, customer, fromDate, toDate, items, check);
							}
					}
					else
					{
							// A customer without any check gets a reminder only when first-check
							// reminders are enabled for that customer.
							if (customer.CRMInformation.ShowFirstCheckReminder)
							{
								CreateFirstCheckItems(dbSession, customer, fromDate, toDate, items);
							}
					}
			}

		private static void CreateCheckItems(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, 
				List<IReminderItem> items, EvmeVio.Application.DataObjects.Check check)
		{
			// A finished check leads to a recheck date; an unfinished one leads to an open-check
			// reminder.
			if (check.IsFinished)
			{
				ProcessFinishedCheck(dbSession, customer, fromDate, toDate, items, check);
			}
			else
			{
				ProcessOpenCheck(dbSession, customer, fromDate, toDate, items, check);
			}
		}

		private static void CreateFirstCheckItems(int dbSession, EvmeVio.Application.DataObjects.Customer customer, 
				DateTime fromDate, DateTime toDate, List<IReminderItem> items)
		{
				// The customer's creation date serves as the due date of the first check, and the
				// item is built with a null check so ItemName shows the first-check label.
				DateTime reCheckDate = customer.Internal.Created;
			    
				if (FilterDateRanges(fromDate, toDate, reCheckDate)) {
					return;
				}
				// The thumbnail is loaded only for customers that actually get an item, after the
				// date filter has passed.
				customer.LoadThumbnail(dbSession);
				items.Add(new CheckReminderItem(null, customer, reCheckDate, null));
		}

		private static void ProcessOpenCheck(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items,
				EvmeVio.Application.DataObjects.Check check)
		{

				// Returns without an item when the check or its internal data is missing, or when
				// open checks are switched off.
				if (check == null) return;
				if (check.Internal == null) return;

			if (!ReminderConfig.Config.ShowOpenChecks)
					return;

			// The open check becomes due a configured number of days after its check date; with a
			// setting of 3, a check made on day D is due on day D+3.
			DateTime checkUpDate = check.CheckDate.AddDays(ReminderConfig.Config.DaysAfterEditingOpenChecks);
				if (FilterDateRanges(fromDate, toDate, checkUpDate))
				{
						return;
				}

				customer.LoadThumbnail(dbSession);
				items.Add(new OpenCheckReminderItem(check, customer, checkUpDate));
		}

		private static void ProcessFinishedCheck(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items, EvmeVio.Application.DataObjects.Check check)
		{
				if (!customer.CRMInformation.ShowReCheckReminder)
				{
					return;
				}
				// The customer's CRM information derives the next recheck date from the date part
				// of the last check date.
				DateTime reCheckDate = customer.CRMInformation.NextReCheckDate(check.CheckDate.Date);

				if (FilterDateRanges(fromDate, toDate, reCheckDate))
				{
					return;
				}
				customer.LoadThumbnail(dbSession);
				items.Add(new CheckReminderItem(check, customer, reCheckDate, null));
		}

		/// <summary>
		/// Returns true when the date must be excluded: it lies outside the window, or it lies
		/// before today and expired items are hidden, or it lies after the current moment and
		/// upcoming items are hidden.
		/// </summary>
		private static bool FilterDateRanges(DateTime fromDate, DateTime toDate, DateTime reCheckDate)
				{
					if (reCheckDate < fromDate || reCheckDate > toDate ||
								(reCheckDate < DateTime.Now.Date && !ReminderConfig.Config.ShowExpired) ||
								(reCheckDate > DateTime.Now && !ReminderConfig.Config.ShowBeforeExpires))
					{
							return true;
					}
					return false;
				}
	}

	/// <summary>
	/// Creates customer-related reminders: stored and newly computed CRM program reminders,
	/// data-completion, birthday, check-in and contract reminders.
	/// </summary>
	public class CustomerReminderProvider : IReminderProvider
	{
			/// <summary>
			/// Gregorian rule: 2024 is a leap year, 1900 is not because it is divisible by 100, and
			/// 2000 is because it is divisible by 400.
			/// </summary>
			private bool IsLeapYear(DateTime dt)
			{
					int year = dt.Year;
					bool isYearDividableBy4 = (year % 4 == 0);
					bool isYearDividableBy100 = (year % 100 == 0);
					bool isYearDividableBy400 = (year % 400 == 0);

					return (isYearDividableBy4 && !isYearDividableBy100) || isYearDividableBy400;
			}

			/// <summary>
			/// Same exclusion rules as in CheckReminderProvider, except that future dates are
			/// compared with today's date at midnight rather than the current moment.
			/// </summary>
			private static bool FilterDateRanges(DateTime fromDate, DateTime toDate, DateTime refDate)
			{
					if (refDate < fromDate || refDate > toDate ||
							(refDate < DateTime.Now.Date && !ReminderConfig.Config.ShowExpired) ||
							(refDate > DateTime.Now.Date && !ReminderConfig.Config.ShowBeforeExpires))
					{
							return true;
					}
					return false;
			}

			/// <summary>
			/// Uses today as the upper bound, so a date that has not yet arrived is always excluded
			/// regardless of ShowBeforeExpires.
			/// </summary>
			private static bool FilterDateRanges(DateTime fromDate, DateTime refDate)
			{
					DateTime toDate = DateTime.Now.Date;

					return FilterDateRanges(fromDate, toDate, refDate);
			}

			public IReminderItem[] CreateItems(int dbSession, EvmeVio.Application.DataObjects.Customer[] customers)
			{
					var items = new List<IReminderItem>();
					// Unlike CheckReminderProvider, these bounds keep the current time of day, so
					// a midnight date falling exactly on the first day of the window is already
					// before fromDate.
					DateTime fromDate = DateTime.Now.AddDays(-(ReminderConfig.Config.WeeksAfterExpired * 7));
					DateTime toDate = DateTime.Now.AddDays((ReminderConfig.Config.WeeksBeforeExpires * 7));

					foreach (EvmeVio.Application.DataObjects.Customer customer in customers)
					{
							// The stored program items are collected before the new ones are
							// computed. A failure for one customer is logged and the loop goes on
							// with the next customer, and any items already added for the failing
							// customer stay in the list.
							try
							{
									GetStoredCRMProgramItems(dbSession, items, customer);
									CreateMustEditBirthdayItems(dbSession, customer, fromDate, toDate, items);
									CreateBirthdayItem(dbSession, customer, fromDate, toDate, items);
									CreateCheckInItem(dbSession, customer, fromDate, toDate, items);
									CreateContractItem(dbSession, customer, fromDate, toDate, items);
									ComputeNewCRMProgramItems(dbSession, items, customer);
							}
							catch (Exception e)
							{
									LogManager.GetLogger(typeof(CustomerReminderProvider)).Error(
											"Failed to create Reminderitems for Customer " + customer.Name + ", " + customer.GivenName, e);
							}
					}
					return items.ToArray();
			}

			/// <summary>
			/// Asks CRMProgramProcessor for new program events, saves them and then converts them;
			/// the conversion runs after saving so that each item carries the ReminderId assigned
			/// during storage.
			/// </summary>
			private void ComputeNewCRMProgramItems(int dbSession, List<IReminderItem> items, EvmeVio.Application.DataObjects.Customer customer)
			{
					List<ProgramReminderObject> crmProgramEvents = CRMProgramProcessor.ProcessCRMProgram(dbSession, customer);
					if (crmProgramEvents != null && crmProgramEvents.Count > 0)
					{
							StoreNewCRMProgramEvents(crmProgramEvents, dbSession);
							foreach (ProgramReminderObject programReminder in crmProgramEvents)
							{
									items.Add(ProgramReminderToReminderItem(programReminder));
							}
					}
			}

			private void StoreNewCRMProgramEvents(List<ProgramReminderObject> crmProgramEvents, int dbSession)
			{
					foreach (ProgramReminderObject programReminder in crmProgramEvents)
					{
							// Every event gets a freshly created id before it is written to the
							// database.
							programReminder.ReminderId = ApplicationHelperTools.CreateId();
							programReminder.StoreInDB(dbSession);
					}
			}

			private void GetStoredCRMProgramItems(int dbSession, List<IReminderItem> items, EvmeVio.Application.DataObjects.Customer customer)
			{
					// Doubles single quotes so the id can sit inside the quoted literal of the
					// filter string; a null id becomes an empty string.
					string customerId = (customer.Internal.InternalId ?? string.Empty).Replace("'", "''");
					foreach (var dbo in EvmeVioApplication.Instance.Datalayer.SelectDataObjects(dbSession, typeof(EvmeVio.Application.DataObjects.ProgramReminderDB), "CustomerId='" + customerId + "'", false))
					{
							ProgramReminderObject reminder = ProgramReminderObject.FromDbObject((EvmeVio.Application.DataObjects.ProgramReminderDB)dbo);
							// An item is skipped when any item already collected, for any
							// customer, has an ExternalId equal to this reminder's id.
							if (items.Where(i => i.ExternalId == reminder.ReminderId).ToList().Count == 0)
							{
					  items.Add(ProgramReminderToReminderItem(reminder));
							}
					}
			}

			/// <summary>
			/// Maps each program reminder type to an item class; any type not listed falls back to
			/// a user-defined reminder.
			/// </summary>
			private IReminderItem ProgramReminderToReminderItem(ProgramReminderObject programReminder)
			{
					CRMProgramSchemeReminderTypes type = programReminder.ReminderType;
					switch (type)
					{
							case CRMProgramSchemeReminderTypes.UserDefinedReminder: return CreateUserReminder(programReminder);
							case CRMProgramSchemeReminderTypes.PeriodReminder: return CreatePeriodReminder(programReminder);
							case CRMProgramSchemeReminderTypes.CheckUpReminder: return CreateCheckUpReminder(programReminder);
							case CRMProgramSchemeReminderTypes.WorkoutReminder: return CreateWorkoutReminder(programReminder);
							case CRMProgramSchemeReminderTypes.AppointmentReminder: return CreateAppointmentItemFromProgramReminder(programReminder);
							case CRMProgramSchemeReminderTypes.NewCategoryEvent: return CreateCategoryChangeReminder(programReminder);
					}
					return CreateUserReminder(programReminder);
			}

			private IReminderItem CreateWorkoutReminder(ProgramReminderObject programReminder)
			{
					return new WorkoutReminderItem(null, programReminder.Customer, programReminder.DueDate, programReminder.ReminderId);
			}

			private IReminderItem CreatePeriodReminder(ProgramReminderObject programReminder)
			{
					return new PeriodReminderItem(2, programReminder.ParameterValue, "", null, programReminder.Customer, programReminder.DueDate, programReminder.ReminderId);
			}

			private IReminderItem CreateScheduleChangeReminder(ProgramReminderObject programReminder)
			{
					return new PeriodReminderItem(-1, programReminder.ParameterValue, "", null, programReminder.Customer, programReminder.DueDate, programReminder.ReminderId);
			}

			private IReminderItem CreateCategoryChangeReminder(ProgramReminderObject programReminder)
			{
					return new PeriodReminderItem(-1, "Kundenprofil ändern", programReminder.ParameterValue, null, programReminder.Customer, programReminder.DueDate, programReminder.ReminderId);
			}

			private IReminderItem CreateCheckUpReminder(ProgramReminderObject programReminder)
			{
					// Uses the marker check so that the item's ItemName shows the checkup label
					// instead of the recheck label.
					return new CheckReminderItem(CheckReminderItem.MarkAsPeriodReminderCheckup, programReminder.Customer, programReminder.DueDate, programReminder.ReminderId);
			}

			private IReminderItem CreateUserReminder(ProgramReminderObject programReminder)
			{
					return new PeriodReminderItem(-1, programReminder.ParameterValue, "", null, programReminder.Customer, programReminder.DueDate, programReminder.ReminderId);
			}

			/// <summary>
			/// Fills an appointment request from the program reminder: the due date becomes the
			/// start, the parameter value the category, and the reminder id the external message
			/// id.
			/// </summary>
			private IReminderItem CreateAppointmentItemFromProgramReminder(ProgramReminderObject programReminder)
			{
					AppointmentRequest request = new AppointmentRequest();

					request.Begin =  programReminder.DueDate;
					request.CategoryId = programReminder.ParameterValue;
					request.CustomerId = programReminder.Customer.Internal.InternalId;
					request.RequestText = "Terminvereinbarung";
					request.ExternalMessageId = programReminder.ReminderId;

					return new AppointmentRequestReminderItem(null, 
							programReminder.Customer, programReminder.DueDate, request);
			}

		private void CreateContractItem(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
			{
					// Needs a non-empty ValidTill text, the global contract setting switched on,
					// and a text that DateTime.TryParse can read in the current culture; otherwise
					// no item is created.
					if (string.IsNullOrEmpty(customer.CRMInformation.ValidTill))
					{
							return;
					}

					if (!ReminderConfig.Config.ShowContracts)
					{
							return;
					}

					DateTime validTill;
					if (!DateTime.TryParse(customer.CRMInformation.ValidTill, out validTill))
					{
							return;
					}
					// With ShowContractsMonths = 3, the item appears once now is within three
					// months of the contract end and keeps appearing after that date, because no
					// lower bound is applied.
					if (validTill.Date.AddMonths(-ReminderConfig.Config.ShowContractsMonths) > DateTime.Now) return;

					items.Add(new ContractReminderItem(null, customer, validTill));
			}

			private void CreateMustEditBirthdayItems(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
			{
					
					try
					{
						// Leading or trailing spaces in the email are removed and saved at once
						// without synchronization; a failure while saving is logged and the data
						// checks below still run.
						if (customer.Contact.Email != customer.Contact.Email?.Trim())
						{
							customer.Contact.Email = customer.Contact.Email?.Trim();
							customer.UpdateDbEntry(dbSession, EvmeVio.Application.DataObjects.Customer.SyncDirective.NoSyncNeeded);
						}
					}
					catch (Exception e)
					{
						LogManager.GetLogger(typeof(CustomerReminderProvider)).Error("Error trying to trim Email: " + e);
					}
					// One item, due now, is added if the email is invalid, the birthday is unset,
					// or either name is empty or consists only of a dash.
					if (!IsValidEmail(customer.Contact.Email)  || customer.Birthday <= ApplicationHelperTools.DateTimeMinValue|| string.IsNullOrEmpty(customer.Name) ||
							customer.Name.Trim() == "-" || string.IsNullOrEmpty(customer.GivenName) || customer.GivenName.Trim() == "-")
					{
							items.Add(new MustEditCustomerDataReminderItem(null, customer, DateTime.Now));
					}
			}

			/// <summary>
			/// An empty or blank email counts as valid, so a missing address alone does not create
			/// a data-completion item.
			/// </summary>
			private bool IsValidEmail(string email)
			{
					if (string.IsNullOrEmpty(email?.Trim())) return true;
					return ApplicationHelperTools.IsValidEmail(email);
			}

			private static void CreateCheckInItem(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
			{
					// Both check-in usage and task creation must be enabled, and the customer must
					// have a last check-in.
					if (!EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn ||
					!EvmeVioApplication.Instance.CRM.CheckIn.Configuration.CreateTasks)
					{
							return;
					}
					CustomerCheckInOut checkIn = EvmeVioApplication.Instance.CRM.CheckIn.GetLastCheckInForCustomer(dbSession, customer);
					if (checkIn == null) return;
					// The reminder falls a configured number of days after the last check-in date;
					// with 30 days, a check-in on day D gives a reminder on day D+30.
					DateTime reminderDate = checkIn.CheckInOutDate.Date.AddDays(EvmeVioApplication.Instance.CRM.CheckIn.Configuration
							.CreateTasksAfterNonCheckedInDays).Date;
					if (FilterDateRanges(fromDate, reminderDate)) return;
					items.Add(new CheckInReminderItem(null, customer, reminderDate));
			}

			private void CreateBirthdayItem(int dbSession, EvmeVio.Application.DataObjects.Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
			{
					// The category "default", compared case-insensitively, uses the global
					// birthday setting, as does a null category id; any other category uses its
					// own flag.
					CustomerCategory category = String.IsNullOrEmpty(customer.CRMInformation.CRMCategoryId) || customer.CRMInformation.CRMCategoryId.ToLower() == "default" ? null : EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);

					if ((category == null && !ReminderConfig.Config.ShowBirthdays) || (category != null && !category.ShowBirthdays))
					{
							return;
					}

					// Only the exact DateTime.MinValue counts as no birthday here, while
					// CreateMustEditBirthdayItems also treats any value up to DateTimeMinValue as
					// unset.
					if (customer.Birthday == DateTime.MinValue)
					{
							return;
					}
					
					// Builds this year's birthday at midnight; a 29 February birthday is moved to
					// 1 March when the current year is not a leap year.
					DateTime birthdayToShow = (customer.Birthday.Month == 2 && customer.Birthday.Day == 29 && !IsLeapYear(DateTime.Now)
							? new DateTime(DateTime.Now.Year, 3, 01, 0, 0, 0)
							: new DateTime(DateTime.Now.Year, customer.Birthday.Month, customer.Birthday.Day, 0, 0, 0)).Date;

					// The birthday is shown only while it falls inside the window and passes the
					// expired and upcoming settings.
					if (FilterDateRanges(fromDate, toDate, birthdayToShow))
					{
							return;
					}

					items.Add(new BirthdayReminderItem(null, customer, birthdayToShow));
			}
	}
}
