/*
 * Holds the calendar's configuration, the team member list and the current user. The constructor
 * loads four XML user configuration sections and subscribes to user login, so each login stores
 * the user and reloads the team members. LoadConfiguration can be called again at any time and
 * raises ConfigurationUpdated once all sections are replaced. A separate background routine opens
 * a database session and turns stored iteration instances into exceptions on their templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Database;
using WorkShiftCategoryConfiguration = EvmeVio.Application.Calendar.Configuration.WorkShiftCategoryConfiguration;

namespace EvmeVio.Application.Calendar
{
	public class CalendarManager
	{
		public event EventHandler ConfigurationUpdated;

        private DataObjects.User _currentUser;

        public CalendarManager()
        {
            // Runs inside the constructor, so no ConfigurationUpdated handler can be attached yet
            // and this first load raises no event.
            LoadConfiguration();
            TeamMembers = new List<Dongle.UserManagement.ITeamMember>();
            DateCache = new Dictionary<string, DateTime>();
            ScrollPositionCache = new Dictionary<string, int>();
            CalDavSyncService = new SyncService();
            EvmeVioApplication.Instance.UserManager.UserLoggedIn += (s, e) =>
                {
                    // The handler reads the user from the user manager rather than from the event
                    // arguments.
                    var user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
                    Initialize(user);
                };
        }

		private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

		public CalendarConfiguration Configuration { get; private set; }

		public WorkShiftCategoryConfiguration WorkShiftCategoryConfiguration { get; private set; }
        public ResourceConfiguration ResourceConfiguration { get; private set; }

	    public List<Dongle.UserManagement.ITeamMember> TeamMembers { get; }

        public List<Dongle.UserManagement.ITeamMember> VisibleTeamMembers
	    {
	        // Each member decides its own visibility and is told whether it is the logged-in user.
	        // CurrentUser is dereferenced without a null check, so Initialize must have stored a
	        // user first.
	        get { return TeamMembers.Where(t => t.IsVisible(t.TeamMemberId==CurrentUser.Id)).ToList(); }
	    }

	    public Dongle.UserManagement.ITeamMember CurrentTeamMember
	    {
	        get
	        {
	            // Searches the cached list first. If the user is missing there, it asks the user
	            // manager and logs an error when that also returns null; null is then returned.
	            var cTeamMember = TeamMembers.FirstOrDefault(tm => tm.TeamMemberId == CurrentUser?.Id);
	            if (cTeamMember == null)
	            {
                    cTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
                    if (cTeamMember == null)
                        Logger.Error("Could not find TeamMember for CurrentUser \"" + CurrentUser?.Name + "\" with id\"" + CurrentUser?.Id + "\"");
	            }
                return cTeamMember;
	        }
	    }

		public DataObjects.User CurrentUser => _currentUser;

		public SyncService CalDavSyncService { get; }

	    /// <summary>
	    /// Static, so every instance shares them, and each constructor call replaces them with new
	    /// empty dictionaries.
	    /// </summary>
	    public static Dictionary<string, DateTime> DateCache { get; private set; }
        public static Dictionary<string, int> ScrollPositionCache { get; private set; }

	    public void Initialize(DataObjects.User currentUser)
	    {
            // The user is stored even when null; the team member list then keeps its previous
            // contents.
            _currentUser = currentUser;
            if (currentUser == null)
                return;
	        UpdateTeamMembers();
	    }

        public void UpdateTeamMembers()
	    {
            // Clears and refills the same list, so anyone holding the TeamMembers reference sees
            // the new members.
            TeamMembers.Clear();
            TeamMembers.AddRange(EvmeVioApplication.Instance.UserManager.GetTeamMembers(false));
        }

		public void LoadConfiguration()
		{
			var xmlConfiguration = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Calendar");
			Configuration = CalendarConfiguration.FromXml(xmlConfiguration);

			var xmlAppointmentTypeConfiguration = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("AppointmentCategories");
		    var xmlWorkShiftCategoryConfiguration = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("WorkShiftCategories");
		    var xmlResourceConfiguration = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Resources");
			// Stored in a static instance, which is what GetCategory reads.
			AppointmentTypeConfiguration.StaticInstance = AppointmentTypeConfiguration.FromXml(xmlAppointmentTypeConfiguration);
		    WorkShiftCategoryConfiguration = WorkShiftCategoryConfiguration.FromXml(xmlWorkShiftCategoryConfiguration);
		    ResourceConfiguration = ResourceConfiguration.FromXml(xmlResourceConfiguration);

			// Raised only after all four configurations have been replaced, so handlers see a
			// consistent set.
			if (ConfigurationUpdated != null)
			{
				ConfigurationUpdated(this, new EventArgs());
			}
		}

		public Category GetCategory(string id)
		{
			return AppointmentTypeConfiguration.StaticInstance.GetCategory(id);
		}

        private void ReplaceShadowAppointmentInstances()
        {
            var task = new System.Threading.Tasks.Task(DoReplaceShadowAppointmentIntances);
            // Started on the default scheduler and not awaited, so the work runs off the caller's
            // thread and nothing observes its outcome.
            task.Start(System.Threading.Tasks.TaskScheduler.Default);
        }

        private void DoReplaceShadowAppointmentIntances()
        {
            try
            {
                // Any exception is logged and dropped here, because no caller observes the task.
                TryReplaceShadowAppointmentIntances();
            }
            catch (Exception ex)
            {
                Logger.Error("Could not replace shadow appointment instances", ex);
            }
        }

        private void TryReplaceShadowAppointmentIntances()
        {
            // The session is disposed once every template has been processed, including when an
            // exception is thrown.
            using (var session = new DatabaseSession())
            {
                TryReplaceShadowAppointmentInstances(session);
            }
        }

        private void TryReplaceShadowAppointmentInstances(DatabaseSession session)
        {
            var templates = AppointmentService.GetIterationTemplates(session);

            foreach (var template in templates)
            {
                var instances = AppointmentService.GetIterationInstances(template.AppointmentId, session);
                foreach (var instance in instances)
                {
                    // Each stored instance's ActualBegin is added as an iteration exception on its
                    // template.
                    template.AddIterationException(instance.ActualBegin, true, session.SessionId);
                }
                // Saved once per template, after all of its exceptions have been added, under the
                // current user's id.
                AppointmentService.SaveAppointment(template, session.SessionId,true, EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id);
            }
        }
    }
}
