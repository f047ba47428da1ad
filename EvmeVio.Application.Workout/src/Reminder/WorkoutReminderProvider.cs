/*
 * Gathers reminder entries for a set of customers into one list. For each customer, CreateItems
 * first adds training-feedback reminders from two feedback sources when the customer's category
 * asks for them. ProcessCustomer then adds a follow-up or first-workout reminder, plus reminders
 * for the starts and ends of stored workout periods. Every helper appends to the same list passed
 * down from CreateItems. The date windows come from ReminderConfig settings counted in weeks
 * around the current day, so results depend on the clock at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.Workout.Feedback;
using EvmeVio.GUI.Controls.Reminder;
using EvmeVio.Localization;
using ReminderConfig = EvmeVio.Application.Configuration.ReminderConfig;

namespace EvmeVio.Application.Workout.Reminder
{
    public class WorkoutReminderProvider : IReminderProvider
    {
        #region Helper Methods

        /// <summary>
        /// Returns true when refDate must be dropped: outside fromDate..toDate, before today while
        /// expired reminders are hidden, or later than now while upcoming ones are hidden. Example:
        /// with ShowExpired off, yesterday is dropped even when fromDate lies two weeks back.
        /// </summary>
        private static bool FilterDateRanges(DateTime fromDate, DateTime toDate, DateTime refDate)
        {
            if (refDate < fromDate || 
                refDate > toDate ||
                (refDate < DateTime.Now.Date && !ReminderConfig.Config.ShowExpired) ||
                (refDate > DateTime.Now && !ReminderConfig.Config.ShowBeforeExpires))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike FilterDateRanges this returns true when the date is kept. Example: with
        /// WeeksBeforeExpires = 2, any date after today + 14 days is rejected, and while
        /// ShowBeforeExpires is off any date after now.
        /// </summary>
        private static bool DateInRange(DateTime targetDate)
        {
            var td = DateTime.Now.Date.AddDays(ReminderConfig.Config.WeeksBeforeExpires * 7);
            if (targetDate > td || (!ReminderConfig.Config.ShowBeforeExpires && targetDate > DateTime.Now))
            {
                return false;
            }

            DateTime fd;
            // The lower bound is today's midnight when expired reminders are hidden. Otherwise it
            // is now minus WeeksAfterExpired weeks, not truncated to the day, so the time of day
            // shifts that bound.
            if(!ReminderConfig.Config.ShowExpired)
            {
                fd = DateTime.Now.Date;
            }
            else
            {
                fd = DateTime.Now.AddDays(ReminderConfig.Config.WeeksAfterExpired * (-7));
            }
            if (targetDate < fd)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IReminderProvider Members

        /// <summary>
        /// For each customer, feedback reminders are appended before workout and period reminders,
        /// and the items come back in that order.
        /// </summary>
        public IReminderItem[] CreateItems(int dbSession, Customer[] customers)
        {
            var items = new List<IReminderItem>();
            var tfService = new TrainingFeedbackService();

            // Both bounds are midnights computed once per call. With WeeksAfterExpired 2 and
            // WeeksBeforeExpires 1, the window runs from 14 days before today to 7 days after, and
            // any time later than midnight on that last day falls outside.
            var fromDate = DateTime.Now.Date.AddDays(ReminderConfig.Config.WeeksAfterExpired * (-7));
            var toDate = DateTime.Now.Date.AddDays(ReminderConfig.Config.WeeksBeforeExpires * 7);

            foreach (var customer in customers)
            {  
                // The null-conditional chain treats a missing CRM record or category as false, so
                // such customers get no feedback reminders.
                if (customer.CRMInformation?.Category?.ShowTrainingFeedbackReminder == true)
                {
                    CreateLanvaRio2FeedbackItems(dbSession, items, tfService, customer);
                    CreateLanvaRio3FeedbackItems(dbSession, items, fromDate, toDate, customer);
                }

                // Runs for every customer, whether or not feedback reminders were added.
                ProcessCustomer(dbSession, customer, fromDate, toDate, items);
            }
            return items.ToArray();
        }

        private static void CreateLanvaRio3FeedbackItems(int dbSession, List<IReminderItem> items, DateTime fromDate, DateTime toDate, Customer customer)
        {
            var feedBack = SyncServices.TrainingFeedback.TrainingFeedbackService.Instance.GetFeedBackDataForCustomer(customer, fromDate, toDate, dbSession);
            // Sorting newest first makes index 0 the latest feedback inside the window, and at
            // most one item is added. A null result or an empty list adds nothing.
            feedBack?.Sort((tf1, tf2) => tf2.Timestamp.CompareTo(tf1.Timestamp));
            if (feedBack?.Count > 0)
            {
                items.Add(new WorkoutFeedbackReminderItem(null, customer, feedBack[0].Timestamp, feedBack[0].FeedbackId));
            }

        }

        private static void CreateLanvaRio2FeedbackItems(int dbSession, List<IReminderItem> items, TrainingFeedbackService service, Customer customer)
        {
            // Only the single most recent feedback is requested, so at most one item is added,
            // dated at its TrainedOn value.
            var samples = new List<TrainingFeedback>(service.GetLastFeebacksByCustomer(dbSession, customer, 1));
            if (samples.Count != 0)
            {
                TrainingFeedback sample = samples[0];
                items.Add(new WorkoutFeedbackReminderItem(null, customer, sample.TrainedOn, sample.ApiTrainingId));
            }

        }

        private static void ProcessCustomer(int dbSession, Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
        {
            var cat = String.IsNullOrEmpty(customer.CRMInformation.CRMCategoryId) || customer.CRMInformation.CRMCategoryId.ToLower() == "default" ? null : EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);

            // When a workout exists but following reminders are off, control falls through to the
            // first-workout branch.
            if (customer.CRMInformation.ShowAnyWorkoutReminder)
            {
                var workout = GetLongestLivingWorkout(dbSession, customer);
                if (workout != null && customer.CRMInformation.ShowFollowingWorkoutReminder)
                {
                    if(!CreateWorkoutItem(dbSession, workout, fromDate, toDate, customer, items))
                    {
                        CreateWorkoutItem(dbSession, workout, fromDate, toDate, customer, items);
                    }
                } 
                else if (customer.CRMInformation.ShowFirstWorkoutReminder)
                {
                    CreateFirstWorkoutItem(dbSession, customer, fromDate, toDate, items);
                }
            }

            // Loads every period stored for this customer; a null result from the data layer
            // counts as no periods.
            var workoutPeriods = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutPeriodData), "CustomerId='"+customer.Internal.InternalId+"'", null);
            var wpList = new List<WorkoutPeriodData>();
            if (workoutPeriods != null)
            {
                wpList.AddRange(workoutPeriods.Cast<WorkoutPeriodData>());
            }
            // Newest start dates first, so items for later periods are appended before those for
            // earlier ones.
            wpList.Sort(delegate(WorkoutPeriodData periodA, WorkoutPeriodData periodB)
                            {
                                return periodB.StartDate.CompareTo(periodA.StartDate);
                            });

            foreach (var period in wpList)
            {
                // A period qualifies only when its type is Makro, Meso or Mikro and that kind is
                // enabled in ReminderConfig; any other type is ignored.
                if ((ReminderConfig.Config.ShowMacroPeriods && (PeriodTypes)period.PeriodType == PeriodTypes.Makro)
                    || (ReminderConfig.Config.ShowMesoPeriods && (PeriodTypes)period.PeriodType == PeriodTypes.Meso)
                    || (ReminderConfig.Config.ShowMicroPeriods && (PeriodTypes)period.PeriodType == PeriodTypes.Mikro))
                {
                    // Start and end are checked separately, so one period can yield two items; the
                    // end reminder is dated at the period's EndDate.
                    if (period.CreateStartReminder && DateInRange(period.StartDate))
                    {
                        // PeriodReminder and unknown types both use the overload without a date,
                        // which still dates the item at the period's StartDate.
                        switch (period.StartReminderType)
                        {
                            case PeriodReminderTypes.PeriodReminder:
                                CreatePeriodItem(dbSession, customer, period, ref items); break;
                            case PeriodReminderTypes.UserDefinedReminder:
                                CreatePeriodItem(dbSession, period.StartDate, customer, period, period.UserStartReminderTitle, ref items); break;
                            case PeriodReminderTypes.CheckUpReminder:
                                CreateCheckupItem(dbSession, period.StartDate, customer, ref items); break;
                            case PeriodReminderTypes.WorkoutReminder:
                                CreateWorkoutItemFromPeriod(dbSession, period.StartDate, customer, items); break;
                            default:
                                CreatePeriodItem(dbSession, customer, period, ref items); break;
                        }
                    }
                    if (period.CreateEndReminder && DateInRange(period.EndDate))
                    {
                        switch (period.EndReminderType)
                        {
                            case PeriodReminderTypes.PeriodReminder:
                                // Unlike the start branch, PeriodReminder and the default case
                                // pass EndDate explicitly, so the item is dated at the period end.
                                CreatePeriodItem(dbSession, period.EndDate, customer, period, ref items); break;
                            case PeriodReminderTypes.UserDefinedReminder:
                                CreatePeriodItem(dbSession, period.EndDate, customer, period, period.UserEndReminderTitle, ref items); break;
                            case PeriodReminderTypes.CheckUpReminder:
                                CreateCheckupItem(dbSession, period.EndDate, customer, ref items); break;
                            case PeriodReminderTypes.WorkoutReminder:
                                CreateWorkoutItemFromPeriod(dbSession, period.EndDate, customer, items); break;
                            default:
                                CreatePeriodItem(dbSession, period.EndDate, customer, period, ref items); break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Picks the workout with the latest EndDate; on a tie the earlier entry in the loaded list
        /// is kept.
        /// </summary>
        private static Workout GetLongestLivingWorkout(int dbSession, Customer customer)
        {
            var list = new List<Workout>(Workout.LoadAllFromDb(dbSession, customer.Internal.InternalId));

            if (list == null || list.Count == 0)
            {
                return null;
            }

            Workout retWorkout = list[0];
            foreach (var workout in list)
            {
                if (workout.EndDate > retWorkout.EndDate)
                {
                    retWorkout = workout;
                }
            }

            return retWorkout;
        }

        private static void CreateWorkoutItemFromPeriod(int dbSession, DateTime date, Customer customer, List<IReminderItem> items)
        {
            items.Add(new WorkoutReminderItem(null, customer, date, null));
        }

        private static void CreateCheckupItem(int dbSession, DateTime checkDate, Customer customer, ref List<IReminderItem> items)
        {
            customer.LoadThumbnail(dbSession);
            items.Add(new CheckReminderItem(CheckReminderItem.MarkAsPeriodReminderCheckup, customer, checkDate, null));
        }

        private static void CreatePeriodItem(int dbSession, Customer customer, WorkoutPeriodData workoutPeriod, ref List<IReminderItem> items)
        {
            customer.LoadThumbnail(dbSession);
            items.Add(new PeriodReminderItem(workoutPeriod.PeriodType, workoutPeriod.Title, workoutPeriod.Goal, null, customer, workoutPeriod.StartDate, null));
        }

        private static void CreatePeriodItem(int dbSession, DateTime date, Customer customer, WorkoutPeriodData workoutPeriod, ref List<IReminderItem> items)
        {
            customer.LoadThumbnail(dbSession);
            items.Add(new PeriodReminderItem(workoutPeriod.PeriodType, workoutPeriod.Title, workoutPeriod.Goal, null, customer, date, null));
        }

        /// <summary>
        /// The description argument replaces the period title, and the goal is left empty.
        /// </summary>
        private static void CreatePeriodItem(int dbSession, DateTime date, Customer customer, WorkoutPeriodData workoutPeriod, string description, ref List<IReminderItem> items)
        {
            customer.LoadThumbnail(dbSession);
            items.Add(new PeriodReminderItem(workoutPeriod.PeriodType, description, "", null, customer, date, null));
        }

        /// <summary>
        /// Dated at the day the customer record was created. Nothing is added when first-workout
        /// reminders are off or that day is filtered out by the configured window.
        /// </summary>
        private static void CreateFirstWorkoutItem(int dbSession, Customer customer, DateTime fromDate, DateTime toDate, List<IReminderItem> items)
        {
            var date = customer.Internal.Created.Date;
            if(!customer.CRMInformation.ShowFirstWorkoutReminder)
            {
                return;
            }

            if (FilterDateRanges(fromDate, toDate, date))
            {
                return;
            }


            customer.LoadThumbnail(dbSession);
            items.Add(new WorkoutReminderItem(null, customer, date, null));

                        
        }

        /// <summary>
        /// Returns true only when an item was added. The reminder falls on the day after the last
        /// workout occurrence, so a last session at 18:30 yields midnight of the following day. If
        /// that date is filtered out, the feedback check in CreateItemByFeedbackForWorkout decides
        /// instead.
        /// </summary>
        private static bool CreateWorkoutItem(int dbSession, Workout workout, DateTime fromDate, DateTime toDate, Customer customer, List<IReminderItem> items)
        {
            if (!customer.CRMInformation.ShowFollowingWorkoutReminder)
            {
                return false;
            }

            var workoutDate = workout.GetLastWorkoutOccurrence();
            var date = workoutDate.Date.AddDays(1);

            if (!FilterDateRanges(fromDate, toDate, date))
            {
                customer.LoadThumbnail(dbSession);
                items.Add(new WorkoutReminderItem(null, customer, date, null));
                return true;
            }
            
            return CreateItemByFeedbackForWorkout(dbSession, customer, items, workout);
        }

        /// <summary>
        /// Adds an item dated now only for a customer whose category is not default and enables
        /// training-feedback reminders.
        /// </summary>
        private static bool CreateItemByFeedbackForWorkout(int dbSession, Customer customer, List<IReminderItem> items, Workout workout)
        {
            if (String.IsNullOrEmpty(customer.CRMInformation.CRMCategoryId))
            {
                return false;
            }

            var cat = EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId);
            if (cat == null || (cat?.CategoryId == "default") || !cat.ShowTrainingFeedbackReminder)
            {
                return false;
            }

            const int noFeedbacksToLookAt = 5;
            const int thresshold = 15;

            // Looks at the latest five feedbacks for this customer and workout; fewer than five
            // returned adds nothing.
            var len = WorkoutManager.Instance.TrainingFeedback.GetLastFeebacksByCustomerAndWorkout(dbSession, customer, noFeedbacksToLookAt, workout).ToArray();
            if (len.Length < noFeedbacksToLookAt)
            {
                return false;
            }

            // Example: PercentOutOfRange values 10, 20, 20, 15 and 25 sum to 90 and average 18,
            // which exceeds the threshold and adds an item carrying 18. An average of exactly 15
            // adds nothing.
            double avg = len.Length == 0 ? 0 : (double)len.Sum(f => f.PercentOutOfRange) / (double)len.Length;
            if (avg <= thresshold)
            {
                return false;
            }

            customer.LoadThumbnail(dbSession);
            items.Add(new WorkoutReminderItem(null, customer, DateTime.Now, workout.Id, (int)Math.Round(avg, 0)));
            return true;

        }

        #endregion
    }
}
