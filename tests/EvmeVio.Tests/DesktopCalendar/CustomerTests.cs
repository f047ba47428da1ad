/*
 * Tests customer handling. Three tests run a CustomerRun job in a fresh application domain over a
 * temporary data folder of their own, and one checks a chat message hash in the test's own domain.
 * The folder is removed on Dispose.
 */
using System;
using System.IO;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.DesktopCalendar
{
    public class CustomerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so the Guid gives each test its own
        /// folder.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-customer-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The folder is deleted recursively, and an IOException is swallowed so a leftover
            // locked file does not fail the test.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void CustomerIsCreatedFoundAndChangedAndJournalHashtagsBecomeItsTags()
        {
            var stored = DesktopStart.CreateDomain<CustomerRun>().CreateFindChange(_dataFolder);

            Assert.Equal(1, stored.FoundByName);
            Assert.Equal("Anne", stored.GivenName);
            Assert.Equal("anna@example.org", stored.Email);
            Assert.Equal("Visit", stored.JournalHeadline);
            // The hashtags in the journal text, #knee and #running, are expected back as the
            // comma-joined keywords.
            Assert.Equal("knee,running", stored.Keywords);
        }

        [Fact]
        public void SameChatTextInTheMorningAndTheEveningAreTwoMessages()
        {
            // The hash is what the chat fetch compares to drop messages it already stored.
            var morning = new ChatMessage { CustomerId = "customer-anna", Text = "See you", ServerTimestamp = new DateTime(2026, 3, 9, 9, 0, 0) };
            var evening = new ChatMessage { CustomerId = "customer-anna", Text = "See you", ServerTimestamp = new DateTime(2026, 3, 9, 21, 0, 0) };
            // The customer and text are the same and the timestamps lie 12 hours apart, so the
            // hashes can only differ through the timestamp.
            Assert.NotEqual(morning.GenerateHash(), evening.GenerateHash());
        }

        [Fact]
        public void ThedexChangeNamingTheCustomerWithAnotherBirthdayDoesNotMatchHer()
        {
            const string change = "[Client]\r\nCLastName=Alt\r\nCFirstName=Anna\r\n[ClientNewData]\r\nCLastName=Muster\r\nCFirstName=Anna\r\nCBirthday=";
            // The two messages differ only in the appended birthday: 01051980 fits the stored 1
            // May 1980 and 01011990 does not.
            var matches = DesktopStart.CreateDomain<CustomerRun>().ThedexIdentityChecks(_dataFolder, change + "01051980\r\n", change + "01011990\r\n");

            Assert.Equal(new[] { true, false }, matches);
        }

        [Fact]
        public void CustomerReadFromAnOldExportKeepsWhoCreatedAndWhoChangedHer()
        {
            // Expects CreatedBy and ChangedBy from the export XML, in that order.
            Assert.Equal(new[] { "Tom", "Eva" }, DesktopStart.CreateDomain<CustomerRun>().ImportFromOldExport(_dataFolder));
        }
    }
}
