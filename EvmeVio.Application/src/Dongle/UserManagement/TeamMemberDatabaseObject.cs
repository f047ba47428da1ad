/*
 * Maps one row of the TeamMember table to public fields through DataTable and DataField
 * attributes. Each attribute gives the column name, a flag, and the column type with an optional
 * length. Defaults are set at construction: both validity dates take the current local time, and
 * the ICal, ICS-account and external-calendar strings start empty. The constructor also sets the
 * deprecated calendar flag to true. A static comparison orders team members for display, with the
 * logged-in member first and the rest by sort index and then by name.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using System;

namespace EvmeVio.Application.Dongle.UserManagement
{
    [DataTable("TeamMember")]
    public class TeamMemberDatabaseObject : AbstractDataObject
    {
        /// <summary>
        /// Adress is stored in an integer column, not as text.
        /// </summary>
        [DataField("Adress", true, DataFieldTypes.Integer)]
        public int Adress;

        [DataField("City", true, DataFieldTypes.VarChar, 255)]
        public string City;

        [DataField("Email", true, DataFieldTypes.VarChar, 50)]
        public string Email;

        [DataField("MemberGivenName", true, DataFieldTypes.VarChar, 255)]
        public string GivenName;

        [DataField("IsActive", true, DataFieldTypes.Boolean)]
        public bool IsActive;

        [DataField("MemberId", true, DataFieldTypes.VarChar, 36)]
        public string MemberId;

        [DataField("MobilePhone", true, DataFieldTypes.VarChar, 50)]
        public string MobilePhone;

        [DataField("MemberName", true, DataFieldTypes.VarChar, 255)]
        public string Name;

        [DataField("Other", false, DataFieldTypes.Text)]
        public string Other;

        [DataField("Password", true, DataFieldTypes.VarChar, 255)]
        public string Password;

        [DataField("Phone", true, DataFieldTypes.VarChar, 50)]
        public string Phone;

        [DataField("Street", true, DataFieldTypes.VarChar, 255)]
        public string Street;

        [DataField("MemberTitle", true, DataFieldTypes.VarChar, 255)]
        public string Title;

        [DataField("UserState", true, DataFieldTypes.VarChar, 10)]
        public string UserState;

        [DataField("Zip", true, DataFieldTypes.VarChar, 10)]
        public string Zip;

        /// <summary>
        /// Both validity dates default to the local time at which the object is created, not to a
        /// fixed sentinel date.
        /// </summary>
        [DataField("ValidFrom", false, DataFieldTypes.Date)]
        public DateTime ValidFrom = DateTime.Now;

        [DataField("ValidTo", false, DataFieldTypes.Date)]
        public DateTime ValidTo = DateTime.Now;

        [DataField("ShowInCalendar", false, DataFieldTypes.Boolean)]
        public bool DeprecatedShowInCalendar;

        /// <summary>
        /// The C# field is spelled ShowInCalendardExtended, but the stored column is
        /// ShowInCalendarExt; it starts at -1 rather than 0.
        /// </summary>
        [DataField("ShowInCalendarExt", false, DataFieldTypes.Integer)]
        public int ShowInCalendardExtended = -1;

        [DataField("CalendarColor", false, DataFieldTypes.VarChar, 10)]
        public string CalendarColor;

        [DataField("HoursPerWeek", false, DataFieldTypes.Double)]
        public double HoursPerWeek;

        [DataField("Payment", false, DataFieldTypes.Double)]
        public double Payment;

        [DataField("Holidays", false, DataFieldTypes.Double)]
        public double Holidays;

        [DataField("RelationShip", false, DataFieldTypes.Integer)]
        public int RelationShip;

        /// <summary>
        /// These strings default to empty, while other optional strings such as CalendarColor and
        /// CRMLocationId default to null.
        /// </summary>
        [DataField("ICalApiId", false, DataFieldTypes.VarChar, 36)]
        public string ICalApiId = "";

        [DataField("ICSAccountLink", false, DataFieldTypes.VarChar, 255)]
        public string ICSAccountLink = "";

        [DataField("ICSAccountUsername", false, DataFieldTypes.VarChar, 128)]
        public string ICSAccountUsername = "";

        [DataField("ICSAccountPassword", false, DataFieldTypes.VarChar, 128)]
        public string ICSAccountPassword = "";

        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        public string CRMLocationId;

        [DataField("CalendarDisplayMode", false, DataFieldTypes.Integer)]
        public int CalendarDisplayMode;

        [DataField("CalendarSortIndex", false, DataFieldTypes.Integer)]
        public int CalendarSortIndex;

        [DataField("ExternalCalendarId", false, DataFieldTypes.VarChar, 36)]
        public string ExternalCalendarId = "";

        [DataField("ExternalCalendarName", false, DataFieldTypes.VarChar, 50)]
        public string ExternalCalendarName = "";

        public TeamMemberDatabaseObject()
        {
            // New objects start with the deprecated flag set; the field declaration alone would
            // leave it false.
            DeprecatedShowInCalendar = true;
        }

        /// <summary>
        /// Orders team members for sorting. A null goes after any non-null member, equal ids
        /// compare as equal, and the current team member comes first. The rest follow by ascending
        /// CalendarSortIndex, then Name, then GivenName. The current member is looked up on every
        /// comparison, so a sort calls the user manager many times; that lookup is cached for a
        /// minute.
        /// </summary>
        public static int TeamMemberComparer(ITeamMember a, ITeamMember b)
        {
            if (a == null && b == null)
                return 0;
            if (a == null)
                return 1;
            if (b == null)
                return -1;

            ITeamMember co = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember();
            // Equal ids are tested before the current-member checks, so comparing the current
            // member with itself yields 0 instead of -1.
            if (a.TeamMemberId == b.TeamMemberId)
                return 0;
            if (a.TeamMemberId == co?.TeamMemberId)
                return -1;
            if (b.TeamMemberId == co?.TeamMemberId)
                return 1;
            // Example: sort indices 2 and 5 put a before b; with both at 3, the names "Adler" and
            // "Meyer" put Adler first, and an empty Name goes after both.
            if (a.CalendarSortIndex == b.CalendarSortIndex)
            {
                if (string.IsNullOrEmpty(a.Name) && string.IsNullOrEmpty(b.Name))
                    return 0;
                if (string.IsNullOrEmpty(a.Name))
                    return 1;
                if (string.IsNullOrEmpty(b.Name))
                    return -1;
                if (a.Name == b.Name)
                {
                    if (string.IsNullOrEmpty(a.GivenName) && string.IsNullOrEmpty(b.GivenName))
                        return 0;
                    // Unlike empty names, an empty GivenName sorts before a filled one: with the
                    // same Name, "" comes before "Anna". The final CompareTo uses the current
                    // culture's string ordering.
                    if (string.IsNullOrEmpty(a.GivenName))
                        return -1;
                    if (string.IsNullOrEmpty(b.GivenName))
                        return 1;
                    return a.GivenName.CompareTo(b.GivenName);
                }
                return a.Name.CompareTo(b.Name);
            }
            return a.CalendarSortIndex.CompareTo(b.CalendarSortIndex);
        }
    }
}
