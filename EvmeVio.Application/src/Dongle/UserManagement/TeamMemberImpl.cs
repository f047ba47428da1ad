/*
 * Adapts one TeamMemberDatabaseObject record to the ITeamMember interface: most properties read
 * and write the record's fields directly, while a few translate values (two-letter state codes,
 * enum casts, a GUID string, a migrated visibility flag). Instances come from four constructors: a
 * new guest with a generated id, a guest with a given id, a loaded record with its rights, or an
 * application User whose name is split into parts. The ICSAccount property holds calendar
 * credentials apart from the record; every insert or update path copies them into the record
 * first, then persists the record and the UserRights object in the same session. Updates also
 * refresh the iCal account and the calendar sync connection, and failures in that later step are
 * only logged.
 */
using System;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.Calendar.iCal;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.Application.Dongle.UserManagement
{
	internal class TeamMemberImpl : ITeamMember
	{
		private readonly TeamMemberDatabaseObject databaseObject;

		/// <summary>
		/// Include User Credentials
		/// Is a property for persistence and webservice serializer
		/// </summary>
		public ICSAccount ICSAccount { get; set; } = new ICSAccount();

		/// <summary>
		/// Helper property for persistence and Web service treatment
		/// </summary>
		public UserRights UserRights { get; private set; }
		
		#region Construtors
		internal TeamMemberImpl()
		{
			// Fields not set here keep the record type's defaults, so Name and GivenName are still
			// unset when ToUser builds the user for the empty rights below.
			databaseObject = new TeamMemberDatabaseObject();
			databaseObject.MemberId = ApplicationHelperTools.CreateId();
			databaseObject.UserState = "GU";
			UserRights = UserRights.CreateEmptyUserRights(ToUser());
		}

		internal TeamMemberImpl(string id)
		{
			databaseObject = new TeamMemberDatabaseObject();
			databaseObject.MemberId = id;
			databaseObject.UserState = "GU";
			// The field is already false by default; the only way to make a member internal is the
			// User constructor.
			isInternal = false;
			UserRights = UserRights.CreateEmptyUserRights(ToUser());
		}

		internal TeamMemberImpl(TeamMemberDatabaseObject databaseObject, UserRights rights)
		{
			this.databaseObject = databaseObject;
			// Loads the stored credentials into ICSAccount; later saves write them back from
			// ICSAccount, so edits must go through that object.
			ICSAccount.Link = databaseObject.ICSAccountLink;
			ICSAccount.Username = databaseObject.ICSAccountUsername;
			ICSAccount.Password = databaseObject.ICSAccountPassword;
			// A null rights argument falls back to empty rights built from this member's own data.
			UserRights = rights ?? UserRights.CreateEmptyUserRights(ToUser());
			isInternal = false;
		}

		internal TeamMemberImpl(User user)
		{
			// Create DatabaseObject from User
			var databaseObject = new TeamMemberDatabaseObject();
			databaseObject.MemberId = user.Id;

			// Split Name on seperator " " to Title, GivenName and Name
			string[] splitName = user.Name.Split(" ".ToCharArray());

			// With three or more parts the first three become Title, GivenName and Name, and any
			// further parts are dropped: "Dr Anna Berg Meier" gives Title "Dr", GivenName "Anna",
			// Name "Berg".
			if (splitName.Length > 2)
			{
				databaseObject.Title = splitName[0];
				databaseObject.GivenName = splitName[1];
				databaseObject.Name = splitName[2];
			}
			else if (splitName.Length > 1)
			{
				databaseObject.GivenName = splitName[0];
				databaseObject.Name = splitName[1];
				databaseObject.Title = "";
			}
			else
			{
				// A single word, or a name without spaces, goes entirely into Name.
				databaseObject.Name = user.Name;
				databaseObject.Title = "";
				databaseObject.GivenName = "";
			}

			databaseObject.UserState = user.State;

			// Dont Care Values that TeamMember for non-TM-user doesnt need
			databaseObject.Adress = -1;
			databaseObject.City = "";
			databaseObject.Email = "";
			databaseObject.IsActive = true;
			databaseObject.MobilePhone = "";
			databaseObject.Other = "";
			databaseObject.Password = "";
			databaseObject.Phone = "";
			databaseObject.Street = "";
			databaseObject.Zip = "";
			// ValidFrom and ValidTo both get the construction time, so the validity range starts
			// empty.
			databaseObject.ValidFrom = DateTime.Now;
			databaseObject.ValidTo = DateTime.Now;
			databaseObject.RelationShip = 0;
			databaseObject.HoursPerWeek = 0;
			databaseObject.Holidays = 0;
			databaseObject.Payment = 0;

			databaseObject.CalendarSortIndex = 0;
			databaseObject.ICalApiId = "";

			databaseObject.ICSAccountLink = "";
			databaseObject.ICSAccountUsername = "";
			databaseObject.ICSAccountPassword = "";

			this.databaseObject = databaseObject;
			UserRights = UserRights.CreateEmptyUserRights(user);
			// Members built from a User are marked internal, which makes IsActive report true
			// whatever the stored flag says.
			SetInternalFlag();
		}

		private User ToUser(bool isInternal = false)
		{
			// The display name is "GivenName Name"; the Title is left out.
			return new User(TeamMemberId, string.Format("{0} {1}", GivenName, Name), databaseObject.UserState,
				isInternal, databaseObject.Email);
		}
		#endregion
		
		/// <summary>
		/// Maps the user state from string.
		/// </summary>
		/// <param name="userState">State of the user.</param>
		internal static UserState MapUserState(string userState)
		{
			// Unknown or null codes fall back to Guest, so an unexpected value in the record never
			// raises an error.
			switch (userState)
			{
				case "AD": return UserState.Administrator;

				case "US": return UserState.User;

				case "GU": return UserState.Guest;
				default: return UserState.Guest;
			}
		}

		/// <summary>
		/// Maps the user state from <see cref="UserState"/> enum.
		/// </summary>
		/// <param name="state">The state.</param>
		internal static string MapUserState(UserState state)
		{
			// Mirrors the string overload; mapping a code to the enum and back yields the same
			// code for the three known values.
			switch (state)
			{
				case UserState.Administrator: return "AD";

				case UserState.User: return "US";

				case UserState.Guest: return "GU";
				default: return "GU";
			}
		}
		
		#region ITeamMember Members

		public string TeamMemberId
		{
			get { return databaseObject.MemberId; }
		}

		public string CRMLocationId
		{
			get { return databaseObject.CRMLocationId; }
			set { databaseObject.CRMLocationId = value; }
		}


		/// <summary>
		/// Gets the internal location id.
		/// </summary>
		/// <value>The internal location id.</value>
		public string InternalLocationId
		{
			get { return databaseObject.LocationId; }
		}


		public string Name
		{
			get { return databaseObject.Name; }
			set { databaseObject.Name = value; }
		}

		public string Title
		{
			get { return databaseObject.Title; }
			set { databaseObject.Title = value; }
		}

		public int Adress
		{
			get { return databaseObject.Adress; }
			set { databaseObject.Adress = value; }
		}

		public string GivenName
		{
			get { return databaseObject.GivenName; }
			set { databaseObject.GivenName = value; }
		}

		public string Password
		{
			get { return databaseObject.Password; }
			set { databaseObject.Password = value; }
		}

		public string Street
		{
			get { return databaseObject.Street; }
			set { databaseObject.Street = value; }
		}

		public string Zip
		{
			get { return databaseObject.Zip; }
			set { databaseObject.Zip = value; }
		}

		public string City
		{
			get { return databaseObject.City; }
			set { databaseObject.City = value; }
		}

		public string Phone
		{
			get { return databaseObject.Phone; }
			set { databaseObject.Phone = value; }
		}

		public string Mobile
		{
			get { return databaseObject.MobilePhone; }
			set { databaseObject.MobilePhone = value; }
		}

		public string Email
		{
			get { return databaseObject.Email; }
			set { databaseObject.Email = value; }
		}

		public string DisplayName
		{
			get { return string.Format("{0} {1}", GivenName, Name); }
		}

		public UserState UserState
		{
			get { return MapUserState(databaseObject.UserState); }
			set
			{
				// The state is stored as its two-letter code and compared as a code, so assigning
				// the current state is a no-op.
				string newState = MapUserState(value);

				if (databaseObject.UserState != newState)
				{
					// UserRights.ChangeUserRights runs only on a real change, after the new code
					// is stored, and receives that code rather than the enum.
					databaseObject.UserState = newState;

					// Neustruktur von UserRights beim ändern des UserState
					UserRights.ChangeUserRights(newState);
				}
			}
		}

		public bool IsActive
		{
			// Internal members always count as active; setting IsActive to false only changes the
			// stored flag, which the getter then ignores for them.
			get { return databaseObject.IsActive || IsInternal; }
			set { databaseObject.IsActive = value; }
		}

		/// <summary>
		/// Gets or sets the calendar visibility.
		/// </summary>
		public CalendarVisibility ShowInCalendar
		{
			get
			{
				// A negative extended value marks a record that still has only the old boolean
				// flag: true migrates to 0, false to 1. The migrated value is written into the
				// record, so it is persisted on the next update.
				if (databaseObject.ShowInCalendardExtended < 0)
				{
					databaseObject.ShowInCalendardExtended = databaseObject.DeprecatedShowInCalendar ? 0 : 1;
				}
				return (CalendarVisibility) databaseObject.ShowInCalendardExtended;
			}
			set { databaseObject.ShowInCalendardExtended = (int) value; }
		}

		/// <summary>
		/// Gets or sets the ICal API id.
		/// </summary>
		/// <value>The ICal API id.</value>
		public string ICalApiId
		{
			get { return databaseObject.ICalApiId; }
			set { databaseObject.ICalApiId = value; }
		}


		public string CalendarColor
		{
			get { return databaseObject.CalendarColor; }
			set { databaseObject.CalendarColor = value; }
		}

		public string Other
		{
			get { return databaseObject.Other; }
			set { databaseObject.Other = value; }
		}

		public double HoursPerWeek
		{
			get { return databaseObject.HoursPerWeek; }
			set { databaseObject.HoursPerWeek = value; }
		}

		public double Holidays
		{
			get { return databaseObject.Holidays; }
			set { databaseObject.Holidays = value; }
		}

		public double Payment
		{
			get { return databaseObject.Payment; }
			set { databaseObject.Payment = value; }
		}

		public TeamMemberRelationShip Relationship
		{
			get { return (TeamMemberRelationShip) databaseObject.RelationShip; }
			set { databaseObject.RelationShip = (int) value; }
		}

		public DateTime ValidFrom
		{
			get { return databaseObject.ValidFrom; }
			set { databaseObject.ValidFrom = value; }
		}

		public DateTime ValidTo
		{
			get { return databaseObject.ValidTo; }
			set { databaseObject.ValidTo = value; }
		}

		public bool IsInternal
		{
			get { return isInternal; }
		}

		/// <summary>
		/// Gets or sets the calendar display mode.
		/// </summary>
		/// <value>The calendar display mode.</value>
		public CalendarDisplayModes CalendarDisplayMode
		{
			get { return (CalendarDisplayModes) databaseObject.CalendarDisplayMode; }
			set { databaseObject.CalendarDisplayMode = (int) value; }
		}

		/// <summary>
		/// Gets or sets the calendar sort index.
		/// </summary>
		/// <value>The calendar sort index.</value>
		public int CalendarSortIndex
		{
			get { return databaseObject.CalendarSortIndex; }
			set { databaseObject.CalendarSortIndex = value; }
		}

		public Guid ExternalCalendarId
		{
			get
			{
				// A null or empty string yields Guid.Empty; any other value must parse as a GUID,
				// or the Guid constructor throws.
				if (!string.IsNullOrEmpty(databaseObject.ExternalCalendarId))
				{
					return new Guid(databaseObject.ExternalCalendarId);
				}
				return Guid.Empty;
			}
			set { databaseObject.ExternalCalendarId = value.ToString(); }
		}

		public string ExternalCalendarName
		{
			get { return databaseObject.ExternalCalendarName; }
			// Names longer than 50 characters are cut to their first 50; null is stored as null.
			set { databaseObject.ExternalCalendarName = value?.Substring(0, Math.Min(value.Length, 50)); }
		}

		public void DeleteFromDatabase()
		{
			// Removes both the member record and its rights, each through its own data layer call.
			EvmeVioApplication.Instance.Datalayer.DeleteDataObject(databaseObject);
			EvmeVioApplication.Instance.Datalayer.DeleteDataObject(UserRights);
		}

		#endregion

		internal void InsertIntoDatabase(int sessionId)
		{
			// Credentials are copied before the insert so the record written matches the current
			// ICSAccount.
			databaseObject.ICSAccountLink = ICSAccount.Link;
			databaseObject.ICSAccountUsername = ICSAccount.Username;
			databaseObject.ICSAccountPassword = ICSAccount.Password;

			EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, databaseObject);
			// Rights are saved in the same session as the member record.
			UserRights.Save(sessionId);
		}

		public void InsertIntoDatabase()
		{
			databaseObject.ICSAccountLink = ICSAccount.Link;
			databaseObject.ICSAccountUsername = ICSAccount.Username;
			databaseObject.ICSAccountPassword = ICSAccount.Password;

			// Opens a short-lived session and delegates to the session overload, which copies the
			// credentials again and performs the insert.
			using (var session = new DatabaseSession())
			{
				InsertIntoDatabase(session.SessionId);
			}
		}

		public void UpdateDatabase()
		{
			databaseObject.ICSAccountLink = ICSAccount.Link;
			databaseObject.ICSAccountUsername = ICSAccount.Username;
			databaseObject.ICSAccountPassword = ICSAccount.Password;

			using (var session = new DatabaseSession())
			{
				// Opens its own session for one update; callers that already hold a session should
				// call UpdateTeamMember directly.
				UpdateTeamMember(session.SessionId);
			}
		}

		public void UpdateTeamMember(int sessionId)
		{
			databaseObject.ICSAccountLink = ICSAccount.Link;
			databaseObject.ICSAccountUsername = ICSAccount.Username;
			databaseObject.ICSAccountPassword = ICSAccount.Password;

			EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, true, databaseObject);
			UserRights.Save(sessionId);

			try
			{
				// The iCal account is refreshed only when a link is set, so members without
				// calendar credentials skip it.
				if (ICSAccount != null && !string.IsNullOrEmpty(ICSAccount.Link))
				{
					ICalService.Instance.RefreshAccountInfo(TeamMemberId, ICSAccount);
				}

				if (_syncService != null)
				{
					var connection = SyncService.GetCalendarConnectionByTeamMember(TeamMemberId);
					// No calendar connection for this member simply ends the sync step; the record
					// and rights are already saved at this point.
					if (connection == null) return;
					_syncService.UpdateCalendarConnection(this, connection);
				}
			}
			catch (Exception ex)
			{
				// Any calendar failure is logged and swallowed, so callers cannot tell it apart
				// from a successful update.
				LogManager.GetLogger(typeof(TeamMemberImpl))
					.Error("Error updating CalendarConnection for" + DisplayName + "\r\n" + ex);
			}
		}

		public override string ToString()
		{
			// Uses "Name, GivenName" order, unlike DisplayName's "GivenName Name".
			return Name + ", " + GivenName;
		}

		internal void CheckDongleName(string donglename)
		{
			// Blank or whitespace-only names from the dongle leave the member unchanged.
			if (string.IsNullOrEmpty(donglename.Trim()))
				return;

			if (donglename == DisplayName)
				return;

			string[] splitName = donglename.Split(" ".ToCharArray());

			// This quick equality check runs before underscores are replaced, so a name containing
			// underscores always goes on to full parsing.
			if (splitName.Length == 2 && splitName[0] == GivenName && splitName[1] == Name)
				return;

			// A one-word dongle name becomes Name with an empty GivenName.
			string name = splitName[0];
			string givenname = "";

			if (splitName.Length == 2)
			{
				//splitname[0] ist dann der vorname, [1] der nachname
				givenname = splitName[0];
				name = splitName[1];
			}
			// With more than two words, everything but the last forms the given name: "Anna Maria
			// Berg_Meier" gives GivenName "Anna Maria" and Name "Berg Meier".
			if (splitName.Length > 2)
			{
				givenname = splitName[0];
				for (int i = 1; i < splitName.Length - 1; i++)
				{
					givenname += " " + splitName[i];
				}
				name = splitName[splitName.Length - 1];
			}

			// Unterstriche _ werden in der Liste und am Token dargestellt, aber als Leerzeichen gespeichert
			name = name.Replace('_', ' ');
			// Underscores are turned into spaces only after splitting, so "Berg_Meier" stays one
			// part and is stored as "Berg Meier".
			givenname = givenname.Replace('_', ' ');

			// The database is written only when the parsed name really differs from the stored
			// one.
			if (Name == name && GivenName == givenname)
				return;

			// Namen aufdaten
			Name = name;
			// Title is left untouched; only the two name parts are updated.
			GivenName = givenname;

			// Aktualisierung der Daten in der DB
			UpdateDatabase();
		}


		public void MakeGuest(int sessionId)
		{
			// Demotion goes through the UserState setter, which restructures the rights only if
			// the member was not already a guest.
			UserState = UserState.Guest;
			IsActive = false;
			// Saves the demotion in the caller's session rather than opening a new one.
			UpdateTeamMember(sessionId);
		}


		/// <summary>
		/// Returns true if this instance [is visible in calendar].
		/// </summary>
		/// <param name="isCurrentTeamMember">if set to <c>true</c> [is current team member].</param>
		public bool IsVisible(bool isCurrentTeamMember)
		{
			// Visible members always show; the current member also sees their own entry unless the
			// calendar is switched off, for example when it is private.
			return ShowInCalendar == CalendarVisibility.Visible || (isCurrentTeamMember && ShowInCalendar != CalendarVisibility.CalendarOff);
		}

		/// <summary>
		/// Show in calendar as text.
		/// </summary>
		public string ShowInCalendarAsText()
		{
			switch (ShowInCalendar)
			{
				case CalendarVisibility.Undefined:
					return "-";
				case CalendarVisibility.CalendarOff:
					return EvmeVio.Localization.Application.TeamMember_CalendarOff;
				case CalendarVisibility.PrivateCalendar:
					return EvmeVio.Localization.Application.TeamMember_PrivateCalendar;
				case CalendarVisibility.Visible:
					return EvmeVio.Localization.Application.TeamMember_TeamCalendar;
				default:
					return "-";
			}
		}

		/// <summary>
		/// Created with each instance and used by UpdateTeamMember to push changes to an existing
		/// calendar connection.
		/// </summary>
		private readonly SyncService _syncService = new SyncService();
		private bool isInternal = false;

		/// <summary>
		/// If the TM is a user know to the system, will set the Flag
		/// even when user is not a CRM user or TM user.
		/// </summary>
		internal void SetInternalFlag()
		{
			// Nothing in this class clears the flag once it is set.
			this.isInternal = true;
		}
	}
}
