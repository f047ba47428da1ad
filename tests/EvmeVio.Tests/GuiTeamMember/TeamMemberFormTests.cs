using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.GuiTeamMember
{
    /// <summary>One program run (one WinForms start) for the area's tests.</summary>
    public sealed class TeamMemberProgram : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-guiteammember-" + Guid.NewGuid().ToString("N"));

        public TeamMemberProgram()
        {
            Directory.CreateDirectory(_dataFolder);
            Run = DesktopStart.CreateDomain<TeamMemberRun>();
            Run.Start(_dataFolder);
        }

        public TeamMemberRun Run { get; }

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }
    }

    public class TeamMemberFormTests : IClassFixture<TeamMemberProgram>
    {
        private readonly TeamMemberRun _run;

        public TeamMemberFormTests(TeamMemberProgram program) { _run = program.Run; }

        [Fact]
        public void TeamMemberEnteredWithRightsIsSavedFoundAndEdited()
        {
            var result = _run.CreateEditFind();

            Assert.Empty(result.Dialogs);
            Assert.True(result.Created);
            Assert.Equal("erika@example.org", result.FoundEmail);
            Assert.Equal("geheim", result.FoundPassword);
            Assert.True(result.FoundCanCreateCustomers);
            Assert.True(result.FoundCanEditCustomers);
            // A new member is a guest (the state list stays locked without an open licence): the team's rights are not theirs to get.
            Assert.False(result.CanSetTeamRights);
            Assert.True(result.Edited);
            Assert.Equal("muster@example.org", result.EditedEmail);
            Assert.False(result.EditedCanEditCustomers);
        }

        [Fact]
        public void EachStateShowsTheRightsItMayHave()
        {
            // State entry (guest 0, user 1, administrator 2), team editable, team right, customers editable, auto update open.
            Assert.Equal(new[]
            {
                "0 False False True True",  // a guest: team rights off and locked, customer rights open
                "1 True False True True",   // a user: every right open
                "2 False True False False", // the internal administrator: every right on and locked
            }, _run.RightsPerState());
        }

        [Fact]
        public void FractionalPayIsKeptWhenEditedUnderAGermanCulture()
        {
            Assert.Equal(12.5, _run.PayAfterEditUnderGermanCulture());
        }

        [Fact]
        public void TeamMemberWithoutPasswordCannotBeSaved()
        {
            var result = _run.PasswordRequired();

            Assert.Empty(result.Dialogs);
            Assert.False(result.OkWithoutPassword);
            Assert.True(result.PasswordWarned);
            Assert.True(result.OkWithPassword);
        }
    }
}
