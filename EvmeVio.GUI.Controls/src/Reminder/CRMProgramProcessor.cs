/*
 * Runs a small per-customer command program, chosen through the customer's CRM category, and turns
 * the commands that fire into reminder objects. ProcessCRMProgram calls ProcessCustomer
 * repeatedly. ProcessCustomer reads the command at CRMProgramState.ProgramPointer, checks whether
 * the triggers armed for it have fired, and dispatches to the event, category-switch or jump
 * handlers. Those handlers move the pointer, call PrepareNewCommand to arm the next command's
 * triggers and save the customer, and often call ProcessCustomer again recursively. All progress
 * lives in the customer's CRMProgramState (pointer, status, trigger fields, call stack,
 * BailOutCounter), so each run continues where the last one stopped, and BailOutCounter bounds
 * both the outer loop and the recursion.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using log4net;

namespace EvmeVio.GUI.Controls.Reminder {
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public static class CRMProgramProcessor {

        static void Configure() {
            var instance = CRMProgramConfiguration.Instance;
        }

        /// <summary>
        /// Restarts a run for one customer and collects every reminder it yields. A missing state
        /// gets pointer -1, so ProcessCustomer moves it to command 0 and arms that command's
        /// triggers. Status init and a zero BailOutCounter are set on every call, so the loop
        /// starts however the last run ended.
        /// </summary>
        public static List<ProgramReminderObject> ProcessCRMProgram(int dbSession, Customer customer) {
            var result = new List<ProgramReminderObject>();
            if (customer.CRMInformation.CRMProgramState == null) {
                customer.CRMInformation.CRMProgramState = new CRMProgramState() {
                    ProgramPointer = -1
                };
            }
            customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.init;
            customer.CRMInformation.CRMProgramState.BailOutCounter = 0; // Reset BailOut counter
            // The loop ends when a command waits for its triggers, the program ends, or 100 passes
            // have been made. A BailOut status alone does not stop it, but BailOut is only
            // reported once the counter is past 100, which also fails the last condition. Example:
            // on pass 100 the counter is 100; a Goto in that pass raises it to 101 through
            // CheckBailout, BailOut is returned and added, and the loop exits.
            while (customer.CRMInformation.CRMProgramState.Status != CRMProgramStatus.WaitingForTrigger && customer.CRMInformation.CRMProgramState.Status != CRMProgramStatus.End && customer.CRMInformation.CRMProgramState.BailOutCounter < 100) {
                customer.CRMInformation.CRMProgramState.BailOutCounter++;
                CRMProgramResult reminders = ProcessCustomer(dbSession, customer);
                // Waiting, ending and plain jumps return Nothing and produce no reminder.
                if (reminders.ReminderType != CRMProgramSchemeReminderTypes.Nothing) {
                    result.Add(new ProgramReminderObject(reminders, customer));
                }
            }
            // Saves the state once after the loop; PrepareNewCommand also saves each time it arms
            // a command.
            customer.UpdateDbEntry(dbSession, Customer.SyncDirective.NoSyncNeeded);
            return result;
        }

        /// <summary>
        /// Carries out the command at the current pointer, or records that the program waits or has
        /// ended, and returns one result. The jump and category handlers call back into it, so one
        /// call can run several commands in a row.
        /// </summary>
        public static CRMProgramResult ProcessCustomer(int dbSession, Customer customer) {
            if (CRMProgramConfiguration.Instance == null) {
                return QuitProgramReturnNothing(customer);
            }
            if (customer.CRMInformation.CRMProgramState == null) {
                customer.CRMInformation.CRMProgramState = new CRMProgramState();
            }
            var customerCategory = EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);
            // Without a category or program id the state is replaced by a new CRMProgramState and
            // the program ends.
            if (customerCategory == null || string.IsNullOrEmpty(customerCategory.CRMProgramID)) {
                // No Program Found or No Program Configured
                customer.CRMInformation.CRMProgramState = new CRMProgramState();
                return QuitProgramReturnNothing(customer);
            }
            var programPointer = customer.CRMInformation.CRMProgramState.ProgramPointer;
            var crmProgram = CRMProgramConfiguration.GetCRMProgram(customerCategory.CRMProgramID);
            // A pointer past the last command ends the program, which is where running off the end
            // after the final command arrives.
            if (crmProgram == null || crmProgram.CRMCommands.Count == 0 || programPointer >= crmProgram.CRMCommands.Count) {
                return QuitProgramReturnNothing(customer);
            }
            // Checked before any command runs, so deep recursion stops here and reports BailOut
            // with the program's display name.
            if (BailOut(customer.CRMInformation.CRMProgramState.BailOutCounter)) {
                customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.BailOut;
                return new CRMProgramResult(CRMProgramSchemeReminderTypes.BailOut, crmProgram.DisplayName);
            }
            // A negative pointer marks a fresh start: the program begins at index 0 and that
            // command's triggers are armed before it is evaluated. A first command with armed
            // triggers therefore normally waits, while an Immidiate one runs at once.
            if (programPointer < 0) {
                customer.CRMInformation.CRMProgramState.ProgramPointer = 0;
                customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.init;
                PrepareNewCommand(dbSession, customer, crmProgram);
            }
            if (customer.CRMInformation.CRMProgramState.ProgramPointer >= crmProgram.CRMCommands.Count) {
                return QuitProgramReturnNothing(customer);
            }
            var crmCommand = crmProgram.CRMCommands[customer.CRMInformation.CRMProgramState.ProgramPointer];
            if (crmCommand.CommandType == CRMProgramCommandTypes.END) {
                return QuitProgramReturnNothing(customer);
            }

            // Both checks run before the condition so their results can be passed to
            // CheckIfEventIsTriggered.
            var checkInTrigger = CheckInCountReached(customer);
            var timeTrigger = TimeTriggerReached(customer);
            // Any fired trigger, or an Immidiate command, lets the command run; whether it counts
            // as triggered depends on its own trigger type. Example: a
            // TriggeredIfCheckInCountReachedInTime command whose date passed first enters here
            // through timeTrigger, but eventTrigger is false, so it runs its not-triggered path (a
            // Branch would take OnFailGoto).
            if (AppointmentTriggered(customer) || checkInTrigger || timeTrigger || crmCommand.TriggerType == CRMProgramTriggerTypes.Immidiate) {
                var eventTrigger = CheckIfEventIsTriggered(crmCommand.TriggerType, timeTrigger, checkInTrigger, customer.CRMInformation.CRMProgramState.AppointmentTrigger);
                customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.NextCommand;
                switch (crmCommand.CommandType) {
                    case CRMProgramCommandTypes.RaiseEvent:
                        return ProcessEventCommand(dbSession, customer, crmProgram, crmCommand, eventTrigger);
                    case CRMProgramCommandTypes.SwitchCategoryCRMScheduleOrProgram:
                        // A category switch calls ProcessCustomer again without going through
                        // CheckBailout, so the counter is raised here to bound repeated switches.
                        customer.CRMInformation.CRMProgramState.BailOutCounter++;
                        return ProcessCRMChangeCommand(dbSession, customer, crmProgram, crmCommand, eventTrigger);
                    default:
                        // Land on next intended regular command
                        customer.CRMInformation.CRMProgramState.ProgramPointer++;
                        // The pointer is advanced before ProcessCommand. A Gosub therefore pushes
                        // the index after itself as its return address, and a Goto, Gosub or
                        // Return that did not trigger simply moves on to the next command.
                        return ProcessCommand(dbSession, customer, crmProgram, crmCommand, eventTrigger);
                }
            }
            // No trigger fired: this status stops the outer loop, and the armed triggers stay in
            // place for the next run.
            customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.WaitingForTrigger;
            return new CRMProgramResult(CRMProgramSchemeReminderTypes.Nothing);
        }

        /// <summary>
        /// The appointment trigger counts as fired only when AppointmentTrigger equals
        /// string.Empty. Null, as set by ClearTriggers and most trigger types, never fires.
        /// </summary>
        static bool AppointmentTriggered(Customer customer) {
            return (customer.CRMInformation.CRMProgramState.AppointmentTrigger == string.Empty);
        }

        /// <summary>
        /// Fires once the current time is past the stored moment; null means no time trigger is
        /// armed.
        /// </summary>
        static bool TimeTriggerReached(Customer customer) {
            return (customer.CRMInformation.CRMProgramState.DateTimeTrigger != null && customer.CRMInformation.CRMProgramState.DateTimeTrigger.Value < DateTime.Now);
        }

        /// <summary>
        /// Status End stops the loop in ProcessCRMProgram.
        /// </summary>
        static CRMProgramResult QuitProgramReturnNothing(Customer customer) {
            customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.End;
            return new CRMProgramResult(CRMProgramSchemeReminderTypes.Nothing);
        }

        /// <summary>
        /// Handles Branch, Gosub, Goto and Return; any other type yields Nothing, with the pointer
        /// already advanced by the caller. Targets are reduced by one: OnSuccessGoto 3 puts the
        /// pointer at index 2.
        /// </summary>
        static CRMProgramResult ProcessCommand(int dbSession, Customer customer, CRMProgramScheme crmProgram, CRMProgramCommand command, bool triggered) {
            switch (command.CommandType) {
                // Branch only moves the pointer and returns Nothing without arming triggers. The
                // caller's loop continues because the status is NextCommand.
                case CRMProgramCommandTypes.Branch:
                    // Both targets are reduced by one, like the other jump commands.
                    customer.CRMInformation.CRMProgramState.ProgramPointer = triggered ? command.OnSuccessGoto - 1 : command.OnFailGoto - 1;
                    break;
                case CRMProgramCommandTypes.Gosub:
                    if (triggered) {
                        if (CheckBailout(ref customer)) {
                            return new CRMProgramResult(CRMProgramSchemeReminderTypes.BailOut, crmProgram.DisplayName);
                        }
                        // Clears the jumping command's triggers; PrepareNewCommand then arms the
                        // target's triggers when the pointer lies inside the program.
                        ClearTriggers(customer.CRMInformation.CRMProgramState);
                        // Pushes the pointer, which already indexes the command after the Gosub,
                        // so a later Return resumes there.
                        PushStatus(customer);
                        customer.CRMInformation.CRMProgramState.ProgramPointer = command.OnSuccessGoto - 1;
                        PrepareNewCommand(dbSession, customer, crmProgram);
                        return ProcessCustomer(dbSession, customer);
                    }
                    break;
                case CRMProgramCommandTypes.Goto:
                    if (triggered) {
                        if (CheckBailout(ref customer)) {
                            return new CRMProgramResult(CRMProgramSchemeReminderTypes.BailOut, crmProgram.DisplayName);
                        }
                        ClearTriggers(customer.CRMInformation.CRMProgramState);
                        customer.CRMInformation.CRMProgramState.ProgramPointer = command.OnSuccessGoto - 1;
                        PrepareNewCommand(dbSession, customer, crmProgram);
                        return ProcessCustomer(dbSession, customer);
                    }
                    break;
                case CRMProgramCommandTypes.Return:
                    if (triggered) {
                        // Return pops its address before the bail-out check. With an empty or
                        // missing stack, PullStatus restarts the program at index 0.
                        PullStatus(customer);
                        if (CheckBailout(ref customer)) {
                            return new CRMProgramResult(CRMProgramSchemeReminderTypes.BailOut, crmProgram.DisplayName);
                        }
                        PrepareNewCommand(dbSession, customer, crmProgram);
                        return ProcessCustomer(dbSession, customer);
                    }
                    break;
                default:
                    return new CRMProgramResult(CRMProgramSchemeReminderTypes.Nothing);
            }
            return new CRMProgramResult(CRMProgramSchemeReminderTypes.Nothing);
        }

        /// <summary>
        /// Adds one to BailOutCounter and marks BailOut once the counter exceeds 100. Every Gosub,
        /// Goto and Return that fires passes through here before recursing.
        /// </summary>
        private static bool CheckBailout(ref Customer customer) {
            customer.CRMInformation.CRMProgramState.BailOutCounter++;
            if (BailOut(customer.CRMInformation.CRMProgramState.BailOutCounter)) {
                customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.BailOut;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the disarmed values: null appointment and time triggers, and -1 check-ins, which
        /// CheckInCountReached treats as off.
        /// </summary>
        private static void ClearTriggers(CRMProgramState crmProgramState) {
            crmProgramState.AppointmentTrigger = null;
            crmProgramState.CheckInTrigger = -1;
            crmProgramState.DateTimeTrigger = null;
        }

        /// <summary>
        /// Limit shared by ProcessCustomer and CheckBailout: 101 or more means bail out. The outer
        /// loop stops after 100 passes, so only increments made inside a pass (CheckBailout,
        /// category switches) can reach it.
        /// </summary>
        static bool BailOut(int bailOutCounter) {
            // Ok, this can also be a deep circle back!
            return bailOutCounter > 100;
        }

        /// <summary>
        /// Takes the last pushed pointer off the end of Stack, so nested Gosubs return in reverse
        /// order. A null or empty stack sends the program to index 0 instead.
        /// </summary>
        private static void PullStatus(Customer customer) {
            var crmStack = customer.CRMInformation.CRMProgramState.Stack;
            if (crmStack == null) {
                customer.CRMInformation.CRMProgramState.ProgramPointer = 0;
                return;
            }
            if (crmStack.Count < 1) {
                customer.CRMInformation.CRMProgramState.ProgramPointer = 0;
                return;
            }
            var last = crmStack[crmStack.Count - 1];
            customer.CRMInformation.CRMProgramState.ProgramPointer = last;
            crmStack.RemoveAt(crmStack.Count - 1);
        }

        private static void PushStatus(Customer customer) {
            customer.CRMInformation.CRMProgramState.Stack.Add(customer.CRMInformation.CRMProgramState.ProgramPointer);
        }

        /// <summary>
        /// Only NewCategoryEvent commands change anything; other event types call ProcessCustomer
        /// again with the pointer unchanged.
        /// </summary>
        static CRMProgramResult ProcessCRMChangeCommand(int dbSession, Customer customer, CRMProgramScheme crmProgram, CRMProgramCommand command, bool triggered) {
            if (command.EventType == CRMProgramSchemeReminderTypes.NewCategoryEvent) {
                if (triggered) {
                    var oldCategory = EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);
                    // EventParameters holds the new category id.
                    customer.CRMInformation.CRMCategoryId = command.EventParameters;
                    if (EvmeVioApplication.Instance.TrackDatabase) {
                        ApplicationHelperTools.SvensDebugs("CRMProgramProcessor: Set CategoryID to'" + command.EventParameters + "' for " + customer.GivenName + " " + customer.Name);
                    }
                    var newCategory = EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);

                    // The null-conditional access treats a missing category like one without a
                    // program id. Switching between two categories that run the same program keeps
                    // the current state and just moves to the next command.
                    if (oldCategory?.CRMProgramID != newCategory?.CRMProgramID) {
                        // Reset Program!
                        customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.init;
                        CRMProgramScheme newProgram = null;
                        // With a new program, the state is replaced, keeping only BailOutCounter
                        // so the limit holds across switches, and the new program starts at index
                        // 0. If the new category has no program, control falls through, and the
                        // next ProcessCustomer call finds none and ends.
                        if (newCategory != null && !string.IsNullOrEmpty(newCategory.CRMProgramID)) {
                            newProgram = CRMProgramConfiguration.GetCRMProgram(newCategory.CRMProgramID);
                            customer.CRMInformation.CRMProgramState = new CRMProgramState() {
                                BailOutCounter = customer.CRMInformation.CRMProgramState.BailOutCounter, // KEEP!  may be pretty old!
                            };
                            customer.CRMInformation.CRMProgramState.ProgramPointer = 0;
                            PrepareNewCommand(dbSession, customer, newProgram);
                            return ProcessCustomer(dbSession, customer);
                        }
                    }
                }
                // Land on next intended regular command
                customer.CRMInformation.CRMProgramState.ProgramPointer++;
                // Not triggered, or the same program: continue with the next command of the
                // current program.
                PrepareNewCommand(dbSession, customer, crmProgram);
                return ProcessCustomer(dbSession, customer);
            }
            return ProcessCustomer(dbSession, customer);
        }

        /// <summary>
        /// Advances the pointer, then clones the state before PrepareNewCommand overwrites its
        /// trigger fields with those of the next command. The result therefore carries the event
        /// command's trigger values together with the advanced pointer. Only a triggered event
        /// yields a reminder; otherwise the program moves on silently.
        /// </summary>
        static CRMProgramResult ProcessEventCommand(int dbSession, Customer customer, CRMProgramScheme crmProgram, CRMProgramCommand command, bool eventTriggered) {
            // Land on next intended regular command
            customer.CRMInformation.CRMProgramState.ProgramPointer++;
            var crmState = customer.CRMInformation.CRMProgramState.Clone();
            PrepareNewCommand(dbSession, customer, crmProgram);
            if (eventTriggered) {
                return new CRMProgramResult(command, crmState);
            }
            return new CRMProgramResult(CRMProgramSchemeReminderTypes.Nothing);
        }

        /// <summary>
        /// Arms the triggers for the command at the pointer and saves the customer. A missing or
        /// empty program arms from a synthetic END command instead. A negative or past-the-end
        /// pointer returns without arming or saving, and the past-the-end case is logged as a
        /// warning.
        /// </summary>
        static void PrepareNewCommand(int dbSession, Customer customer, CRMProgramScheme crmProgram) {
            if (crmProgram == null || crmProgram.CRMCommands.Count == 0) {
                PrepareTriggers(customer, customer.CRMInformation.CRMProgramState, new CRMProgramCommand(CRMProgramCommandTypes.END, "Empty Program"));
                customer.UpdateDbEntry(dbSession, Customer.SyncDirective.NoSyncNeeded);
                return;
            }

            customer.CRMInformation.CRMProgramState.Status = CRMProgramStatus.NextCommand;
            var crmState = customer.CRMInformation.CRMProgramState;
            if (crmState.ProgramPointer < 0) {
                return;
            }
            if (crmState.ProgramPointer >= crmProgram.CRMCommands.Count) {
                LogManager.GetLogger(typeof(CRMProgramProcessor)).Warn("Trying to fetch behind last line! ProgramPointer=" + crmState.ProgramPointer + " for " + customer.GivenName + " " + customer.Name + " STATUS " + (customer.CRMInformation.CRMProgramState.Status).ToString());
                return;
            }
            var crmCommand = crmProgram.CRMCommands[crmState.ProgramPointer];
            LogManager.GetLogger(typeof(CRMProgramProcessor)).Debug("Prepare " + crmCommand.CommandToText + ", for " + customer.GivenName + " " + customer.Name + " STATUS " + (customer.CRMInformation.CRMProgramState.Status).ToString());

            if (crmCommand.CommandType == CRMProgramCommandTypes.RaiseEvent) {
                PrepareTriggers(customer, crmState, crmCommand);
            } else {
                PrepareTriggers(customer, crmState, crmCommand);
            }
            customer.UpdateDbEntry(dbSession, Customer.SyncDirective.NoSyncNeeded);
        }

        /// <summary>
        /// Writes all three trigger fields for the command's trigger type, setting unused ones to
        /// null or -1. Absolute types take TriggerCheckInCount as the target. The other check-in
        /// types add it to the customer's current check-in count, or use it alone when that count
        /// is null. Example: 7 check-ins and TriggerCheckInCount 3 give a target of 10.
        /// </summary>
        private static void PrepareTriggers(Customer customer, CRMProgramState programState, CRMProgramCommand command) {
            switch (command.TriggerType) {
                case CRMProgramTriggerTypes.AbsoluteCheckInCountTrigger:
                    programState.DateTimeTrigger = null;
                    programState.CheckInTrigger = command.TriggerCheckInCount;
                    programState.AppointmentTrigger = null;
                    break;
                case CRMProgramTriggerTypes.AbsoluteCheckInCountTriggerWithTimeOut:
                    programState.CheckInTrigger = command.TriggerCheckInCount;
                    // Date targets drop the time of day: TimeSpan 14 gives midnight at the start
                    // of the day 14 days ahead, and TimeTriggerReached fires from that midnight
                    // on.
                    programState.DateTimeTrigger = DateTime.Now.AddDays(command.TimeSpan).Date;
                    programState.AppointmentTrigger = null;
                    break;
                case CRMProgramTriggerTypes.CheckInCountTriggered:
                    programState.DateTimeTrigger = null;
                    var checkInCount = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(customer)?.Length;
                    programState.CheckInTrigger = checkInCount == null ? command.TriggerCheckInCount : checkInCount.Value + command.TriggerCheckInCount;
                    programState.AppointmentTrigger = null;
                    break;
                case CRMProgramTriggerTypes.TriggeredIfCheckInCountReachedInTime:
                    checkInCount = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(customer)?.Length;
                    programState.CheckInTrigger = checkInCount == null ? command.TriggerCheckInCount : checkInCount.Value + command.TriggerCheckInCount;
                    programState.DateTimeTrigger = DateTime.Now.AddDays(command.TimeSpan).Date;
                    programState.AppointmentTrigger = null;
                    break;
                case CRMProgramTriggerTypes.TestCheckInCountOnTriggerDate:
                    checkInCount = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(customer)?.Length;
                    programState.CheckInTrigger = (checkInCount == null) ? command.TriggerCheckInCount : checkInCount.Value + command.TriggerCheckInCount;
                    programState.DateTimeTrigger = DateTime.Now.AddDays(command.TimeSpan).Date;
                    programState.AppointmentTrigger = null;
                    break;
                case CRMProgramTriggerTypes.TimeTriggered:
                    programState.CheckInTrigger = -1;
                    programState.DateTimeTrigger = DateTime.Now.AddDays(command.TimeSpan).Date;
                    programState.AppointmentTrigger = null;
                    break;
                case CRMProgramTriggerTypes.WaitForAnyTrigger:
                    checkInCount = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(customer)?.Length;
                    programState.CheckInTrigger = checkInCount == null ? command.TriggerCheckInCount : checkInCount.Value + command.TriggerCheckInCount;
                    programState.DateTimeTrigger = DateTime.Now.AddDays(command.TimeSpan).Date;
                    programState.AppointmentTrigger = command.AppointmentType; // This Word is used as a trigger marker
                    break;
                case CRMProgramTriggerTypes.WaitForAppointmentOrCheckin:
                    checkInCount = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(customer)?.Length;
                    programState.CheckInTrigger = checkInCount == null ? command.TriggerCheckInCount : checkInCount.Value + command.TriggerCheckInCount;
                    programState.AppointmentTrigger = command.AppointmentType; // This Word is used as a trigger marker
                    programState.DateTimeTrigger = null;
                    break;
                case CRMProgramTriggerTypes.WaitForAppointmentOrTimespan:
                    programState.DateTimeTrigger = DateTime.Now.AddDays(command.TimeSpan).Date;
                    programState.AppointmentTrigger = command.AppointmentType; // This Word is used as a trigger marker
                    programState.CheckInTrigger = -1;
                    break;
                // Immidiate and any other type arm nothing; ProcessCustomer runs Immidiate
                // commands by their type alone.
                default:
                    programState.CheckInTrigger = -1;
                    programState.DateTimeTrigger = null;
                    programState.AppointmentTrigger = null;
                    break;
            }
        }

        /// <summary>
        /// Decides whether a command that was let through counts as triggered for its own type.
        /// ProcessCustomer calls this only after some trigger fired, so false means the command
        /// runs its not-triggered path. Example: for WaitForAppointmentOrTimespan, a passed date
        /// alone gives false.
        /// </summary>
        static bool CheckIfEventIsTriggered(CRMProgramTriggerTypes triggerType, bool timeTrigger, bool checkInTrigger, string appointmentType) {
            switch (triggerType) {
                case CRMProgramTriggerTypes.Immidiate:
                    return true;

                case CRMProgramTriggerTypes.TimeTriggered:
                    return timeTrigger;

                case CRMProgramTriggerTypes.CheckInCountTriggered:
                    return checkInTrigger;

                case CRMProgramTriggerTypes.TestCheckInCountOnTriggerDate:
                    return checkInTrigger;

                case CRMProgramTriggerTypes.TriggeredIfCheckInCountReachedInTime:
                    // True only when the check-in target is met and the date has not yet passed.
                    return checkInTrigger && !timeTrigger;

                case CRMProgramTriggerTypes.AbsoluteCheckInCountTrigger:
                    return checkInTrigger;

                case CRMProgramTriggerTypes.AbsoluteCheckInCountTriggerWithTimeOut:
                    return checkInTrigger;

                case CRMProgramTriggerTypes.WaitForAppointmentOrTimespan:
                    return appointmentType == string.Empty;

                case CRMProgramTriggerTypes.WaitForAppointmentOrCheckin:
                    return appointmentType == string.Empty;

                case CRMProgramTriggerTypes.WaitForAnyTrigger:
                    return (timeTrigger || checkInTrigger || appointmentType == string.Empty);

                default:
                    return false;
            }
        }

        /// <summary>
        /// Reports whether the current check-in count meets CheckInTrigger. A value of -1, a
        /// missing state or a null count from GetCheckInsForCustomer gives false. Example: a target
        /// of 10 with 10 check-ins fires.
        /// </summary>
        static bool CheckInCountReached(Customer customer) {
            if (customer == null || customer.CRMInformation.CRMProgramState == null) {
                return false;
            }
            var checkInCountTrigger = customer.CRMInformation.CRMProgramState.CheckInTrigger;
            if (checkInCountTrigger == -1) {
                return false;
            }
            var checkIns = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(customer)?.Length;
            return (checkIns != null && checkIns >= checkInCountTrigger);
        }
    }
}
