using System;
using System.Globalization;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Data struct for storing all relevant data for CRM program on a per customer base.
    /// </summary>
    [Serializable]
    public class CRMInformation
    {
        /// <summary>
        /// Public fields are serialized directly. The two [NonSerialized] fields below are a lookup
        /// cache and are rebuilt after loading.
        /// </summary>
        public bool CheckInDenied = false;
        public string CheckInDenyReason;
        public Customer.CheckInRestrictionType CheckInRestriction;
        /// <summary>
        /// Was the contract finally cancelled?
        /// </summary>
        public bool ContractCancelled = false;
        /// <summary>
        /// Was the contract suspended?
        /// </summary>
        public bool ContractSuspended = false;
        /// <summary>
        /// Represents in which location the customer is registered (he can be moved between gyms)
        /// </summary>
        public string CRMLocationId;
        public EvmeVio.Application.CustomerRelationManagement.CRMProgramState CRMProgramState;
        /// <summary>
        /// Represents the default location id, in which the customer is registerd
        /// </summary>
        public string OriginalLocationId;
        
        public StandardProfileType StandardProfileFor;
        /// <summary>
        /// ValidFrom and ValidTill are stored as strings. The Set and Get wrappers convert through
        /// the CRM date helpers, so a minimum date round-trips as "".
        /// </summary>
        public string ValidFrom;
        [NonSerialized]
        private EvmeVio.Application.CustomerRelationManagement.CustomerCategory _category;
        [NonSerialized]
        private string CachedCategoryId;

        /// <summary>
        /// This property has only a setter, which writes ValidTill as "yyyy-MM-dd". Example: 2
        /// March gives "YYYY-03-02".
        /// </summary>
        public DateTime SetValidTill
        {
            set { ValidTill = DateTimeToCRMDateTimeString(value); }
        }

        public DateTime GetValidTill
        {
            get { return ParseCRMDateTimeString(ValidTill); }
        }

        public DateTime SetValidFrom
        {
            set { ValidFrom = DateTimeToCRMDateTimeString(value); }
        }

        public DateTime GetValidFrom
        {
            get { return ParseCRMDateTimeString(ValidFrom); }
        }

        public static string DateTimeToCRMDateTimeString(DateTime dateTime)
        {
            // A minimum date means "no date" and is stored as an empty string, which
            // ParseCRMDateTimeString maps back to that minimum.
            if (dateTime == ApplicationHelperTools.DateTimeMinValue)
            {
                return string.Empty;
            }

            return dateTime.ToString("yyyy-MM-dd");
        }
        
        public static DateTime ParseCRMDateTimeString(string shortDateString)
        {
            if (string.IsNullOrEmpty(shortDateString))
            {
                return ApplicationHelperTools.DateTimeMinValue;
            }

            DateTime date;
            // Formats are tried in order: the invariant short pattern (MM/dd/yyyy), then ISO, then
            // the German dotted form. Because the invariant pattern comes first, "03/04/2020"
            // reads as March 4.
            if (DateTime.TryParseExact(shortDateString, CultureInfo.InvariantCulture.DateTimeFormat.ShortDatePattern, 
                                       CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeLocal, out date))
            {
                return date;
            }
            
            if (DateTime.TryParseExact(shortDateString, "yyyy-MM-dd", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeLocal, out date))
            {
                return date;
            }

            if (DateTime.TryParseExact(shortDateString, "dd.MM.yyyy", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeLocal, out date))
            {
                return date;
            }                        

            // Unparseable text is logged and treated like an empty value, never thrown.
            log4net.LogManager.GetLogger("ParsecrmDateTimeString").Error("Unable to parse CRMDateTimeString of '" + shortDateString + "'.");
            return ApplicationHelperTools.DateTimeMinValue;
        }

        /// <summary>
        /// Represents the customer's contract's price category.
        /// </summary>
        public EvmeVio.Application.CustomerRelationManagement.CustomerCategory Category
        {
            get 
            {
                // The category is reloaded whenever CRMCategoryId changes. A null lookup result is
                // retried on every access because _category stays null.
                if (_category == null || CRMCategoryId != CachedCategoryId)
                {
                    // "default", in any letter case, means no category and returns null without a
                    // CRM lookup. A null CRMCategoryId is passed on to GetCustomerCategory.
                    if (CRMCategoryId?.ToLower() == "default")
                    {
                        _category = null;
                    }
                    else
                    {
                        _category = EvmeVioApplication.Instance.CRM.GetCustomerCategory(CRMCategoryId);
                    }

                    CachedCategoryId = CRMCategoryId;
                }

                return _category; 
            }
        }

        /// <summary>
        /// Returns if the reminder for a new check should be displayed. 
        /// This is determined by the customer category or 
        /// if no category is applied by the reminder configuration.
        /// </summary>
        public bool ShowFirstWorkoutReminder
        {
            get
            {
                // Settings from the category win. Without an active category, the global
                // ReminderConfig values apply.
                if (CategoryIsActive())
                {
                    return Category.ShowFirstWorkout;
                }

                return ReminderConfig.Config.ShowFirstWorkout;
            }
        }
        /// <summary>
        /// Returns if the reminder for following checks should be displayed.
        /// This is determined by the customer category or 
        /// if no category is applied by the reminder configuration.
        /// </summary>
        public bool ShowFollowingWorkoutReminder
        {
            get
            {
                if (CategoryIsActive())
                {
                    return Category.ShowWorkouts;
                }

                return ReminderConfig.Config.ShowWorkouts;
            }
        }

        public bool ShowAnyWorkoutReminder
        {
            get
            {
                return ShowFirstWorkoutReminder || ShowFollowingWorkoutReminder;
            }
        }

        public bool ShowFirstCheckReminder
        {
            get
            {
                if (CategoryIsActive())
                {
                    return Category.ShowFirstCheck;
                }

                return ReminderConfig.Config.ShowFirstCheck;
            }
        }

        private bool CategoryIsActive()
        {
            if (Category == null)
            {
                return false;
            }
            // This second check also catches a category whose own CategoryId is "default", in any
            // letter case.
            return (Category?.CategoryId?.ToLower() != "default");
        }

        public bool ShowReCheckReminder
        {
            get
            {
                if (CategoryIsActive())
                {
                    return Category.ShowReChecks;
                }

                return ReminderConfig.Config.ShowReChecks;
            }
        }

        public bool ShowAnyCheckUpReminder
        {
            get
            {
                return ShowFirstCheckReminder || ShowReCheckReminder;
            }
        }

        public DateTime NextReCheckDate(DateTime currentCheckDate)
        {
            if (CategoryIsActive())
            {
                // A ReCheckTimeSpanMode other than Months or Weeks falls through to the global
                // month setting. Example: Weeks with 6 adds 42 days.
                switch (Category.ReCheckTimeSpanMode)
                {
                    case TimeSpanType.Months:
                        return currentCheckDate.AddMonths(Category.TimeSpanUntilNextReCheck);
                    case TimeSpanType.Weeks:
                        return currentCheckDate.AddDays(Category.TimeSpanUntilNextReCheck * 7);
                }
            }
            
            return currentCheckDate.AddMonths(ReminderConfig.Config.MonthUntilNextReCheck);
        }

        public DateTime NextWorkoutEnd(DateTime workoutStart)
        {
            // With no category at all, the global re-check month count is used, not a workout
            // value.
            if (Category == null)
            {
                return workoutStart.AddMonths(ReminderConfig.Config.MonthUntilNextReCheck).DayEnd();    
            }

            // guard against extreme values that would kill .net framework 2.0's DateTime.Addmonth( );
            int addValue = Category.TimeSpanUntilNextWorkout;
            // Values outside -105 to 105 are replaced with 105, including large negative ones.
            // Values inside that range, negative ones included, pass unchanged.
            if (addValue < -105 || addValue > 105)
            {
                addValue = 105;
            }

            // The clamp above runs even when the category is inactive, but its result is then
            // ignored in favor of the global months.
            if (CategoryIsActive())
            {
                switch (Category.WorkOutTimeSpanMode)
                {
                    case TimeSpanType.Months:
                        return workoutStart.AddMonths(addValue).DayEnd();
                    case TimeSpanType.Weeks:
                        return workoutStart.AddDays(addValue * 7).DayEnd();
                }
            }

            // A category with a mode other than Months or Weeks also lands here. DayEnd is applied
            // in every branch.
            return workoutStart.AddMonths(ReminderConfig.Config.MonthUntilNextReCheck).DayEnd();
        }

        /// <summary>
        /// The date the contract was cancelled.
        /// </summary>
        public DateTime CancellationDate = ApplicationHelperTools.DateTimeMinValue;

        /// <summary>
        /// The reference to the customer category CRM.xml
        /// </summary>
        public string CRMCategoryId = "default";

        /// <summary>
        /// Transient one-time field. Will be erased the next time the customer is loaded.
        /// </summary>
        public string ExternalContractDescription = "";

        /// <summary>
        /// Date when the contract suspension (German: Vertragsruhe) starts. Takes effect
        /// only if ContractSuspended is true.
        /// </summary>
        public DateTime SuspendedFrom = ApplicationHelperTools.DateTimeMinValue;

        /// <summary>
        /// Date till the contract suspension (German: Vertragsruhe) shall persist. Takes 
        /// effect only if ContractSuspended is true.
        /// </summary>
        public DateTime SuspendedUntil = ApplicationHelperTools.DateTimeMinValue;

        /// <summary>
        /// The validity date for the contract.
        /// </summary>
        public string ValidTill;
    }
}
