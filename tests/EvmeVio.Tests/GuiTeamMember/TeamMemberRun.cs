// The team member form as the team area runs it: the CreateNewTeamMember and EditTeamMember actions (TeamMemberView's
// add and edit buttons run them through EvmeVioUI.RunAction) show it in the program's dialog; the user types into it,
// sets rights and presses OK. The program is started behind the licence check (MainWindowRun.BehindTheCheck, licence
// invalid) in an application domain of its own, once per test host; the main window's control is left unbuilt as in
// GuiScreens. With the licence invalid ActionManager.GetAction refuses the actions (400210): they are taken where
// GetAction takes them after its check (the action factory) and executed as the action panel executes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.TeamMember;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.DesktopMainWindow;
using EvmeVio.Tests.GuiControls;

namespace EvmeVio.Tests.GuiTeamMember
{
    [Serializable]
    public class TeamMemberResult
    {
        public bool Created;
        public string FoundEmail;
        public string FoundPassword;
        public bool FoundCanEditCustomers;
        public bool FoundCanCreateCustomers;
        /// <summary>For the new member (a guest, the state list locked without an open licence): may the team's rights be set.</summary>
        public bool CanSetTeamRights;
        public bool Edited;
        public string EditedEmail;
        public bool EditedCanEditCustomers;
        public bool OkWithoutPassword;
        public bool PasswordWarned;
        public bool OkWithPassword;
        public List<string> Dialogs = new List<string>();
    }

    public class TeamMemberRun : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private EvmeVioApplication _application;

        public override object InitializeLifetimeService() { return null; }

        public void Start(string dataFolder)
        {
            _application = MainWindowRun.BehindTheCheck(dataFolder, new DesktopStart.SilentInitCallback());
            var ui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
            typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(ui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
            typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, ui);
        }

        /// <summary>
        /// Runs the action <paramref name="id"/> with <paramref name="parameters"/>; once its form shows, <paramref name="user"/>
        /// acts in it. Other dialogs (warnings, questions) are noted and closed; after a minute the form's window is closed.
        /// Returns the action's finish, or null when it did not finish.
        /// </summary>
        private static ActionEventArgs RunForm(string id, List<string> dialogs, Action<TeamMemberDataForm> user, params object[] parameters)
        {
            var factory = EvmeVioApplication.Instance.Actions.GetType().GetField("_factory", Members).GetValue(EvmeVioApplication.Instance.Actions);
            var action = (IAction)factory.GetType().GetMethod("GetAction", Members).Invoke(factory, new object[] { id });
            ActionEventArgs finished = null;
            action.ActionFinished += (a, args) => finished = args;

            bool acted = false;
            var until = DateTime.Now.AddMinutes(1);
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var open = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                var window = open.FirstOrDefault(f => Find(f) != null);
                foreach (var other in open.Where(f => f != window && f.Modal))
                {
                    dialogs.Add(other.GetType().Name + ": " + other.Text);
                    other.Close();
                }
                if (window != null && DateTime.Now > until)
                    window.Close();
                if (window == null || acted)
                    return;
                acted = true;
                user(Find(window));
            };
            timer.Start();
            try
            {
                action.Execute(parameters);
            }
            finally
            {
                timer.Dispose();
            }
            return finished;
        }

        private static TeamMemberDataForm Find(Control control)
        {
            return control as TeamMemberDataForm ?? control.Controls.Cast<Control>().Select(Find).FirstOrDefault(c => c != null);
        }

        private static void Type(TeamMemberDataForm form, string field, string text)
        {
            ScreenStart.Field<Control>(form, field).Text = text;
        }

        /// <summary>The user presses yes or no of the right <paramref name="right"/> (a yes/no control of the rights tab).</summary>
        private static void Choose(TeamMemberDataForm form, string right, bool yes)
        {
            ScreenStart.Field<RadioButton>(ScreenStart.Field<Control>(form, right), yes ? "_rbYes" : "_rbNo").PerformClick();
        }

        private static void Ok(TeamMemberDataForm form)
        {
            ScreenStart.Field<Button>(form, "_buttonOk").PerformClick();
        }

        private ITeamMember FindByName(string givenName, string name)
        {
            return _application.UserManager.GetTeamMembers(true).SingleOrDefault(m => m.GivenName == givenName && m.Name == name);
        }

        /// <summary>
        /// A new team member entered in the form, with rights to create and edit customers, saved and found in the team;
        /// then edited (e-mail changed, customer editing taken back) and found again.
        /// </summary>
        public TeamMemberResult CreateEditFind()
        {
            var result = new TeamMemberResult();
            var created = RunForm("CreateNewTeamMember", result.Dialogs, form =>
            {
                Type(form, "_textName", "Muster");
                Type(form, "_textGivenName", "Erika");
                Type(form, "_textPassword", "geheim");
                Type(form, "_textEmail", "erika@example.org");
                ScreenStart.Field<TabControl>(form, "_tabData").SelectedIndex = 1;
                Choose(form, "_canCreateCustomers", true);
                Choose(form, "_canEditCustomers", true);
                result.CanSetTeamRights = ScreenStart.Field<Control>(form, "_canEditTeam").Enabled;
                Ok(form);
            });
            result.Created = created != null && created.Success && ((DeleteTeamMemberEventArgs)created).TeamMember != null;

            var found = FindByName("Erika", "Muster");
            result.FoundEmail = found?.Email;
            result.FoundPassword = found?.Password;
            result.FoundCanEditCustomers = found?.UserRights.CanEditCustomers == true;
            result.FoundCanCreateCustomers = found?.UserRights.CanCreateCustomers == true;
            if (found == null) return result;

            var edited = RunForm("EditTeamMember", result.Dialogs, form =>
            {
                Type(form, "_textEmail", "muster@example.org");
                ScreenStart.Field<TabControl>(form, "_tabData").SelectedIndex = 1;
                Choose(form, "_canEditCustomers", false);
                Ok(form);
            }, found);
            result.Edited = edited != null && edited.Success && ((EditTeamMemberEventArgs)edited).TeamMember != null;

            // The team list is kept for two seconds; after that it is read from the database again.
            System.Threading.Thread.Sleep(2100);
            var again = FindByName("Erika", "Muster");
            result.EditedEmail = again?.Email;
            result.EditedCanEditCustomers = again?.UserRights.CanEditCustomers == true;
            return result;
        }

        /// <summary>
        /// A guest, a user and an internal administrator opened in the form: per state the selected state entry, whether the
        /// team may be edited (enabled, value), whether customers may be edited (enabled) and whether auto update is open.
        /// </summary>
        public List<string> RightsPerState()
        {
            var shown = new List<string>();
            foreach (var state in new[] { UserState.Guest, UserState.User, UserState.Administrator })
            {
                var member = _application.UserManager.CreateNewTeamMember();
                member.GivenName = state.ToString();
                member.Name = "Rechte";
                member.Password = "geheim";
                member.UserState = state;
                if (state == UserState.Administrator)
                    member.GetType().GetMethod("SetInternalFlag", Members).Invoke(member, null);
                RunForm("EditTeamMember", new List<string>(), form =>
                {
                    T Right<T>(string name) where T : Control => ScreenStart.Field<T>(form, name);
                    var team = Right<EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl>("_canEditTeam");
                    shown.Add(string.Join(" ", Right<ComboBox>("_comboBoxUserState").SelectedIndex, team.Enabled, team.Value,
                        Right<Control>("_canEditCustomers").Enabled, Right<Control>("_canAutoUpdate").Enabled));
                    form.FindForm().Close();
                }, member);
            }
            return shown;
        }

        /// <summary>A member paid 12.5, opened under a German culture, only the e-mail changed and OK pressed: the pay kept.</summary>
        public double PayAfterEditUnderGermanCulture()
        {
            var member = _application.UserManager.CreateNewTeamMember();
            member.GivenName = "Komma";
            member.Name = "Lohn";
            member.Password = "geheim";
            member.Payment = 12.5;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var edited = RunForm("EditTeamMember", new List<string>(), form =>
                {
                    Type(form, "_textEmail", "lohn@example.org");
                    Ok(form);
                }, member);
                return ((EditTeamMemberEventArgs)edited).TeamMember.Payment;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>A new member with names but no password: can OK be pressed, is the password marked; then with a password.</summary>
        public TeamMemberResult PasswordRequired()
        {
            var result = new TeamMemberResult();
            RunForm("CreateNewTeamMember", result.Dialogs, form =>
            {
                Type(form, "_textName", "Ohne");
                Type(form, "_textGivenName", "Kennwort");
                var ok = ScreenStart.Field<Control>(form, "_buttonOk");
                result.OkWithoutPassword = ok.Enabled;
                result.PasswordWarned = ScreenStart.Field<Control>(form, "_pictureBoxPasswordWarn").Visible;
                Type(form, "_textPassword", "geheim");
                result.OkWithPassword = ok.Enabled;
                form.FindForm().Close();
            });
            return result;
        }
    }
}
