/*
 * Contract for a team member record. It covers personal and contact details, calendar display
 * settings, employment terms, validity dates, rights and external calendar links, plus methods to
 * insert, update or delete the record in the database.
 */
using System;

namespace EvmeVio.Application.Dongle.UserManagement
{
	public interface ITeamMember
	{
		string Name { get; set; }
		string Title { get; set; }
		string GivenName { get; set; }
		string Password { get; set; }
		string Street { get; set; }
		string Zip { get; set; }
		string City { get; set; }
		string Phone { get; set; }
		string Mobile { get; set; }
		string Email { get; set; }
		string DisplayName { get; }
		int Adress { get; set; }

		/// <summary>
		/// The answer depends on whether this member is the current one, which the caller passes
		/// in.
		/// </summary>
		bool IsVisible(bool isCurrentTeamMember);

		string TeamMemberId { get; }
		CalendarDisplayModes CalendarDisplayMode { get; set; }
		int CalendarSortIndex { get; set; }
		string CRMLocationId { get; set; }
		string InternalLocationId { get; }
		bool IsActive { get; set; }
		CalendarVisibility ShowInCalendar { get; set; }
		string CalendarColor { get; set; }
		UserState UserState { get; set; }
		bool IsInternal { get; }
		string Other { get; set; }
		double HoursPerWeek { get; set; }
		double Holidays { get; set; }
		double Payment { get; set; }
		TeamMemberRelationShip Relationship { get; set; }
		DateTime ValidFrom { get; set; }
		DateTime ValidTo { get; set; }
		UserRights UserRights { get; }
		string ICalApiId { get; set; }
		ICSAccount ICSAccount { get; set; }
		Guid ExternalCalendarId { get; set; }
		string ExternalCalendarName { get; set; }

		void DeleteFromDatabase();
		void InsertIntoDatabase();
		void UpdateDatabase();
		/// <summary>
		/// Unlike UpdateDatabase, this method takes a session id.
		/// </summary>
		void UpdateTeamMember(int sessionId);
		void MakeGuest(int p);
		string ShowInCalendarAsText();
	}
}
