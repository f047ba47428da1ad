/*
 * Defines the data of CRM programs. A scheme is a named list of commands, and each command holds a
 * command type, a trigger type, check-in counts, day spans and goto values. A state holds a run's
 * program pointer, return stack and pending triggers, and it round-trips through XML. A result
 * takes a command's reminder type and parameter and adds a trigger date and check-in count chosen
 * by the trigger type. CustomerAdministrationSystem caches two global properties of the
 * application and writes both back whenever they are set.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Serialization;

	using DataObjects;

	using log4net;

	using Database;

	using Localization;

	[Serializable]
	public class CRMProgramScheme
	{
		// for XML serializer
		public CRMProgramScheme()
		{
			// Each scheme made this way gets a fresh GUID string as id and the localized default
			// name; when reading XML, the serializer then replaces both with the stored values
			// where these are present.
			ID = Guid.NewGuid().ToString();
			DisplayName = Application.CRMConfig_CRMProgramConfigNewProgram;
		}

		/// <summary>
		/// DisplayName stays null here.
		/// </summary>
		public CRMProgramScheme(string iD)
		{
			ID = iD;
		}

		public CRMProgramScheme(string iD, string displayName)
		{
			ID = iD;
			DisplayName = displayName;
		}

		public string DisplayName { get; set; }
		public string ID { get; set; }

		/// <summary>
		/// A public field, so the XML serializer writes and reads the commands in list order; no
		/// constructor replaces the empty list.
		/// </summary>
		public List<CRMProgramCommand> CRMCommands = new List<CRMProgramCommand>();
	}

	[Serializable]
	public class CRMProgramCommand
	{
		/// <summary>
		/// -1 marks a jump target or check-in count as unset.
		/// </summary>
		public int OnSuccessGoto { get; set; } = -1;
		public int OnFailGoto { get; set; } = -1;
		public int TriggerCheckInCount { get; set; } = -1;
		/// <summary>
		/// Both fields default to the empty string, and CommandToText appends them without a null
		/// check.
		/// </summary>
		public string EventParameters = "";
		public string Comment = "";

		/// <summary>
		/// A default command is END with an immediate trigger; EventType keeps its enum default
		/// value.
		/// </summary>
		public CRMProgramCommand()
		{
			CommandType = CRMProgramCommandTypes.END;
			TriggerType = CRMProgramTriggerTypes.Immidiate;
			Comment = "";
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one sets EventType to Nothing explicitly.
		/// </summary>
		public CRMProgramCommand(CRMProgramCommandTypes commandType, string comment = "")
		{
			CommandType = commandType;
			EventType = CRMProgramSchemeReminderTypes.Nothing;
			TriggerType = CRMProgramTriggerTypes.Immidiate;
			Comment = comment;
		}

		/// <summary>
		/// One-line human-readable summary of the command for display; END commands show nothing
		/// else.
		/// </summary>
		public string CommandToText
		{
			get
			{
				if (CommandType == CRMProgramCommandTypes.END)
					return "END";

				// Example: a Goto command with an Immidiate trigger, OnSuccessGoto 5 and comment
				// "x" gives "Goto:Immidiate-immidiately goto 5: x".
				var result = CommandType.ToString() + ':' + TriggerType.ToString();

				switch (TriggerType)
				{
					case CRMProgramTriggerTypes.AbsoluteCheckInCountTrigger:
						result += " on check-in " + TriggerCheckInCount;
						break;
					case CRMProgramTriggerTypes.AbsoluteCheckInCountTriggerWithTimeOut:
						result += TriggerCheckInCount + " after " + TimeSpan + " days";
						break;
					case CRMProgramTriggerTypes.CheckInCountTriggered:
						result += " after " + TriggerCheckInCount + "check-ins";
						break;
					case CRMProgramTriggerTypes.Immidiate:
						result += "-immidiately";
						break;
					case CRMProgramTriggerTypes.TestCheckInCountOnTriggerDate:
						result += ". if " + TriggerCheckInCount + " check-ins after exactly " + TimeSpan + " days";
						break;
					case CRMProgramTriggerTypes.TimeTriggered:
						result += " after " + TimeSpan + " days";
						break;
					case CRMProgramTriggerTypes.TriggeredIfCheckInCountReachedInTime:
						result += " if " + TriggerCheckInCount + " check-ins within " + TimeSpan + " days";
						break;
					// All three Wait triggers print only the appointment type and ignore the count
					// and the span.
					case CRMProgramTriggerTypes.WaitForAnyTrigger:
						result += " if " + AppointmentType;
						break;
					case CRMProgramTriggerTypes.WaitForAppointmentOrCheckin:
						result += " if " + AppointmentType;
						break;
					case CRMProgramTriggerTypes.WaitForAppointmentOrTimespan:
						result += " if " + AppointmentType;
						break;
					// An unlisted trigger value is printed as its number.
					default:
						result += "with unknown trigger type: " + (int)TriggerType;
						break;
				}

				// Command types that have no case here, END among them, add nothing in this step.
				switch (CommandType)
				{
					case CRMProgramCommandTypes.Branch:
						result += " success=" + OnSuccessGoto + " fail=" + OnFailGoto;
						break;
					case CRMProgramCommandTypes.Gosub:
						result += " subroutine=" + OnSuccessGoto;
						break;
					case CRMProgramCommandTypes.Goto:
						result += " goto " + OnSuccessGoto;
						break;
					case CRMProgramCommandTypes.RaiseEvent:
						result += " event " + EventType;
						break;
					case CRMProgramCommandTypes.Return:
						result += "continue with parent program";
						break;
					case CRMProgramCommandTypes.SwitchCategoryCRMScheduleOrProgram:
						result += "switch customerState " + EventType;
						break;
				}

				// Only these three reminder types append the event parameters in quotes; any other
				// event type shows no parameters.
				switch (EventType)
				{
					case CRMProgramSchemeReminderTypes.AppointmentReminder:
						result += " \"" + EventParameters + "\"";
						break;
					case CRMProgramSchemeReminderTypes.NewCategoryEvent:
						result += " \"" + EventParameters + " \"";
						break;
					case CRMProgramSchemeReminderTypes.UserDefinedReminder:
						result += " \"" + EventParameters + " \"";
						break;
				}
				// The comment is always appended, so an empty comment leaves the text ending in ":
				// ".
				result += ": " + Comment;
				return result;
			}
		}

		public CRMProgramCommandTypes CommandType { get; set; }
		public CRMProgramSchemeReminderTypes EventType { get; set; }

		public CRMProgramTriggerTypes TriggerType { get; set; }
		public int TimeSpan { get; set; }
		public string AppointmentType { get; set; }
	}

	/// <summary>
	/// What a command yields: the reminder type and parameter, an optional trigger date and a
	/// check-in count.
	/// </summary>
	public class CRMProgramResult
	{
		/// <summary>
		/// A bare reminder, with no date, the count at -1 and an empty parameter.
		/// </summary>
		public CRMProgramResult(CRMProgramSchemeReminderTypes reminderType)
		{
			ReminderParameter = "";
			ReminderType = reminderType;
			TriggerDate = null;
			NumberOfCheckIns = -1;
		}

		/// <summary>
		/// Picks the trigger date and check-in count by trigger type, taking the date from the
		/// previous state where the trigger waits on it; -1 means no check-in count applies.
		/// </summary>
		public CRMProgramResult(CRMProgramCommand command, CRMProgramState oldState)
		{
			ReminderParameter = command.EventParameters;
			ReminderType = command.EventType;

			// oldState is dereferenced for every trigger type except AbsoluteCheckInCountTrigger,
			// CheckInCountTriggered, Immidiate and WaitForAppointmentOrCheckin, so a null state
			// works only with those four.
			switch (command.TriggerType)
			{
				case CRMProgramTriggerTypes.AbsoluteCheckInCountTrigger:
					TriggerDate = null;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				case CRMProgramTriggerTypes.AbsoluteCheckInCountTriggerWithTimeOut:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				case CRMProgramTriggerTypes.CheckInCountTriggered:
					TriggerDate = null;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				// Immidiate and WaitForAppointmentOrCheckin take the current time instead of the
				// date held in the previous state.
				case CRMProgramTriggerTypes.Immidiate:
					TriggerDate = DateTime.Now;
					NumberOfCheckIns = -1;
					break;
				case CRMProgramTriggerTypes.TestCheckInCountOnTriggerDate:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				case CRMProgramTriggerTypes.TimeTriggered:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = -1;
					break;
				case CRMProgramTriggerTypes.TriggeredIfCheckInCountReachedInTime:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				case CRMProgramTriggerTypes.WaitForAnyTrigger:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				case CRMProgramTriggerTypes.WaitForAppointmentOrCheckin:
					TriggerDate = DateTime.Now;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
				case CRMProgramTriggerTypes.WaitForAppointmentOrTimespan:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = -1;
					break;
				// Any other trigger value falls back to the previous state's date and the
				// command's own check-in count.
				default:
					TriggerDate = oldState.DateTimeTrigger;
					NumberOfCheckIns = command.TriggerCheckInCount;
					break;
			}
		}

		public CRMProgramResult(CRMProgramCommand command, DateTime triggerDate, int numberOfCheckins)
		{
			ReminderParameter = command.EventParameters;
			ReminderType = command.EventType;
			NumberOfCheckIns = numberOfCheckins;
			TriggerDate = triggerDate;
		}

		public CRMProgramResult(CRMProgramCommand command, int numberOfCheckins)
		{
			ReminderParameter = command.EventParameters;
			ReminderType = command.EventType;
			NumberOfCheckIns = numberOfCheckins;
			TriggerDate = null;
		}

		public CRMProgramResult(CRMProgramCommand command, DateTime triggerDate)
		{
			ReminderParameter = command.EventParameters;
			ReminderType = command.EventType;
			NumberOfCheckIns = -1;
			TriggerDate = triggerDate;
		}

		/// <summary>
		/// Leaves the trigger date null and the check-in count at 0, unlike the other constructors,
		/// which default it to -1.
		/// </summary>
		public CRMProgramResult(CRMProgramSchemeReminderTypes reminderType, string parameterString)
		{
			ReminderType = reminderType;
			ReminderParameter = parameterString;
		}

		public int NumberOfCheckIns { get; set; }
		public DateTime? TriggerDate { get; set; }
		public CRMProgramSchemeReminderTypes ReminderType { get; set; }
		public string ReminderParameter { get; set; }
	}

	/// <summary>
	/// Execution state of a program run: the pointer into the command list, a return stack for
	/// subroutine calls, and pending triggers.
	/// </summary>
	[Serializable]
	public class CRMProgramState
	{
		public CRMProgramStatus Status { get; set; }

		/// <summary>
		/// Both start at -1. A state made with the initializer or the parameterless constructor has
		/// a null Stack, which Clone cannot copy.
		/// </summary>
		public int ProgramPointer = -1;
		public int CheckInTrigger = -1;

		public string AppointmentTrigger;

		public DateTime? DateTimeTrigger;
		public List<int> Stack;

		public int BailOutCounter;

		/// <summary>
		/// One static serializer is shared by ToXml and FromXml, so it is built only once per
		/// process.
		/// </summary>
		static readonly XmlSerializer _serializer = new XmlSerializer(typeof(CRMProgramState));

		public string ToXml()
		{
			using (var writer = new StringWriter())
			{
				writer.NewLine = Environment.NewLine;
				// The XML serializer writes the public fields and properties: Status, the pointer,
				// the triggers, the stack and the counter.
				_serializer.Serialize(writer, this);
				return writer.ToString();
			}
		}

		public static CRMProgramState FromXml(string xml)
		{
			// Null or empty XML yields null rather than a default state.
			return string.IsNullOrEmpty(xml) ? null : (CRMProgramState) _serializer.Deserialize(new StringReader(xml));
		}

		/// <summary>
		/// The stack is copied so the clone can be changed without affecting the original; a null
		/// stack makes this throw.
		/// </summary>
		public CRMProgramState Clone()
		{
			return new CRMProgramState
			{
				ProgramPointer = ProgramPointer,
				CheckInTrigger = CheckInTrigger,
				AppointmentTrigger = AppointmentTrigger,
				DateTimeTrigger = DateTimeTrigger,
				Stack = new List<int>(Stack),
				BailOutCounter = BailOutCounter,
				Status = Status
			};
		}
	}

	/// <summary>
	/// Holds which external system manages member records and whether it manages them exclusively,
	/// stored as global properties.
	/// </summary>
	public class CustomerAdministrationSystem
	{
		/// <summary>
		/// Reads the stored properties at once, so EvmeVioApplication.Instance must already exist
		/// when this object is created.
		/// </summary>
		internal CustomerAdministrationSystem()
		{
			LoadData();
		}

		/// <summary>
		/// Both global properties are written before the cached values change. bool.ToString gives
		/// "True" or "False", which bool.Parse in LoadData reads back.
		/// </summary>
		public void SetCustomerAdministrationSystem(string id, bool exclusive)
		{
			EvmeVioApplication.Instance.SetGlobalProperty("CustomerAdministrationSystem", id);
			EvmeVioApplication.Instance.SetGlobalProperty("CustomerAdministrationExclusive", exclusive.ToString());

			CurrentSystemId = id;
			IsCurrentSystemExclusive = exclusive;
		}

		/// <summary>
		/// Clears the setting only when the given id is the current system.
		/// </summary>
		public void RemoveCurrentSystem(string id)
		{
			// Example: with "A" current, RemoveCurrentSystem("B") changes nothing. An empty id
			// while none is set rewrites both properties as empty and false.
			if (CurrentSystemId == id)
				SetCustomerAdministrationSystem(string.Empty, false);
		}

		void LoadData()
		{
			CurrentSystemId = EvmeVioApplication.Instance.GetGlobalProperty("CustomerAdministrationSystem") ?? string.Empty;
			var exclusive = EvmeVioApplication.Instance.GetGlobalProperty("CustomerAdministrationExclusive") ?? string.Empty;

			// A missing flag counts as exclusive; any value other than true or false makes
			// bool.Parse throw.
			IsCurrentSystemExclusive = string.IsNullOrEmpty(exclusive) || bool.Parse(exclusive);
		}

		public string CurrentSystemId { get; private set; }
		public bool IsCurrentSystemExclusive { get; private set; }

		/// <summary>
		/// An empty or null id means that no external system is set.
		/// </summary>
		public bool IsAdministrationSystemAvailable => !string.IsNullOrEmpty(CurrentSystemId);
		/// <summary>
		/// Local edits are allowed when no external system is set or when the set system is not
		/// exclusive; this reads the application-wide instance, not this object.
		/// </summary>
		public bool LocalChangesAreAllowed => !EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.IsAdministrationSystemAvailable ||
											(EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.IsAdministrationSystemAvailable &&
											 !EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.IsCurrentSystemExclusive);
	}
}
