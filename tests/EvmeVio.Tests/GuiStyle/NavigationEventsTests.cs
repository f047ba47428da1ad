using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation;
using EvmeVio.GUI.Style.Controls.Navigation.MainNavigation;
using Xunit;

namespace EvmeVio.Tests.GuiStyle
{
    /// <summary>
    /// The events the menus raise for the application: a subnavigation change is announced first
    /// and only happens once the listener lets it finish.
    /// </summary>
    public class NavigationEventsTests
    {
        /// <summary>
        /// A new User on every read, so no test sees changes another made to the admin.
        /// </summary>
        private static User Admin => new User("1", "Admin", "AD", false, "admin@example.org");

        [Fact]
        public void SubnavigationChangeWaitsUntilTheListenerFinishesIt()
        {
            using (var menu = new LeftNavigationControl { SubNavigationId = "administration" })
            {
                var changes = new List<string>();
                // Stays null until the menu asks; the handler keeps the args so the test can
                // finish the change later.
                SubnavigationActionWillChangeEventArgs pending = null;
                menu.SubnavigationActionChanged += (sender, action, isModal) => changes.Add(action + (isModal ? " modal" : ""));
                menu.SubnavigationActionWillChange += (sender, args) => pending = args;

                menu.SetUser(Admin);
                // The default item is selected at once, without asking the listener.
                Assert.Equal(new[] { "ShowCustomerView" }, changes);
                Assert.Null(pending);

                // Only announced here: CurrentAction keeps the old entry until
                // FinishPreparingActionChange is called on the args.
                menu.GoToMenu("ShowGroupView");
                Assert.NotNull(pending);
                Assert.Equal("ShowCustomerView", pending.CurrentActionId);
                Assert.Equal("ShowCustomerView", menu.CurrentAction);

                // Finishing raises SubnavigationActionChanged with the new action, here without
                // the " modal" suffix.
                pending.FinishPreparingActionChange();
                Assert.Equal(new[] { "ShowCustomerView", "ShowGroupView" }, changes);
                Assert.Equal("ShowGroupView", menu.CurrentAction);
            }
        }

        [Fact]
        public void EntriesNeedTheUsersRight()
        {
            using (var menu = new LeftNavigationControl { SubNavigationId = "administration" })
            {
                menu.SetUser(new User("2", "Gast", "GU", false, "guest@example.org"));
                // The buttons sit in the menu's first child control; Cast throws if anything there
                // is not a LeftNavigationButton.
                var actions = menu.Controls[0].Controls.Cast<LeftNavigationButton>().Select(b => b.ActionId).ToList();
                Assert.Contains("ShowGroupView", actions);
                // The guest account gets no entry for ShowTeamMembers, while ShowGroupView stays.
                Assert.DoesNotContain("ShowTeamMembers", actions);
            }
        }

        [Fact]
        public void RebuildingTheMenuReleasesEveryOldButton()
        {
            using (var menu = new LeftNavigationControl { SubNavigationId = "administration" })
            {
                menu.SetUser(Admin);
                var old = menu.Controls[0].Controls.Cast<LeftNavigationButton>().ToList();
                Assert.True(old.Count > 1);

                // Setting the same user again rebuilds the menu; every earlier button must end up
                // disposed, not only removed.
                menu.SetUser(Admin);
                Assert.All(old, b => Assert.True(b.IsDisposed));
            }
        }

        [Fact]
        public void MainMenuAnnouncesTheNewSubnavigationAndRunsTheCallbackOnceFinished()
        {
            using (var bar = new NavigationBar())
            {
                bar.SetUser(Admin);
                int changed = 0;
                Control reached = null;
                bar.SubNavigationChanged += (sender, args) => changed++;

                // The event is raised at once, but the callback waits until MenuChangeFinished
                // hands over the form.
                bar.GoToMenu("administration", form => reached = form);
                Assert.Equal(1, changed);
                Assert.Equal("administration", bar.SubNavigationId);
                Assert.Null(reached);

                var shown = new UserControl();
                bar.MenuChangeFinished(shown);
                Assert.Same(shown, reached);

                // The entry already chosen raises nothing and hands over the form shown.
                reached = null;
                bar.GoToMenu("administration", form => reached = form);
                Assert.Equal(1, changed);
                Assert.Same(shown, reached);
            }
        }
    }
}
